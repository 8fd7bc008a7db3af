/*
 * Declares the supplier service messages: a paged list request with start row, page size, sort
 * expressions and filter that returns supplier rows and a total, a single-supplier read, and add,
 * update, delete and undelete messages answered by a DataOperation.
 */
using elbelia.data.entity.Company;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

using elbelia.common.Enums;

namespace elbelia.data.entity.ServiceContracts
{
    #region Supplier
    [DataContract]
    public class SupplierListRequest : BaseRequest
    {
        [DataMember]
        public int StartRowIndex { get; set; }

        [DataMember]
        public int MaximumRows { get; set; }

        [DataMember]
        public List<string> SortExpression { get; set; }

        [DataMember]
        public string FilterExpression { get; set; }
    }

    [DataContract]
    public class SupplierListResponse : BaseResponse
    {
        /// <summary>
        /// The total is a separate member from the returned list, so the two need not match in
        /// length.
        /// </summary>
        [DataMember]
        public List<SupplierListEntity> SupplierList { get; set; }
        [DataMember]
        public int TotalSupplierListCount { get; set; }
    }

    /// <summary>
    /// Carries SupplierId, CompanyId and TaxNumber together; each is serialized even when unset,
    /// with unset ints arriving as 0 and an unset TaxNumber as null, so the receiver cannot tell a
    /// zero id from one never set.
    /// </summary>
    [DataContract]
    public class SupplierRequest : BaseRequest
    {
        [DataMember]
        public int SupplierId { get; set; }

        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public string TaxNumber { get; set; }
    }

    [DataContract]
    public class SupplierResponse : BaseResponse
    {
        [DataMember]
        public SupplierEntity Supplier { get; set; }
    }

    /// <summary>
    /// Update and add send a whole SupplierEntity, while delete and undelete send only the id.
    /// </summary>
    [DataContract]
    public class SupplierUpdateRequest : BaseRequest
    {
        [DataMember]
        public SupplierEntity SupplierEntity { get; set; }
    }

    [DataContract]
    public class SupplierUpdateResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class SupplierAddRequest : BaseRequest
    {
        [DataMember]
        public SupplierEntity SupplierEntity { get; set; }
    }

    [DataContract]
    public class SupplierAddResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class SupplierDeleteRequest : BaseRequest
    {
        [DataMember]
        public int SupplierId { get; set; }

    }

    [DataContract]
    public class SupplierDeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }

    [DataContract]
    public class SupplierUndeleteRequest : BaseRequest
    {
        [DataMember]
        public int SupplierId { get; set; }

    }

    [DataContract]
    public class SupplierUndeleteResponse : BaseResponse
    {
        [DataMember]
        public DataOperation DataOperation { get; set; }
    }
    #endregion
}
