/*
 * Extends a line item list row with a selection flag and a free-text value.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class EnhancedLineItemListEntity : LineItemListEntity {
        public Boolean IsSelected { get; set; }
        public String Value { get; set; }
    }
}
