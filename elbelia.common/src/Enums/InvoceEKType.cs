/*
 * Paper is 0, so an unset value of this type reads as Paper.
 */
namespace elbelia.common.Enums
{
    public enum InvoceEKType
    {
        Paper = 0,
        Electronic = 1
    }
}
