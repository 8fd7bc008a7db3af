/*
 * Records one uploaded file's name, the number of invoices it held, and a message.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class UploadFileLogEntity : BaseEntity {
        public String FileName { get; set; }
        public Int32 InvoiceCount { get; set; }
        public String Message { get; set; }
    }
}
