/*
 * Defines two alias kinds with fixed values 0 and 1, each tagged with an EnumDescription text.
 */
using elbelia.common.Enums;

namespace elbelia.form.ui32
{
    public enum AliasType
    {
        [EnumDescription("GB")] Gb = 0,

        [EnumDescription("PK")] Pk = 1
    }
}
