// Stand-in for the Unity engine, which can't run here: animation and sound, shown on the console
// as the player would see and hear them.
using System;

namespace UnityEngine {

   public class Animator : Component {
      public void SetTrigger(string _name){ show("trigger " + _name); }
      public void SetBool(string _name, bool _value){ show(_name + " = " + _value); }
      public void SetInteger(string _name, int _value){ show(_name + " = " + _value); }

      void show(string _what){
         Console.WriteLine(gameObject.name + ": " + _what);
      }
   }

   public class AudioClip : Object {
   }

   public class AudioSource : Component {
      public static void PlayClipAtPoint(AudioClip _clip, Vector3 _position){
         Console.WriteLine("sound: " + _clip.name + " at " + _position);
      }
   }
}
