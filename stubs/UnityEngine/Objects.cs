// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts
// and the console start call. Every GameObject lives in one scene list. SendMessage calls a
// method by name on each component of an object, as Unity does for Awake, Start, Update and the
// mouse events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

   public class Object {
      public string name;

      /// <summary>
      /// Removes a GameObject and its children from the scene.
      /// </summary>
      public static void Destroy(Object _obj){
         GameObject.scene.RemoveAll(g => g.is_under((GameObject)_obj));
      }

      /// <summary>
      /// The GameObjects, or components, of type T in the scene; the active ones only by default.
      /// </summary>
      public static T[] FindObjectsOfType<T>(bool _include_inactive = false) where T : Object {
         return GameObject.scene.Where(g => _include_inactive || g.activeSelf)
            .SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
      }
   }

   public class GameObject : Object {
      internal static List<GameObject> scene = new List<GameObject>();
      internal List<Component> components = new List<Component>();

      public Transform transform;
      public bool activeSelf { get; private set; } = true;

      public GameObject(string _name){
         name = _name;
         transform = new Transform{ gameObject = this };
         scene.Add(this);
      }

      public static GameObject Find(string _name){
         return scene.FirstOrDefault(g => g.activeSelf && g.name == _name);
      }

      public void SetActive(bool _value){
         activeSelf = _value;
      }

      public T AddComponent<T>() where T : Component, new(){
         T component = new T{ gameObject = this };
         components.Add(component);
         return component;
      }

      public T GetComponent<T>(){
         return components.OfType<T>().FirstOrDefault();
      }

      public void SendMessage(string _method){
         foreach (Component c in components.ToArray()){
            for (Type t = c.GetType(); t != null; t = t.BaseType){
               MethodInfo m = t.GetMethod(_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                  | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
               if (m != null){
                  m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
                  break;
               }
            }
         }
      }

      internal bool is_under(GameObject _obj){
         for (Transform t = transform; t != null; t = t.parent){
            if (t.gameObject == _obj){
               return true;
            }
         }
         return false;
      }
   }

   public class Component : Object {
      public GameObject gameObject;
      public Transform transform { get { return gameObject.transform; } }

      public T GetComponent<T>(){
         return gameObject.GetComponent<T>();
      }
   }

   public class MonoBehaviour : Component {
      public static void print(object _message){
         Console.WriteLine(_message);
      }
   }

   public class Transform : Component {
      public Vector3 position;
      public Vector3 localScale = new Vector3(1, 1, 1);
      public Transform parent;

      public void Translate(float _x, float _y, float _z){
         position = new Vector3(position.x + _x, position.y + _y, position.z + _z);
      }
   }

   public class RectTransform : Transform {
      public Vector2 sizeDelta;
   }
}
