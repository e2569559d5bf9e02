/*
 * Plays the console scene the way a player would and checks what it prints. Each test builds a
 * fresh scene with the given story events through play, may go on in the same scene through run,
 * and checks the captured output, mostly with in_order. Waits are sized from the five seconds that
 * each dialog item line lasts, so a change in line counts or times needs new waits. Because root
 * and the console writer are static, the tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// root, the scene and the console are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job of ../shared/jobs.md run as a player runs it: the start's scene, its commands, and what
/// it shows.
/// </summary>
public class jobs_tests {

   /// <summary>
   /// Captures all console output; play and run clear it, so each returns only new text.
   /// </summary>
   static StringWriter shown = new StringWriter();

   static string play(string _events, params string[] _commands){
      Console.SetOut(shown);
      shown.GetStringBuilder().Clear();
      // RemoveEmptyEntries makes an empty event string mean no events.
      scene.build(_events.Split(' ', StringSplitOptions.RemoveEmptyEntries));
      return run(_commands);
   }

   /// <summary>
   /// Goes on in the same scene; what was shown since the last call.
   /// </summary>
   static string run(params string[] _commands){
      foreach (string command in _commands){
         scene.run(command);
      }
      string since = shown.ToString();
      shown.GetStringBuilder().Clear();
      return since;
   }

   static void in_order(string _shown, params string[] _parts){
      int at = 0;
      foreach (string part in _parts){
         // Each search starts at the previous match's start, so the parts must come in order, and
         // a part given twice in a row may match the same place.
         at = _shown.IndexOf(part, at);
         Assert.True(at >= 0, part + " is missing or out of order in:\n" + _shown);
      }
   }

   [Fact]
   public void jack_intro_once_topic_a_opens_a1_b6_notalk_exit_ends(){
      // Each wait covers its lines: 12 intro lines × 5 s = 60 s and 13 topic a lines × 5 s = 65 s,
      // both under wait 70.
      string first = play("", "click jack", "wait 70", "click option_0", "wait 70", "click option_2", "wait 45", "click option_5", "wait 15");
      in_order(first, "jack/text: \"[werew_intro_1]\" #EB47EB", "[werew_intro_12]", "dialog/option_0: \"[werew_a_1]\"",
         "[werew_a_13]", "dialog/option_1: \"[werew_a1_q]\"", "[werew_b_6]", "jack: talking = False", "jack: trigger notalk",
         "[werew_exit_2]");
      Assert.True(first.IndexOf("[werew_a1_q]") > first.IndexOf("[werew_a_13]"));
      // No option is expected after the exit's last line, because the talk has ended.
      Assert.DoesNotContain("dialog/", first.Substring(first.IndexOf("[werew_exit_2]")));

      // Same scene, second click: expects the introb start and no intro line.
      string again = run("click jack", "wait 15");
      Assert.StartsWith("jack/text: \"[werew_introb_1]\"", again);
      Assert.DoesNotContain("[werew_intro_", again);
   }

   [Fact]
   public void mongoose_offers_broken_or_fixed_leg_topics(){
      string broken = play("", "click moongose", "wait 12");
      // Options print from the highest index down, as show_options goes from the last item to the
      // first.
      in_order(broken, "moongose/text: \"[mong_cript_intro_1]\" #EB7E47", "dialog/option_3: \"[mong_cript_exit_1]\"", "dialog/option_0: \"[mong_cript_a_1]\"");
      Assert.DoesNotContain("[mong_cript_f_", broken);

      // No wait is needed: with mangfixedleg set, the expected options come right after the click,
      // with no intro.
      string fixed_leg = play("mangfixedleg", "click moongose");
      in_order(fixed_leg, "dialog/option_7: \"[mong_cript_f_exit_1]\"", "dialog/option_4: \"[mong_cript_f_a_1]\"");
      Assert.DoesNotContain("[mong_cript_intro_", fixed_leg);
      Assert.DoesNotContain("[mong_cript_a_", fixed_leg);
   }

   [Fact]
   public void piggleton_opens_branches_by_events_and_asks_for_gifts_not_given(){
      string before = play("", "click pig", "wait 30");
      Assert.DoesNotContain("[pigleton_b", before);
      Assert.DoesNotContain("[pigleton_d_1]", before);

      // Events given to build are already in root.events, as if they had happened.
      string later = play("cidknowromerocript pigleton_b_1 pigleton_b1_1 cursedtrophy gfernetpig", "click pig", "wait 30");
      in_order(later, "dialog/option_5: \"[pigleton_d_1]\"", "dialog/option_3: \"[pigleton_b1a_1]\"", "dialog/option_2: \"[pigleton_b1_1]\"",
         "dialog/option_1: \"[pigleton_b_1]\"");
      string b1a = run("click option_3", "wait 35");
      in_order(b1a, "[pigleton_b1a_1]", "pig/text: \"[pigleton_b1_11_dem]\"", "[pigleton_b1_11_1]", "[pigleton_b1_11_and]",
         "[pigleton_b1_11_3]", "[pigleton_b1_11_oink]", "dialog/");
      // With these events, the _2 piece is expected to be left out.
      Assert.DoesNotContain("[pigleton_b1_11_2]", b1a);
   }

   [Fact]
   public void piggleton_says_no_and_when_every_gift_is_given(){
      play("pigleton_b1_1 gsandwitchpig gfernetpig gsuflepig", "click pig", "wait 30");
      string b1a = run("click option_3", "wait 20");
      in_order(b1a, "[pigleton_b1_11_dem]", "[pigleton_b1_11_oink]");
      Assert.DoesNotContain("[pigleton_b1_11_and]", b1a);
   }

   [Fact]
   public void trainer_plan_moves_to_level_c_and_closes_after_c3(){
      // The intro has 16 lines × 5 s = 80 s, so wait 85 reaches the options.
      string at_none = play("", "click vm", "wait 85");
      Assert.Contains("dialog/option_2: \"[veggym_c_1]\"", at_none);
      Assert.DoesNotContain("dialog/option_3", at_none);

      string at_c = run("click option_2", "wait 15");
      in_order(at_c, "dialog/option_7", "dialog/option_5", "dialog/option_4", "dialog/option_3");
      Assert.DoesNotContain("dialog/option_6", at_c);
      Assert.DoesNotContain("dialog/option_0", at_c);

      string c3 = run("click option_5", "wait 40");
      in_order(c3, "vm/text: \"[veggym_c3_7]\"", "vm: talking = False", "vm: trigger give", "dialog/option_7");
      Assert.DoesNotContain("dialog/option_5", c3);

      // A new click sets the level back to none, so the options for level none come again.
      string reopened = run("click option_7", "wait 15", "click vm");
      Assert.Contains("dialog/option_0: \"[veggym_a_1]\"", reopened);
      Assert.DoesNotContain("dialog/option_2", reopened);
   }

   [Fact]
   public void walrus_opens_every_visit_and_topic_c_shares_a_line_with_all_bodies(){
      string shown = play("", "click walrus", "wait 12", "click option_2", "wait 17", "click option_3", "wait 12", "click walrus", "wait 12");
      in_order(shown, "walrus/text: \"[wal_cript_intro_1]\" #EDDB82", "walrus body 1: talking = True", "walrus body 2: talking = True",
         "walrus body 2: talking = False", "[wal_cript_c_1]", "walrus/text: \"[cafe_muerte_desc_2]\"", "[wal_cript_c_2]", "[wal_cript_exit_2]",
         "[wal_cript_intro_1]");
   }

   [Fact]
   public void options_stack_from_the_bottom_highlight_and_talk_cat_in_cat_mode(){
      // Cat mode turns [wal_cript_intro_1] into [meow]: \w+ takes letters, digits and underscores,
      // so the whole id counts as one word.
      string shown = play("--cat", "click walrus", "wait 12", "hover option_1", "leave option_1");
      in_order(shown, "walrus/text: \"[meow]\"", "dialog/option_1: \"[meow]\" #FFFFFF", "dialog/option_1: \"[meow]\" #FFFF00",
         "dialog/option_1: \"[meow]\" #FFFFFF");
      // Each label's parent is its button; the bottom one, index 3, starts at offset 0.
      float[] y = Enumerable.Range(0, 4).Select(i => GameObject.Find("option_" + i).transform.parent.position.y).ToArray();
      Assert.Equal(0, y[3]);
      Assert.True(y[0] > y[1] && y[1] > y[2] && y[2] > y[3]);
   }

   [Fact]
   public void fridge_opens_player_speaks_a_click_ends_only_his_line_fridge_closes(){
      // A click on the screen straight away is expected to show no player line yet.
      string opening = play("", "click fridge", "click screen");
      in_order(opening, "fridge: trigger animate", "sound: fridge open");
      Assert.DoesNotContain("dan/text", opening);

      // 5.5 s in, the click is expected to end dan's line and close the fridge.
      string rest = run("wait 5.5", "click screen");
      in_order(rest, "dan/text: \"[sotano_castle_old_fridge_nousar]\" #F7F1D4", "dan: talking = False", "fridge: trigger animate",
         "sound: fridge close");
   }

   [Fact]
   public void prevent_stop_keeps_the_talk_running_past_the_line(){
      play("");
      root.scene_actors["jack"].Prevent_stop = true;
      // No actor is given, so the speaker comes from werew_a_2's table entry, which is jack's.
      root.text_manager.set_conversation(new List<Talk_item>{ new Talk_item("werew_a_2", "talk", true, 1f) }, true);
      string shown = run("wait 2");
      in_order(shown, "jack/text: \"[werew_a_2]\"", "jack: talking = True");
      Assert.DoesNotContain("jack: talking = False", shown);
   }

   [Fact]
   public void without_auto_talk_every_clip_up_to_max_talk_indx_plays(){
      play("");
      talkable_actor_default_bh jack = root.scene_actors["jack"];
      jack.auto_talk = false;
      jack.max_talk_indx = 3;
      // Sixty talk calls with auto_talk off; the output is expected to reach talk_indx 3.
      for (int i = 0; i < 60; i++){
         jack.talk("", "talk");
      }
      // run with no commands only returns what has been printed so far.
      Assert.Contains("jack: talk_indx = 3", run());
   }

   [Fact]
   public void dog_shotgun_fires_only_go(){
      // say gives the dog empty text and the animation shotgun.
      string shown = play("", "say dog shotgun", "wait 3");
      Assert.Contains("dog: trigger go", shown);
      Assert.DoesNotContain("dog: trigger shotgun", shown);
      Assert.DoesNotContain("dog: talking = True", shown);
   }

   [Fact]
   public void story_events_hide_objects_with_their_hole_and_show_others(){
      string one = play("mangfixedleg");
      // The newline makes this an exact match: trophy must be the only inactive object.
      Assert.Contains("off: trophy" + Environment.NewLine, one);

      string both = play("mangfixedleg cursedtrophy");
      Assert.Contains("off: barrier, barrier hole" + Environment.NewLine, both);
   }

   [Fact]
   public void every_tree_line_and_title_has_text_and_a_speaker_in_the_scene(){
      play("");
      foreach (Dialog_tree tree in UnityEngine.Object.FindObjectsOfType<Dialog_tree>()){
         // Start has run during build, so create_tree has filled each tree; start dialogs are
         // checked too when they are set.
         foreach (Dialog_item item in tree.items.Append(tree.starting_dialog).Append(tree.secondary_start_dialog).Where(i => i != null)){
            foreach (string id in item.dialog_sequence.Select(t => t.text).Append(item.title)){
               Assert.True(root.scene_actors.ContainsKey(Localization_dictionary.localizedText[id].actor_name), id);
            }
         }
      }
   }
}
