/*
 * Full record of one supplier: tax identity, electronic and active flags, GIB status and aliases,
 * and an address held as code and name pairs. It also has audit fields and the id, name and
 * registry numbers of its owning company.
 */
using System;

namespace elbelia.data.entity.Company
{
    public class SupplierEntity : BaseEntity
    {
        public string SupplierName { get; set; }
        public string TaxOffice { get; set; }
        public string TaxNumber { get; set; }
        public bool IsElectronic { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Nullable, so null means no schedule is set rather than DateTime.MinValue.
        /// </summary>
        public DateTime? InvoiceSendingSchedule { get; set; }

        /// <summary>
        /// GIBStatus is a string here, whereas CompanyListEntity keeps a numeric GIBStatusId beside
        /// a separate description.
        /// </summary>
        public string GIBStatus { get; set; }
        public string GIBSenderAlias { get; set; }
        public string GIBReceiverAlias { get; set; }
        public DateTime? GIBRegistrationDate { get; set; }
        public string KEPAddress { get; set; }
        /// <summary>
        /// City, county and country each come as a code plus a name, and the class keeps no link
        /// between a code and its name.
        /// </summary>
        public string CityCode { get; set; }
        public string City { get; set; }
        public string CountyCode { get; set; }
        public string County { get; set; }
        public string CountryCode { get; set; }
        public string Country { get; set; }
        public string Address { get; set; }

        public string LastUpdatingUser { get; set; }
        public DateTime LastUpdatingDatetime { get; set; }

        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string MersisNumber { get; set; }
        public string TsicilNumber { get; set; }
        public string IsletmerMerkeziNumber { get; set; }


    }
}
