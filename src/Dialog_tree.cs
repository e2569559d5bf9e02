using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// A character's dialog, opened by a click on the character. The talk starts at level "none" with
/// the start dialog, then offers as buttons the items of its level, or of any_level, whose branch
/// is "none" or open and that have not disappeared. A chosen item plays its lines, sets its event
/// and moves the talk to its next level; at final_level the talk ends.
/// </summary>
public abstract class Dialog_tree : Interactable_object {

   protected const string final_level = "final";
   protected const string any_level = "any";

   public List<Dialog_item> items = new List<Dialog_item>();
   public Dialog_item selected_item;
   public Dialog_item starting_dialog;
   public Dialog_item secondary_start_dialog;

   string level = "none";
   HashSet<string> open_branches = new HashSet<string>();
   List<GameObject> options = new List<GameObject>();

   override public void Start () {
      create_tree ();
   }

   public abstract void create_tree();

   /// <summary>
   /// The base closes every branch, so that each tree's check opens only what its events allow now.
   /// </summary>
   public virtual void check_branches_events(){
      open_branches.Clear();
   }

   public void set_branch(string _branch){
      open_branches.Add(_branch);
   }

   override public void complete_use_action(){
      root.text_manager.open_tree = this;
      level = "none";
      check_branches_events();
      Dialog_item start = starting_dialog != null && !starting_dialog.disapeared ? starting_dialog : secondary_start_dialog;
      if (start != null && is_open(start)){
         start_dialog(start);
      }else{
         show_options();
      }
   }

   public virtual void start_dialog(Dialog_item _diag){
      root.events.Add(_diag.event_name);
      _diag.disapeared = _diag.disapear;
      if (_diag.next_level != "none"){
         level = _diag.next_level;
      }
      root.text_manager.set_conversation(_diag.dialog_sequence);
   }

   public void select_item(int _indx){
      foreach (GameObject option in options){
         Destroy(option);
      }
      options.Clear();
      start_dialog(items[_indx]);
   }

   /// <summary>
   /// Called by the text manager when the lines of an item end.
   /// </summary>
   public void end_dialog(){
      if (level == final_level){
         return;
      }
      check_branches_events();
      show_options();
   }

   bool is_open(Dialog_item _item){
      return _item.branch == "none" || open_branches.Contains(_item.branch);
   }

   /// <summary>
   /// From the bottom up: each button starts at the next_offset of the one below it. The button's
   /// text object is its collider, named option_ and the item's index.
   /// </summary>
   void show_options(){
      float offset = 0;
      for (int i = items.Count - 1; i >= 0; i--){
         Dialog_item item = items[i];
         if ((item.level != level && item.level != any_level) || !is_open(item) || item.disapeared){
            continue;
         }
         GameObject option = new GameObject("dialog");
         option.transform.position = new Vector3(0, offset, 0);
         btn_dialog_bh btn = option.AddComponent<btn_dialog_bh>();
         GameObject label = new GameObject("option_" + i);
         label.transform.parent = option.transform;
         btn.display_text = label.AddComponent<Text>();
         btn.text_size = label.AddComponent<RectTransform>();
         btn.text_size.localScale = new Vector3(0.01f, 0.01f, 1);
         btn.background = new GameObject("background");
         btn.background.transform.parent = option.transform;
         label.AddComponent<dialog_collider_mouseEvents_bh>()._parent = btn;
         btn.Init(this, Localization_dictionary.localizedText[item.title].text, i, offset);
         offset = btn.next_offset();
         options.Add(option);
      }
   }
}
