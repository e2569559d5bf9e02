/*
 * An actor with extra body Animators. talk sets each body's talking flag by the same rule as the
 * base body, and stop_talk clears them all.
 */
using UnityEngine;

public class multyple_talkable_actors : talkable_actor_default_bh {

	public Animator[] bodys;

	override public void talk(string _text, string _anim ){
		base.talk (_text,_anim);

		if (auto_talk){
			if (_anim == "talk" || auto_talk_animations.Contains(_anim)){
				foreach (Animator a in bodys ){
					a.SetBool("talking", true);
				}
			}else{
				foreach (Animator a in bodys ){
					a.SetBool("talking", false);
				}
			}
		}

	}
	override public void stop_talk(){

		base.stop_talk ();
		// This runs even when Prevent_stop made the base call return early.
		foreach (Animator a in bodys ){
			a.SetBool("talking", false);
		}

	}

}
