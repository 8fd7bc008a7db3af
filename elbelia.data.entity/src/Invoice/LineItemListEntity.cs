/*
 * Describes a list row for a line item: a code with a long and a short description.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class LineItemListEntity : BaseEntity {
        public String LineItemCode { get; set; }
        public String LineItemDesc { get; set; }
        public String LineItemShortDesc { get; set; }
    }
}
