/*
 * One unit of measure with its code, text, active flag and the user and time of its last change.
 */
using System;

namespace elbelia.data.entity.Invoice
{
    /// <summary>
    /// One unit of measure code.
    /// </summary>
    public class MeasureUnitEntity : BaseEntity
    {
        public string MeasureUnitCode { get; set; }
        public string MeasureUnitDesc { get; set; }
        public bool IsActive { get; set; }
        public string LastUpdatingUser { get; set; }
        /// <summary>
        /// Not nullable: DateTime.MinValue until set.
        /// </summary>
        public DateTime LastUpdatingDatetime { get; set; }
    }
}
