// Stand-in for Unity's UI Text, which can't run here: a text on screen, shown on the console with
// the path of its object and its colour whenever it changes.
using System;

namespace UnityEngine.UI {

   public class Text : MonoBehaviour {
      string shown = "";
      Color tint = Color.white;

      public int fontSize = 14;

      public string text {
         get { return shown; }
         set { if (value != shown){ shown = value; show(); } }
      }

      public Color color {
         get { return tint; }
         set { if (!value.Equals(tint)){ tint = value; show(); } }
      }

      /// <summary>
      /// An estimate: characters half the font size wide, wrapped at the RectTransform's width,
      /// lines 1.2 times the font size high.
      /// </summary>
      public float preferredHeight {
         get {
            int per_line = Math.Max(1, (int)(GetComponent<RectTransform>().sizeDelta.x / (fontSize * 0.5f)));
            return (1 + Math.Max(0, shown.Length - 1) / per_line) * fontSize * 1.2f;
         }
      }

      void show(){
         if (shown == ""){
            return;
         }
         string path = gameObject.name;
         for (Transform t = transform.parent; t != null; t = t.parent){
            path = t.gameObject.name + "/" + path;
         }
         Console.WriteLine(path + ": \"" + shown + "\" #" + hex(tint.r) + hex(tint.g) + hex(tint.b));
      }

      static string hex(float _channel){
         return ((int)Math.Round(_channel * 255)).ToString("X2");
      }
   }
}
