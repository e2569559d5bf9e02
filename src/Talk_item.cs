/// <summary>
/// One line of a conversation. Without an actor, the speaker is the one that the text's table
/// entry names. skip says whether a click may end the line before its time is up.
/// </summary>
public class Talk_item {

   public Italkable actor;
   public string text;
   public string talk_animation;
   public bool skip;
   public float time;

   public Talk_item(Italkable _actor, string _text, string _anim, bool _skip, float _time){
      actor = _actor;
      text = _text;
      talk_animation = _anim;
      skip = _skip;
      time = _time;
   }

   public Talk_item(string _text, string _anim, bool _skip, float _time) : this(null, _text, _anim, _skip, _time){
   }
}
