/*
 * Using the fridge starts a three-entry conversation, and each time the fridge's talk runs it
 * fires the door animation, plays the open or close sound and flips the open flag.
 */
using UnityEngine;

public class Interactable_fridge : Interactable_object, Italkable {
	public Animator body;
	public AudioClip fx_open;
	public AudioClip fx_close;

	bool open;
	
	System.Collections.Generic.List<Talk_item> items = new System.Collections.Generic.List<Talk_item>();

	// Use this for initialization
	public override void Start () {
		// The two entries for this fridge surround the player's line.
		items.Add (new Talk_item(this, "", "", false, 5));
		items.Add(new Talk_item(root.player_script, "sotano_castle_old_fridge_nousar", "talk", true, 5));
		items.Add (new Talk_item(this, "", "", false, 5));
	}
	
	public override void  complete_use_action (){
		root.text_manager.set_conversation (items, true);
	}

	public void talk (string _text, string _anim){
		body.SetTrigger ("animate");
		// Checks the flag before flipping it, so the first call plays fx_open and the second plays
		// fx_close.
		if (!open){
			music_manager.play_sound(fx_open, this.transform.position);
		} else {
			music_manager.play_sound(fx_close, this.transform.position);
		}

		open = !open;
	}
	
	public void stop_talk (){
	}
}
