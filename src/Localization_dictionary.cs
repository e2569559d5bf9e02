/*
 * Keeps one static table of localized text, keyed by string.
 */
using System.Collections.Generic;

public static partial class Localization_dictionary 
{
    /// <summary>
    /// Starts empty; keys match case-sensitively.
    /// </summary>
    public static Dictionary<string, LocalizedString> localizedText = new Dictionary<string, LocalizedString>();
}
