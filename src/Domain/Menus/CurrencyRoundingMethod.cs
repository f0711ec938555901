/*
 * Rounding methods; ROUND_HALF_UP is the only member and the default.
 */
namespace Domain.Menus
{
    public enum CurrencyRoundingMethod
    {
        ROUND_HALF_UP
    }
}
