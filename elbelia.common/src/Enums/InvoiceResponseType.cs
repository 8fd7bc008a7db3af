/*
 * Kabul, Red and Iade are 1 to 3. Accept, Reject and WantForReturn are aliases of equal value, so
 * both name sets store the same numbers.
 */
namespace elbelia.common.Enums
{
    public enum InvoiceResponseType
    {
        [EnumDescription("Kabul")] Kabul = 1,
        [EnumDescription("Red")] Red = 2,
        [EnumDescription("İade")] Iade = 3,
        [EnumDescription("Kabul")] Accept = Kabul,
        [EnumDescription("Red")] Reject = Red,
        [EnumDescription("İade")] WantForReturn = Iade,
    }
}
