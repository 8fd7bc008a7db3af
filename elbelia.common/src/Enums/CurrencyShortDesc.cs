/*
 * Maps currency codes to short labels. TRY and TRL both carry TL, so the label alone cannot tell
 * them apart.
 */
namespace elbelia.common.Enums
{
    public enum CurrencyShortDesc
    {
        [EnumDescription("TL")]
        TRY,
        [EnumDescription("TL")]
        TRL,
        [EnumDescription("USD")]
        USD,
        [EnumDescription("EUR")]
        EUR
    }
}
