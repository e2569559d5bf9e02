public static partial class Localization_dictionary 
{
    /// <summary>
    /// Placeholder entries: the game's own text is not in this repository, so each line reads as
    /// its id in brackets. An intro is the character's alone; any other topic opens with the
    /// player's line, its option title, and the character answers.
    /// </summary>
    static Localization_dictionary()
    {
        // All twelve intro lines are jack's, because the first actor is given as jack as well.
        lines("jack", "werew_intro_", 12, "jack");
        lines("jack", "werew_introb_", 2, "jack");
        // Ids werew_a_1 to werew_a_13: the first, the option title, is dan's, and the other twelve
        // are jack's.
        lines("jack", "werew_a_", 13);
        lines("jack", "werew_a1_", 3);
        // A single unnumbered id, said by the player.
        line("dan", "werew_a1_q");
        lines("jack", "werew_b_", 8);
        lines("jack", "werew_c_", 8);
        lines("jack", "werew_d_", 4);
        lines("jack", "werew_exit_", 2);

        lines("moongose", "mong_cript_intro_", 2, "moongose");
        lines("moongose", "mong_cript_a_", 7);
        lines("moongose", "mong_cript_b_", 7);
        lines("moongose", "mong_cript_c_", 7);
        lines("moongose", "mong_cript_exit_", 2);
        lines("moongose", "mong_cript_f_a_", 3);
        lines("moongose", "mong_cript_f_b_", 3);
        lines("moongose", "mong_cript_f_c_", 4);
        lines("moongose", "mong_cript_f_exit_", 2);

        lines("pig", "pigleton_intro_", 5, "pig");
        lines("pig", "pigleton_introb_", 2, "pig");
        lines("pig", "pigleton_a_", 11);
        lines("pig", "pigleton_b_", 6);
        lines("pig", "pigleton_b1_", 15);
        lines("pig", "pigleton_b1a_", 1);
        // Six more pig entries, each made of the pigleton_b1_11_ prefix and one of these words.
        foreach (string part in new string[]{ "dem", "1", "2", "3", "and", "oink" }){
            line("pig", "pigleton_b1_11_" + part);
        }
        lines("pig", "pigleton_c_", 7);
        lines("pig", "pigleton_d_", 3);
        lines("pig", "pigleton_e_", 10);
        lines("pig", "pigleton_f_", 4);
        lines("pig", "pigleton_exit_", 2);

        lines("vm", "veggym_intro_", 16, "vm");
        lines("vm", "veggym_a_", 4);
        lines("vm", "veggym_b_", 5);
        lines("vm", "veggym_c_", 2);
        lines("vm", "veggym_c1_", 3);
        lines("vm", "veggym_c2_", 3);
        lines("vm", "veggym_c3_", 7);
        lines("vm", "veggym_d_", 5);
        lines("vm", "veggym_exit_", 2);

        lines("walrus", "wal_cript_intro_", 2, "walrus");
        lines("walrus", "wal_cript_a_", 4);
        lines("walrus", "wal_cript_b_", 2);
        lines("walrus", "wal_cript_c_", 2);
        // An id of another pattern, said by walrus.
        line("walrus", "cafe_muerte_desc_2");
        lines("walrus", "wal_cript_exit_", 2);

        // The fridge's line, said by the player.
        line("dan", "sotano_castle_old_fridge_nousar");
    }

    /// <summary>
    /// Ids run from _prefix plus 1 to _prefix plus _count; only the first may take another speaker,
    /// which is dan by default.
    /// </summary>
    static void lines(string _actor, string _prefix, int _count, string _first_actor = "dan")
    {
        for (int i = 1; i <= _count; i++)
        {
            // With _count 1, as for pigleton_b1a_, the one line goes to the first actor.
            line(i == 1 ? _first_actor : _actor, _prefix + i);
        }
    }

    static void line(string _actor, string _id)
    {
        // The text is the id in brackets, such as [werew_a_1], which is what the tests look for in
        // the output.
        localizedText.Add(_id, new LocalizedString(_actor, "[" + _id + "]"));
    }
}
