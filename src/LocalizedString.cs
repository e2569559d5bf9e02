/// <summary>
/// A text table entry: who says it, by actor_name, and the text.
/// </summary>
public class LocalizedString 
{
    public string actor_name;
    public string text;

    public LocalizedString(string _actor_name, string _text)
    {
        actor_name = _actor_name;
        text = _text;
    }
}
