using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// The game's shared state: the story events that have happened, the settings, the player, the
/// text manager and the scene's actors by actor_name.
/// </summary>
public static class root {

   public static HashSet<string> events = new HashSet<string>();
   public static Italkable player_script;
   public static text_manager text_manager;
   public static Dictionary<string, talkable_actor_default_bh> scene_actors = new Dictionary<string, talkable_actor_default_bh>();

   public static int text_size_actual = 40;
   public static bool cat_mode;

   public static bool get_event(string _name){
      return events.Contains(_name);
   }

   /// <summary>
   /// The text as cat talk: every word a "meow".
   /// </summary>
   public static string get_cat_text(string _text){
      return Regex.Replace(_text, @"\w+", "meow");
   }
}
