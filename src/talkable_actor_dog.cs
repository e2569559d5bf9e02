/// <summary>
/// The shotgun animation only fires the go trigger and shows no text.
/// </summary>
public class talkable_actor_dog : talkable_actor_default_bh {
	

	override public void talk (string _text, string _anim){
		if (_anim == "shotgun"){
			body.SetTrigger ("go");
		}else{
			base.talk (_text, _anim);
		}
	}
}
