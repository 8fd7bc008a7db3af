/*
 * Where a signing key is held. None is 0, so it is the default, and its label means unknown.
 */
namespace elbelia.common.Enums
{
    public enum ESignResourceType
    {
        [EnumDescription("Bilinmiyor")]
        None = 0,

        [EnumDescription("Hsm")]
        SmartCard = 1,

        [EnumDescription("Pfx")]
        PfxFile = 2
    }
}
