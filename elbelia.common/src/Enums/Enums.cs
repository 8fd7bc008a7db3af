
/*
 * Enumerations for invoice party type, invoice source, access rights, role types and rights
 * subjects, each with explicit numeric values.
 */
namespace elbelia.common.Enums
{
    /// <summary>
    /// Numbering starts at 1, so a default zero value matches no named member.
    /// </summary>
    public enum InvoceCustomerSupplierType
    {
        Customer = 1,
        Supplier = 2
    }
    public enum InvoiceSource
    {
        [EnumDescription("MANUEL")]
        Manuel = 0,
        [EnumDescription("GİB")]
        Gib = 1,
        [EnumDescription("ERP")]
        Erp = 2
    }

    public enum ProcessRights
    {
        CanView = 0,
        CanChange = 1
    }

    /// <summary>
    /// Also starts at 1, so zero is not a defined role type.
    /// </summary>
    public enum SistemRoleType
    {
        Sistem = 1,
        Incoming = 2,
        Outgoing = 3,
    }

    public enum SubjectRights
    {
        SystemDefinition = 0,
        StandardDefinition = 1,
        OutgoingInvoice = 2,
        IncomingInvoice = 3
    }
}
