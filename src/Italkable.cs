/// <summary>
/// Anything that says the lines of a conversation: characters, and objects such as the fridge.
/// </summary>
public interface Italkable {
   void talk (string _text, string _anim);
   void stop_talk ();
}
