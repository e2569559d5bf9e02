/// <summary>
/// Builds a dialog tree with a secondary start and four items, with no starting_dialog and no
/// branch checks beyond the base.
/// </summary>
public class walrus_cript_dialogtree : Dialog_tree {

   override public void Start () {
      base.Start ();
   }

   override public void check_branches_events() {
      base.check_branches_events ();
   } 

   override public void create_tree(){

      selected_item = new Dialog_item ("wal_cript_intro_", 1, 2, "none", "none", "none" , "none" );
      secondary_start_dialog = selected_item;

      selected_item = new Dialog_item ("wal_cript_a_", 1, 4, "none", "none", "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("wal_cript_b_", 1, 2, "none", "none", "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("wal_cript_c_", 1, 2, "none", "none", "none" , "none" );
      // Adds a line at index 1, after the item's first entry, so cafe_muerte_desc_2 plays second.
      selected_item.dialog_sequence.Insert(1, new Talk_item("cafe_muerte_desc_2", "talk", true, 5f));
      items.Add (selected_item);

      // Only the exit item passes final_level.
      selected_item = new Dialog_item ("wal_cript_exit_", 1, 2, "none", final_level, "none" , "none" );
      items.Add (selected_item);

   }

}
