/*
 * Extends a tax list row with a selection flag and a numeric amount.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class EnhancedTaxListEntity : TaxListEntity {
        public Boolean IsSelected { get; set; }
        public Double Amount { get; set; }
    }
}
