/*
 * Describes a list row for a tax: a code with a long and a short description.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class TaxListEntity : BaseEntity {
        public String TaxCode { get; set; }
        public String TaxDesc { get; set; }
        public String TaxShortDesc { get; set; }
    }
}
