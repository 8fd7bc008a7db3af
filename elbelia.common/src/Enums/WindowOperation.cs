/*
 * Two window outcomes after an action; the default zero is Close.
 */
namespace elbelia.common.Enums
{
    public enum WindowOperation
    {
        Close = 0,
        Stay = 1
    }
}
