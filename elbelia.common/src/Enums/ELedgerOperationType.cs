/*
 * Three e-ledger operation kinds at 1, 2 and 3, with no EnumDescription labels.
 */
namespace elbelia.common.Enums
{
    public enum ELedgerOperationType
    {
        Normal = 1,
        Tasfiye = 2,
        Iptal = 3
    }
}
