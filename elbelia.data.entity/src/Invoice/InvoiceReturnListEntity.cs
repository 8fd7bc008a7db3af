using System.Collections.Generic;

namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// An incoming invoice to be returned, with the reason and the lines that go back.
    /// </summary>
    public class InvoiceReturnListEntity : BaseEntity
    {
        public string InoviceReturnReason { get; set; }
        public List<InvoiceReturnDetailEntity> InvoiceReturnDetails { get; set; }
    }
}
