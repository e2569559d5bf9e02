using System.Collections.Generic;

/// <summary>
/// One entry of a dialog tree: the lines _prefix + _first onwards, _count of them. It is offered at
/// _level and moves the talk to _next_level ("none": no change), within _branch ("none": always
/// open). The sixth argument is "none" in every tree and nothing reads it.
/// </summary>
public class Dialog_item {

   public List<Talk_item> dialog_sequence = new List<Talk_item>();
   public string title;
   public string event_name;
   public string level;
   public string next_level;
   public string branch;
   public bool disapear;
   public bool disapeared;

   public Dialog_item(string _prefix, int _first, int _count, string _level, string _next_level, string _condition, string _branch){
      for (int i = _first; i < _first + _count; i++){
         dialog_sequence.Add(new Talk_item(_prefix + i, "talk", true, 5f));
      }
      title = _prefix + _first;
      event_name = title;
      level = _level;
      next_level = _next_level;
      branch = _branch;
   }

   /// <summary>
   /// Once played, the entry is not offered or opened again.
   /// </summary>
   public void disapear_after_dialog(){
      disapear = true;
   }
}
