/// <summary>
/// Gathers the game's achievement ID strings as compile-time constants, so callers name each
/// achievement by field instead of repeating a literal.
/// </summary>
public static class DriftLegendsResources
{
    public const string achievement_first_steps = "ACHIEVEMENT_ID_FIRST_STEPS";
    public const string achievement_fresh_paint = "ACHIEVEMENT_ID_FRESH_PAINT";
    public const string achievement_supporter_3 = "ACHIEVEMENT_ID_SUPPORTER_3";
    public const string achievement_customizer = "ACHIEVEMENT_ID_CUSTOMIZER";
    public const string achievement_money_maker = "ACHIEVEMENT_ID_MONEY_MAKER";
}
