namespace elbelia.common.Enums
{
    /// <summary>
    /// The invoice type as stored in gib_invoice_type; 1 is a sale, as in GibInvoiceType.
    /// </summary>
    public enum GIBInvoiceType
    {
        [EnumDescription("Satış")] GelenSatis = 1,
    }
}
