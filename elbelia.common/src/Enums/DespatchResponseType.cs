/*
 * Three response kinds numbered 1 to 3, with Turkish words as member names.
 */
namespace elbelia.common.Enums
{
    public enum DespatchResponseType
    {
        [EnumDescription("Kabul")]
        Kabul = 1,
        [EnumDescription("Red")]
        Red = 2,
        [EnumDescription("İade")]
        Iade = 3
    }
}
