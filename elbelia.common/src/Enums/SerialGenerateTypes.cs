/*
 * Serial generation choices; an unset field defaults to zero, which is Erp.
 */
namespace elbelia.common.Enums
{
    public enum SerialGenerateTypes
    {
        Erp = 0,
        Portal = 1,
        Empty = 2,
    }
}
