/*
 * Runs the game's scripts on the console: build makes a fresh scene in code, gives every active
 * object Awake then Start, and prints which objects are on and which are off. run then handles one
 * command for each input line. Scripts are reached only through SendMessage with a method name:
 * wait sets Time.deltaTime and sends Update to every active object, round by round, while click,
 * hover and leave send the matching mouse method to one named object. Objects made along the way
 * get Awake and Start before the next command or round.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does Unity's part for the game's scripts. It builds one scene in code, calls Awake
/// and Start, then takes a command a line from standard input: click, hover or leave NAME (the
/// mouse on that object), wait SECONDS (frames pass) and say NAME ANIMATION (a character plays an
/// animation, as the game's cutscenes do).
/// </summary>
public static class scene {

   /// <summary>
   /// Game seconds per simulated round; Time.deltaTime is set to this before each Update round.
   /// </summary>
   const float frame_time = 0.1f;
   /// <summary>
   /// Objects that have already had Awake and Start, so start_new gives each of them these only
   /// once.
   /// </summary>
   static HashSet<GameObject> started = new HashSet<GameObject>();
   /// <summary>
   /// Maps each command word to the mouse method name that is sent to the object.
   /// </summary>
   static Dictionary<string, string> mouse = new Dictionary<string, string>{
      { "click", "OnMouseUpAsButton" }, { "hover", "OnMouseEnter" }, { "leave", "OnMouseExit" } };

   public static void Main(string[] _args){
      build(_args);
      for (string line; (line = Console.ReadLine()) != null; ){
         run(line);
      }
   }

   /// <summary>
   /// _args: the story events that have already happened, and --cat for cat mode.
   /// </summary>
   public static void build(params string[] _args){
      // Inactive objects are included, so a second build, as each test does, starts from an empty
      // scene.
      foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<GameObject>(true)){
         UnityEngine.Object.Destroy(g);
      }
      // root is static: without these resets, one build's events, actors and cat mode would leak
      // into the next.
      root.events.Clear();
      root.scene_actors.Clear();
      root.cat_mode = false;
      foreach (string arg in _args){
         if (arg == "--cat"){
            root.cat_mode = true;
         }else{
            root.events.Add(arg);
         }
      }

      // Named screen so that the command click screen reaches the text manager's
      // OnMouseUpAsButton.
      root.text_manager = new GameObject("screen").AddComponent<text_manager>();
      root.player_script = actor<talkable_actor_default_bh>("dan");
      actor<talkable_actor_default_bh>("jack").gameObject.AddComponent<jack_dialog_tree>();
      actor<talkable_actor_default_bh>("moongose").gameObject.AddComponent<mangoose_cript_dialogtree>();
      actor<talkable_actor_default_bh>("pig").gameObject.AddComponent<piggleton_dialogtree>();
      actor<talkable_actor_default_bh>("vm").gameObject.AddComponent<vm_dialog_tree>();
      multyple_talkable_actors walrus = actor<multyple_talkable_actors>("walrus");
      walrus.bodys = new Animator[]{ new GameObject("walrus body 1").AddComponent<Animator>(),
         new GameObject("walrus body 2").AddComponent<Animator>() };
      walrus.gameObject.AddComponent<walrus_cript_dialogtree>();
      actor<talkable_actor_dog>("dog");

      Interactable_fridge fridge = new GameObject("fridge").AddComponent<Interactable_fridge>();
      fridge.body = fridge.gameObject.AddComponent<Animator>();
      fridge.fx_open = new AudioClip{ name = "fridge open" };
      fridge.fx_close = new AudioClip{ name = "fridge close" };

      Disable_on_events barrier = new GameObject("barrier").AddComponent<Disable_on_events>();
      barrier.events_disable = new string[]{ "mangfixedleg", "cursedtrophy" };
      barrier.hole = new GameObject("barrier hole").AddComponent<HoleNodeGrid>();

      GameObject trophy = new GameObject("trophy");
      trophy.SetActive(false);
      Enable_on_event trophy_stand = new GameObject("trophy stand").AddComponent<Enable_on_event>();
      trophy_stand.go = trophy;
      trophy_stand.event_name = "cursedtrophy";

      // Forgets the objects of the previous build.
      started.Clear();
      start_new();
      List<string> on = new List<string>(), off = new List<string>();
      foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<GameObject>(true)){
         (g.activeSelf ? on : off).Add(g.name);
      }
      Console.WriteLine("on: " + string.Join(", ", on));
      Console.WriteLine("off: " + string.Join(", ", off));
   }

   /// <summary>
   /// The object name and actor_name are the same, so table entries, say commands and clicks all
   /// use one name.
   /// </summary>
   static T actor<T>(string _name) where T : talkable_actor_default_bh, new(){
      T actor = new GameObject(_name).AddComponent<T>();
      actor.actor_name = _name;
      actor.body = actor.gameObject.AddComponent<Animator>();
      return actor;
   }

   /// <summary>
   /// Awake, then Start, on the active objects that have not had them yet.
   /// </summary>
   static void start_new(){
      List<GameObject> fresh = new List<GameObject>();
      foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<GameObject>()){
         // Only active objects are found, so an object switched on later is started at the first
         // call after that.
         if (started.Add(g)){
            fresh.Add(g);
         }
      }
      // Every new object gets Awake before any of them gets Start.
      fresh.ForEach(g => g.SendMessage("Awake"));
      fresh.ForEach(g => g.SendMessage("Start"));
   }

   public static void run(string _command){
      // At most two parts: say dog shotgun gives say and dog shotgun, while a lone word such as
      // click gives one part and the ? reply.
      string[] words = _command.Split(' ', 2);
      start_new();
      if (words.Length < 2){
         Console.WriteLine("? " + _command);
      }else if (words[0] == "wait"){
         // The invariant culture makes 5.5 parse the same everywhere; wait 3 runs about 30 rounds
         // of 0.1 s.
         for (float t = 0; t < float.Parse(words[1], CultureInfo.InvariantCulture); t += frame_time){
            Time.deltaTime = frame_time;
            // Starts objects made in the previous round, such as option buttons shown when a line
            // ends.
            start_new();
            foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<GameObject>()){
               g.SendMessage("Update");
            }
         }
      }else if (words[0] == "say"){
         string[] say = words[1].Split(' ');
         // A one-line, 2 s conversation with empty text, so no table lookup is made; alone keeps
         // end_dialog of the open tree from being called.
         root.text_manager.set_conversation(new List<Talk_item>{ new Talk_item(root.scene_actors[say[0]], "", say[1], true, 2f) }, true);
      }else if (mouse.ContainsKey(words[0]) && GameObject.Find(words[1]) is GameObject target){
         target.SendMessage(mouse[words[0]]);
      }else{
         Console.WriteLine("? " + _command);
      }
   }
}
