/// <summary>
/// Builds vm's dialog tree. Branch plan is opened while veggym_c3_1 is unset. Items veggym_c_
/// through c3 pass lvl_plan and lvl_nextplan in their fourth and fifth arguments, and the exit item
/// passes any_level and final_level.
/// </summary>
public class vm_dialog_tree : Dialog_tree {
   string lvl_plan = "c";
   string lvl_nextplan = "c";
   string branch_plan = "plan";

   override public void Start () {
      base.Start ();
   }

   override public void check_branches_events() {
      base.check_branches_events();
      // Only opens the branch; nothing in this class closes it once veggym_c3_1 is set.
      if (!root.get_event( "veggym_c3_1" )){
         set_branch ( branch_plan );
      }
   } 


   override public void create_tree(){

      selected_item = new Dialog_item ("veggym_intro_", 1, 16, "none", "none", "none" , "none" );
      selected_item.disapear_after_dialog ();
      starting_dialog = selected_item;

      selected_item = new Dialog_item ("veggym_a_", 1, 4, "none", "none", "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("veggym_b_", 1, 5, "none", "none", "none" , "none" );
      items.Add (selected_item);

      // This is the only item tagged branch_plan; it passes lvl_plan as its fifth argument.
      selected_item = new Dialog_item ("veggym_c_", 1, 2, "none", lvl_plan, "none" , branch_plan );
      items.Add (selected_item);

      // lvl_plan and lvl_nextplan are both "c", so c1 and c2 pass the same value twice.
      selected_item = new Dialog_item ("veggym_c1_", 1, 3, lvl_plan, lvl_nextplan, "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("veggym_c2_", 1, 3, lvl_plan, lvl_nextplan, "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("veggym_c3_", 1, 7, lvl_plan, "none", "none" , "none" );
      selected_item.disapear_after_dialog ();
      // The seventh talk entry (index 6) plays the give animation.
      selected_item.dialog_sequence[6].talk_animation = "give";
      items.Add (selected_item);

      selected_item = new Dialog_item ("veggym_d_", 1, 5, "none", "none", "none" , "none" );
      items.Add (selected_item);

      // The exit item alone uses any_level in the fourth argument.
      selected_item = new Dialog_item ("veggym_exit_", 1, 2, any_level , final_level, "none" , "none" );
      items.Add (selected_item);

   } 
}
