// Stand-in for the Unity engine, which can't run here: its value types, random numbers and frame
// time, with only the members that the game's scripts and the console start call.
namespace UnityEngine {

   public struct Vector2 {
      public float x, y;
      public Vector2(float _x, float _y){ x = _x; y = _y; }
   }

   public struct Vector3 {
      public float x, y, z;
      public Vector3(float _x, float _y, float _z){ x = _x; y = _y; z = _z; }
      public override string ToString(){ return "(" + x + ", " + y + ", " + z + ")"; }
   }

   public struct Color {
      public float r, g, b, a;
      public Color(float _r, float _g, float _b, float _a = 1){ r = _r; g = _g; b = _b; a = _a; }
      public static Color white { get { return new Color(1, 1, 1); } }
      public static Color yellow { get { return new Color(1, 1, 0); } }
   }

   public static class Random {
      static System.Random source = new System.Random();

      public static float value { get { return (float)source.NextDouble(); } }

      /// <summary>
      /// The max is excluded; when it is not above the min, the min.
      /// </summary>
      public static int Range(int _min, int _max){
         return _max > _min ? source.Next(_min, _max) : _min;
      }
   }

   public static class Time {
      /// <summary>
      /// Set by the host for each frame.
      /// </summary>
      public static float deltaTime;
   }
}
