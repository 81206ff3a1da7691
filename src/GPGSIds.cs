/*
 * Holds the Google Play Games identifiers for this game's achievements and two leaderboards as
 * string constants. Code can pass them to the Play Games API by name instead of repeating literal
 * IDs. Names starting with achievement_ refer to achievements, and names starting with
 * leaderboard_ refer to leaderboards.
 */
using GooglePlayGames.BasicApi;

/// <summary>
/// Every member is a const string. C# copies const values into each calling assembly when it
/// compiles, so a changed value only reaches callers after they are rebuilt.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// The name is what callers reference, so renaming a constant breaks every use. Changing only
    /// the value changes which achievement a call reports to.
    /// </summary>
    public const string achievement_on_the_job_training = "PLACEHOLDER_ID_01";

    public const string achievement_minimum_wage = "PLACEHOLDER_ID_02";

    public const string achievement_numero_cincuenta = "PLACEHOLDER_ID_03";

    public const string achievement_amateur = "PLACEHOLDER_ID_04";

    public const string achievement_getting_the_hang_of_it = "PLACEHOLDER_ID_05";

    public const string achievement_hydrant_of_sauce = "PLACEHOLDER_ID_06";

    public const string achievement_big_monies = "PLACEHOLDER_ID_07";

    public const string achievement_thats_100__5 = "PLACEHOLDER_ID_08";

    public const string achievement_substantial_amount_of_fires = "PLACEHOLDER_ID_09";

    public const string achievement_pro_squirter = "PLACEHOLDER_ID_10";

    public const string achievement_wow_owen = "PLACEHOLDER_ID_11";

    public const string achievement_hydrant_of_navigation = "PLACEHOLDER_ID_12";

    public const string achievement_halfway_there = "PLACEHOLDER_ID_13";

    public const string achievement_hydrant_of_duty = "PLACEHOLDER_ID_14";

    public const string achievement_yes = "PLACEHOLDER_ID_15";

    public const string achievement_safety_first = "PLACEHOLDER_ID_16";

    /// <summary>
    /// A leaderboard ID rather than an achievement ID. It belongs in score submissions, not in
    /// achievement unlock or increment calls.
    /// </summary>
    public const string leaderboard_top_extinguishers = "PLACEHOLDER_ID_17";

    public const string achievement_millionaire = "PLACEHOLDER_ID_18";

    public const string achievement_getting_somewhere = "PLACEHOLDER_ID_19";

    public const string achievement_meh = "PLACEHOLDER_ID_20";

    public const string achievement_monies_talk = "PLACEHOLDER_ID_21";

    public const string achievement_stocked_up = "PLACEHOLDER_ID_22";

    public const string achievement_perfection = "PLACEHOLDER_ID_23";

    public const string achievement_veteran_firefighter = "PLACEHOLDER_ID_24";

    public const string achievement_consumerism = "PLACEHOLDER_ID_25";

    public const string achievement_professional_distance_goer = "PLACEHOLDER_ID_26";

    public const string achievement_double_up = "PLACEHOLDER_ID_27";

    public const string achievement_college_student = "PLACEHOLDER_ID_28";

    /// <summary>
    /// The second leaderboard ID. Like the first, it is valid only where a leaderboard is expected.
    /// </summary>
    public const string leaderboard_top_distances = "PLACEHOLDER_ID_29";

    public const string achievement_more_life = "PLACEHOLDER_ID_30";

    public const string achievement_hydrant_of_endurance = "PLACEHOLDER_ID_31";

    public const string achievement_baby_steps = "PLACEHOLDER_ID_32";

    public const string achievement_hydrant_of_wealth = "PLACEHOLDER_ID_33";

    public const string achievement_fillerup = "PLACEHOLDER_ID_34";

    public const string achievement_monies = "PLACEHOLDER_ID_35";

    public const string achievement_reckless = "PLACEHOLDER_ID_36";

    public const string achievement_ay_thats_pretty_gud = "PLACEHOLDER_ID_37";

    public const string achievement_get_a_life_d = "PLACEHOLDER_ID_38";

    public const string achievement_real_firefighter = "PLACEHOLDER_ID_39";

    public const string achievement_first_day_at_work = "PLACEHOLDER_ID_40";

    /// <summary>
    /// The constant name must be used exactly as written, since callers reference it character for
    /// character.
    /// </summary>
    public const string achievement_01000011011010000110010101100001011101000110010101110010 = "PLACEHOLDER_ID_41";

    public const string achievement_not_my_first_time = "PLACEHOLDER_ID_42";
}
