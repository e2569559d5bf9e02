/// <summary>
/// Builds a dialog tree with two parallel sets of items, each tagged branch_broken or branch_fix.
/// check_branches_events calls set_branch for exactly one of them, chosen by the mangfixedleg
/// event. Only a secondary start is set here, not a starting_dialog.
/// </summary>
public class mangoose_cript_dialogtree : Dialog_tree {
   string branch_broken = "bleg";
   string branch_fix = "bfix";

   override public void Start () {
      base.Start ();
   }

   override public void check_branches_events() {
      base.check_branches_events ();
      // Both outcomes call set_branch, so each call picks a branch from the current event state.
      if (root.get_event("mangfixedleg")){
         set_branch ( branch_fix );
      }else{
         set_branch ( branch_broken );
      }
   }

   override public void create_tree(){
      // The secondary start carries the branch_broken tag too.
      selected_item = new Dialog_item ("mong_cript_intro_", 1, 2, "none", "none", "none" , branch_broken );
      secondary_start_dialog = selected_item;

      selected_item = new Dialog_item ("mong_cript_a_", 1, 7, "none", "none", "none" , branch_broken );
      items.Add (selected_item);

      selected_item = new Dialog_item ("mong_cript_b_", 1, 7, "none", "none", "none" , branch_broken );
      items.Add (selected_item);

      selected_item = new Dialog_item ("mong_cript_c_", 1, 7, "none", "none", "none" , branch_broken );
      items.Add (selected_item);

      // Each branch ends with its own exit item passing final_level.
      selected_item = new Dialog_item ("mong_cript_exit_", 1, 2, "none", final_level, "none" , branch_broken );
      items.Add (selected_item);
      // mong_cript_f_a

      selected_item = new Dialog_item ("mong_cript_f_a_", 1, 3, "none", "none", "none" , branch_fix );
      items.Add (selected_item);

      selected_item = new Dialog_item ("mong_cript_f_b_", 1, 3, "none", "none", "none" , branch_fix );
      items.Add (selected_item);

      selected_item = new Dialog_item ("mong_cript_f_c_", 1, 4, "none", "none", "none" , branch_fix );
      items.Add (selected_item);

      // This is the fixed branch's counterpart to the broken branch's exit item.
      selected_item = new Dialog_item ("mong_cript_f_exit_", 1, 2, "none", final_level, "none" , branch_fix );
      items.Add (selected_item);

   }
}
