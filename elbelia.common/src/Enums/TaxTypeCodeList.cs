/*
 * Maps four-digit tax type codes to consecutive integers from 0 to 27. The code text lives only in
 * each member's EnumDescription, so the stored number is a position in this list, not the code
 * itself.
 */
namespace elbelia.common.Enums
{
    public enum TaxTypeCodeList
    {
        [EnumDescription("0003")] Item0003 = 0,

        [EnumDescription("0011")] Item0011 = 1,

        [EnumDescription("0015")] Item0015 = 2,

        [EnumDescription("0021")] Item0021 = 3,

        [EnumDescription("0061")] Item0061 = 4,

        [EnumDescription("0071")] Item0071 = 5,

        [EnumDescription("0073")] Item0073 = 6,

        [EnumDescription("0074")] Item0074 = 7,

        [EnumDescription("0075")] Item0075 = 8,

        [EnumDescription("0076")] Item0076 = 9,

        [EnumDescription("0077")] Item0077 = 10,

        [EnumDescription("1047")] Item1047 = 11,

        [EnumDescription("1048")] Item1048 = 12,

        [EnumDescription("4080")] Item4080 = 13,

        [EnumDescription("4081")] Item4081 = 14,

        [EnumDescription("4171")] Item4171 = 15,

        [EnumDescription("9015")] Item9015 = 16,

        [EnumDescription("9021")] Item9021 = 17,

        [EnumDescription("9077")] Item9077 = 18,

        /// <summary>
        /// Values follow declaration order, not code order: 8001 gets 19 right after 9077 at 18, so
        /// sorting by value does not sort by code.
        /// </summary>
        [EnumDescription("8001")] Item8001 = 19,

        [EnumDescription("8002")] Item8002 = 20,

        /// <summary>
        /// 4071 comes after 8002, so its value 21 sits among the 8000 codes.
        /// </summary>
        [EnumDescription("4071")] Item4071 = 21,

        [EnumDescription("8004")] Item8004 = 22,

        [EnumDescription("8005")] Item8005 = 23,

        [EnumDescription("8006")] Item8006 = 24,

        [EnumDescription("8007")] Item8007 = 25,

        [EnumDescription("8008")] Item8008 = 26,

        [EnumDescription("9040")] Item9040 = 27
    }
}
