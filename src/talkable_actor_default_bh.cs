/*
 * A standard speaking actor. Awake registers it in root.scene_actors under actor_name unless that
 * is "none", defaults text_center to its own object and picks a text color by name. talk shows the
 * line in a floating_text from root.text_manager, reused while it still targets text_center. It
 * then drives the Animator either with the talking bool and the _anim trigger (auto_talk), or with
 * a random talk index and the trigger. stop_talk clears the bool or triggers "stand", unless
 * Prevent_stop is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class talkable_actor_default_bh : MonoBehaviour, Italkable{

   const string talk_bool_name = "talking";
   const string emote_indx_name = "emote";
   const string talk_indx_name = "talk_indx";

   public Color text_color = Color.white;

   public Animator body;
   public GameObject text_center;
   public int max_talk_indx = 1;
   public string actor_name = "none";

   public bool auto_emote;
   public bool auto_talk = true;
   public int emote_max = 1;
   public float emote_chance = 1; // between 0 and 1;

   /// <summary>
   /// This is cached between lines; set_text replaces it only when it no longer targets
   /// text_center.
   /// </summary>
   floating_text text_obj;

   public List<string> auto_talk_animations = new List<string>();

   /// <summary>
   /// While true, stop_talk returns at once, leaving the current talking state in place.
   /// </summary>
   bool prevent_stop;
   
   void Awake () {
      if (actor_name != "none" ){
         root.scene_actors.Add( actor_name, this );
      }

      if (text_center == null){
         text_center = gameObject;
      }

      // A matching actor_name overwrites the Inspector text_color; other names keep it.
      check_default_color ();

   }

   public bool Prevent_stop{
      get{return prevent_stop;}
      set{prevent_stop = value;}
   }

   public virtual void talk (string _text, string _anim){

      // This must run first so text_obj exists before its Text is assigned.
      set_text ();
      text_obj.Text = _text;

      if (body != null) {


         if (auto_emote){
            // It is reset to 0 first, so a failed roll leaves no emote from the previous line.
            body.SetInteger(emote_indx_name, 0);
            // Random.value is at most 1, so the default emote_chance of 1 always passes.
            if (UnityEngine.Random.value <= emote_chance){
               // The int upper bound is exclusive, so emote_max 1 gives 0 or 1; even a passed roll
               // can pick no emote.
               body.SetInteger(emote_indx_name , UnityEngine.Random.Range(0, emote_max + 1));
            }
         }

         if (auto_talk){
            // Only "talk" and listed animations count as speech; any other trigger plays with
            // talking off.
            if (_anim == "talk" || auto_talk_animations.Contains(_anim)){
               body.SetBool(talk_bool_name, true);
            }else{
               body.SetBool(talk_bool_name, false);
            }
            // In both cases _anim is also fired as a trigger.
            body.SetTrigger(_anim);

         }else{
            // max_talk_indx is the highest clip index. Range(1, max_talk_indx + 1) includes it,
            // because the int upper bound is exclusive.
            body.SetInteger(talk_indx_name, UnityEngine.Random.Range(1, max_talk_indx + 1));
            body.SetTrigger(_anim);
         }

      }
   }

   public virtual void stop_talk(){
      if (Prevent_stop){return;}
      // With auto_talk the bool is cleared only when body exists. Without auto_talk, animate
      // handles a missing body by printing.
      if (body != null && auto_talk ) {
         body.SetBool(talk_bool_name, false);
      }
      if (!auto_talk){
         animate("stand");
      }
   }
  
   public virtual void set_text(){

      // Reuse the current text object while it still follows this actor, refreshing only its
      // color.
      if (text_obj != null && text_obj.is_target(text_center)){
         text_obj.Color = text_color;
         return;
      }
      // Otherwise a new text object is requested from the manager and pointed at text_center.
      text_obj = root.text_manager.get_text(false);
      text_obj.Color = text_color;
      text_obj.set_target(text_center);


   }

   public virtual void animate(string _state = "stand"){
      if ( body == null ){  
         print ("no animator found"); 
         return;
      }

      body.SetTrigger (_state);
   }



   void check_default_color(){
      // Several names share a color, and vigo_book falls through to vigo's.
      switch (actor_name) {
      case "dan":
         text_color = epic_colors.hexToColor ("F7F1D4");
         break;
      case "walrus":
         text_color = epic_colors.hexToColor ("EDDB82");
         break;
      case "foxy":
         text_color = epic_colors.hexToColor ("E08585");
         break;
      case "moongose":
         text_color = epic_colors.hexToColor ("EB7E47");
         break;
      case "gerard":
         text_color = epic_colors.hexToColor ("BC6939");
         break;
      case "bernard":
         text_color = epic_colors.hexToColor ("57314B");
         break;
      case "gio":
         text_color = epic_colors.hexToColor ("9F7F6A");
         break;
      case "martine":
         text_color = epic_colors.hexToColor ("FAE0C5");
         break;
      case "missj":
         text_color = epic_colors.hexToColor ("B4639F");
         break;
      case "mayor":
         text_color = epic_colors.hexToColor ("E0B152");
         break;
      case "jeffrey":
         text_color = epic_colors.hexToColor ("CC8800");
         break;
      case "pidgeon":
         text_color = epic_colors.hexToColor ("8386BE");
         break;
      case "pedro":
         text_color = epic_colors.hexToColor ("E5FF66");
         break;
      case "dog":
         text_color = epic_colors.hexToColor ("999999");
         break;
      case "vigo_book":
      case "vigo":
         text_color = epic_colors.hexToColor ("D06265");
         break;
      case "steve":
         text_color = epic_colors.hexToColor ("F5C735");
         break;
      case "jessy":
         text_color = epic_colors.hexToColor ("83CD73");
         break;
      case "jeff":
         text_color = epic_colors.hexToColor ("B68766");
         break;
      case "bob":
         text_color = epic_colors.hexToColor ("FDA796");
         break;
      case "vm":
         text_color = epic_colors.hexToColor ("1BD54E");
         break;
      case "jack":
         text_color = epic_colors.hexToColor ("EB47EB");
         break;
      case "betsy":
         text_color = epic_colors.hexToColor ("19E6A1");
         break;
      case "frank":
         text_color = epic_colors.hexToColor ("9C907C");
         break;
      case "dom":
         text_color = epic_colors.hexToColor ("826085");
         break;
      case "pig":
         text_color = epic_colors.hexToColor ("EB9A8C");
         break;
      case "beto":
         text_color = epic_colors.hexToColor ("7F66FF");
         break;
      case "croc":
         text_color = epic_colors.hexToColor ("7F66FF");
         break;
      case "dark":
         text_color = epic_colors.hexToColor ("FAE0C5");
         break;
      case "gill":
         text_color = epic_colors.hexToColor ("FAE0C5");
         break;
      case "imp":
         text_color = epic_colors.hexToColor ("B3F075");
         break;
      case "jean":
         text_color = epic_colors.hexToColor ("E0B152");
         break;
      case "merk":
         text_color = epic_colors.hexToColor ("FF0000");
         break;
      case "pelican":
         text_color = epic_colors.hexToColor ("ECD1FA");
         break;
      case "rino":
         text_color = epic_colors.hexToColor ("009900");
         break;
      case "spider":
         text_color = epic_colors.hexToColor ("FAE0C5");
         break;
      case "tito":
         text_color = epic_colors.hexToColor ("B4639F");
         break;
      case "toad":
         text_color = epic_colors.hexToColor ("FAE0C5");
         break;
      case "voice":
         text_color = epic_colors.hexToColor ("BC6939");
         break;
      case "voice2":
         text_color = epic_colors.hexToColor ("FF99BB");
         break;
      }
   }
}
