/*
 * File kinds from XML at 1 to DIRECTORY at 7. NONE is declared last but holds 0, so it is the
 * default.
 */
namespace elbelia.common.Enums
{
    public enum FileType
    {
        [EnumDescription("XML")]
        XML = 1,

        [EnumDescription("ZIP")]
        ZIP,

        [EnumDescription("RAR")]
        RAR,

        [EnumDescription("7Z")]
        Z7,

        [EnumDescription("TXT")]
        TEXT,

        [EnumDescription("TXT")]
        PDF,

        [EnumDescription("DIRECTORY")]
        DIRECTORY = 7,

        [EnumDescription("NONE")]
        NONE = 0
    }
}
