/*
 * One currency with its code, text, active flag and the user and time of its last change.
 */
using System;

namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// One currency code.
    /// </summary>
    public class CurrencyUnitEntity : BaseEntity
    {
        public string CurrencyUnitCode { get; set; }
        public string CurrencyUnitDesc { get; set; }
        public bool IsActive { get; set; }
        public string LastUpdatingUser { get; set; }
        /// <summary>
        /// Not nullable: DateTime.MinValue until set.
        /// </summary>
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
