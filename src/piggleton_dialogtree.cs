/*
 * Builds piggleton's dialog tree. Branches b, b1, b1a and golden open from separate events, each
 * checked independently, so one call can set several. start_dialog replaces the item titled
 * pigleton_b1a_1 with a conversation built at run time. It has two fixed opening lines, a line for
 * each of three events not yet set, an "and" line before the last such line when there are two or
 * more, and a closing line. Every other item goes to the base start_dialog.
 */
using System.Collections.Generic;

public class piggleton_dialogtree : Dialog_tree {

   override public void Start () {
      base.Start ();
   }

   override public void check_branches_events() {
      base.check_branches_events ();
      if (root.get_event("cidknowromerocript")){
         set_branch ( "b" );
      }
      if (root.get_event("pigleton_b_1")){
         set_branch ( "b1" );
      } 
      if (root.get_event("pigleton_b1_1")){
         set_branch ( "b1a" );
      }
      if (root.get_event("cursedtrophy")){
         set_branch ( "golden" );
      }

   } 

   override public void create_tree(){


      selected_item = new Dialog_item ("pigleton_intro_", 1, 5, "none", "none", "none" , "none" );
      selected_item.disapear_after_dialog ();
      starting_dialog = selected_item;


      selected_item = new Dialog_item ("pigleton_introb_", 1, 2, "none", "none", "none" , "none" );
      secondary_start_dialog = selected_item;


      selected_item = new Dialog_item ("pigleton_a_", 1, 11, "none", "none", "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("pigleton_b_", 1, 6, "none", "none", "none" , "b" );
      selected_item.disapear_after_dialog ();
      items.Add (selected_item);

      selected_item = new Dialog_item ("pigleton_b1_", 1, 15, "none", "none", "none" , "b1" );
      selected_item.disapear_after_dialog ();
      items.Add (selected_item);

      selected_item = new Dialog_item ("pigleton_b1a_", 1, 1, "none", "none", "none" , "b1a" );
      items.Add(selected_item);

      selected_item = new Dialog_item ("pigleton_c_", 1, 7, "none", "none", "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("pigleton_d_", 1, 3, "none", "none", "none" , "golden" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("pigleton_e_", 1, 10, "none", "none", "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("pigleton_f_", 1, 4, "none", "none", "none" , "none" );
      items.Add (selected_item);

      selected_item = new Dialog_item ("pigleton_exit_", 1, 2, "none", final_level, "none" , "none" );
      items.Add (selected_item);


   }

   public override void start_dialog (Dialog_item _diag){
      if (_diag.title == "pigleton_b1a_1"){
         int reg_break_indx = 0;

         List<Talk_item> talk = new List<Talk_item>();
         talk.Add(new Talk_item("pigleton_b1a_1", "talk", true, 5f));
         talk.Add(new Talk_item("pigleton_b1_11_dem", "talk", true, 5f));
         // Marks where the optional lines start, so talk.Count minus this counts them.
         reg_break_indx = talk.Count;
         if ( !root.get_event( "gsandwitchpig" )){
            talk.Add(new Talk_item("pigleton_b1_11_1", "talk", true, 5f));
         }
         if ( !root.get_event( "gfernetpig" )){
            talk.Add(new Talk_item("pigleton_b1_11_2", "talk", true, 5f));
         }
         if ( !root.get_event( "gsuflepig" )){
            talk.Add(new Talk_item("pigleton_b1_11_3", "talk", true, 5f));
         }
         // With two or more requests "and" goes in before the last one. With one or none nothing
         // is added.
         if ( talk.Count - reg_break_indx >= 2 ){
            // Example: with only gsandwitchpig set, lines _2 and _3 are added (count 4, break 2),
            // so _and goes in at index 3, before _3.
            talk.Insert(talk.Count - 1,new Talk_item("pigleton_b1_11_and", "talk", true, 5f));
         }
         talk.Add(new Talk_item("pigleton_b1_11_oink", "talk", true, 5f));

         // The built list goes straight to the text manager; base.start_dialog is not called for
         // this item.
         root.text_manager.set_conversation(talk);
      }else{
         base.start_dialog ( _diag );
      }
   }

}
