using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays conversations line by line: each speaker says its line, from the text table, for the
/// line's time or until a click on the screen ends it when the line allows, then stops. A
/// conversation that does not stand alone hands back to the open dialog tree when it ends.
/// </summary>
public class text_manager : MonoBehaviour {

   public Dialog_tree open_tree;

   floating_text text;
   List<Talk_item> conversation;
   int line_indx;
   float line_time;
   bool alone;

   /// <summary>
   /// The one floating text, that each speaker takes over in turn. _on_ui is false in every caller:
   /// the text is over a character in the world.
   /// </summary>
   public floating_text get_text(bool _on_ui){
      if (text == null){
         GameObject go = new GameObject("text");
         go.AddComponent<UnityEngine.UI.Text>();
         text = go.AddComponent<floating_text>();
      }
      return text;
   }

   public void set_conversation(List<Talk_item> _items, bool _alone = false){
      conversation = _items;
      alone = _alone;
      line_indx = -1;
      next_line();
   }

   void next_line(){
      if (line_indx >= 0){
         speaker(conversation[line_indx]).stop_talk();
         if (text != null){
            text.Text = "";
         }
      }
      line_indx++;
      if (line_indx == conversation.Count){
         conversation = null;
         if (!alone){
            open_tree.end_dialog();
         }
         return;
      }
      Talk_item item = conversation[line_indx];
      line_time = item.time;
      string line = item.text == "" ? "" : Localization_dictionary.localizedText[item.text].text;
      speaker(item).talk(root.cat_mode ? root.get_cat_text(line) : line, item.talk_animation);
   }

   Italkable speaker(Talk_item _item){
      return _item.actor ?? root.scene_actors[Localization_dictionary.localizedText[_item.text].actor_name];
   }

   void Update(){
      if (conversation == null){
         return;
      }
      line_time -= Time.deltaTime;
      if (line_time <= 0){
         next_line();
      }
   }

   /// <summary>
   /// This object stands for the whole screen: a click on it ends a line that allows it.
   /// </summary>
   void OnMouseUpAsButton(){
      if (conversation != null && conversation[line_indx].skip){
         next_line();
      }
   }
}
