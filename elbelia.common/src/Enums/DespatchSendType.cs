/*
 * A single despatch send kind at 1. The default value 0 has no name.
 */
namespace elbelia.common.Enums
{
    public enum DespatchSendType
    {
        [EnumDescription("e-İrsaliye")]
        eDespatch = 1
    }
}
