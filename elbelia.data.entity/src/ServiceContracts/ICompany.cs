/*
 * Declares the company-side WCF service: each method marked [OperationContract] becomes a remote
 * operation that takes one request object and returns one response object. The operations cover
 * companies, a counter, GIB account actions, certificates and customers. They also cover GIB user
 * and alias lookups, city, county and country lists, source systems, invoice serials and
 * suppliers. The #region blocks only group the declarations for editors and have no effect on the
 * contract.
 */
using elbelia.data.entity.Company;
using System.ServiceModel;

namespace elbelia.data.entity.ServiceContracts
{
    /// <summary>
    /// By default WCF names the contract and each operation after the interface and the method.
    /// Renaming a method or changing its parameter or return type therefore changes the wire
    /// contract and breaks existing clients.
    /// </summary>
    [ServiceContract]
    public interface ICompany
    {
        #region COMPANY
            [OperationContract]
            CompanyListResponse GetCompanyList(CompanyListRequest request);

            /// <summary>
            /// Uses the same request and response types as GetCompanyList, so the only difference
            /// between the two is which operation the client calls.
            /// </summary>
            [OperationContract]
            CompanyListResponse GetCompanyListForSupplier(CompanyListRequest request);

            [OperationContract]
            CompanyResponse GetCompany(CompanyRequest request);

            [OperationContract]
            CompanyUpdateResponse UpdateCompany(CompanyUpdateRequest request);

            [OperationContract]
            CompanyAddResponse AddCompany(CompanyAddRequest request);

            /// <summary>
            /// Delete and Undelete are separate operations with their own request types. Companies,
            /// certificates, source systems, invoice serials and suppliers all follow this Delete
            /// and Undelete pairing.
            /// </summary>
            [OperationContract]
            CompanyDeleteResponse DeleteCompany(CompanyDeleteRequest request);

            [OperationContract]
            CompanyUndeleteResponse UndeleteCompany(CompanyUndeleteRequest request);
        #endregion

        #region COUNTER
            /// <summary>
            /// A single read operation with no write counterpart in this contract.
            /// </summary>
            [OperationContract]
            CounterResponse GetCounter(CounterRequest request);
        #endregion

        #region ACCOUNT
            /// <summary>
            /// The six Send operations pair up as process and cancel for three targets, account,
            /// archive and e-archive. By name they match the GIB, Archive and EArchive blocks of
            /// CompanyListEntity.
            /// </summary>
            [OperationContract]
            GibAccountProcessResponse SendActivationRequestForAccounts(GibAccountProcessRequest request);

            [OperationContract]
            GibAccountCancelResponse SendDeactivationRequestForAccounts(GibAccountCancelRequest request);

            [OperationContract]
            GibArchiveProcessResponse SendArchiveProcessRequestForAccounts(GibArchiveProcessRequest request);

            [OperationContract]
            GibArchiveCancelResponse SendArchiveCancelRequestForAccounts(GibArchiveCancelRequest request);

            [OperationContract]
            GibEArchiveProcessResponse SendEArchiveProcessRequestForAccounts(GibEArchiveProcessRequest request);

            [OperationContract]
            GibEArchiveCancelResponse SendEArchiveCancelRequestForAccounts(GibEArchiveCancelRequest request);

            /// <summary>
            /// Enable and Disable take distinct request and response types rather than one shared
            /// type with a flag.
            /// </summary>
            [OperationContract]
            EnableUsersResponse EnableUsersForAccountsRequest(EnableUsersRequest request);

            [OperationContract]
            DisableUsersResponse DisableUsersForAccountsRequest(DisableUsersRequest request);
        #endregion

        #region CERTIFICATE
            /// <summary>
            /// Certificates get the full set of six operations, while customers get only three.
            /// </summary>
            [OperationContract]
            CertificateListResponse GetCertificateList(CertificateListRequest request);

            [OperationContract]
            CertificateResponse GetCertificate(CertificateRequest request);

            [OperationContract]
            CertificateAddResponse AddCertificate(CertificateAddRequest request);

            [OperationContract]
            CertificateUpdateResponse UpdateCertificate(CertificateUpdateRequest request);

            [OperationContract]
            CertificateDeleteResponse DeleteCertificate(CertificateDeleteRequest request);

            [OperationContract]
            CertificateUndeleteResponse UndeleteCertificate(CertificateUndeleteRequest request);
        #endregion

        #region CUSTOMER
            /// <summary>
            /// Customers can be read, added and updated here; this contract declares no delete or
            /// undelete for them.
            /// </summary>
            [OperationContract]
            CustomerResponse GetCustomer(CustomerRequest request);

            [OperationContract]
            CustomerAddResponse AddCustomer(CustomerAddRequest request);

            [OperationContract]
            CustomerUpdateResponse UpdateCustomer(CustomerUpdateRequest request);

        #endregion

        #region GIBUSER
            /// <summary>
            /// GIB user and alias lookups are read-only: only list and single-item reads are
            /// declared.
            /// </summary>
            [OperationContract]
            GibUserListResponse GetGibUserList(GibUserListRequest request);

            [OperationContract]
            GibUserResponse GetGibUser(GibUserRequest request);
        #endregion

        #region GIBALIAS
            [OperationContract]
			GibAliasListResponse GetGibAliasList(GibAliasListRequest request);
        #endregion

        #region GIBUSERALIASFULL
            /// <summary>
            /// Separate from GetGibUserList and GetGibAliasList, with its own request and response
            /// types.
            /// </summary>
            [OperationContract]
            GibUserAliasFullListResponse GetGibUserAliasFullList(GibUserAliasFullListRequest request);

        #endregion

        #region CITY
            /// <summary>
            /// City, county and country each expose only a list operation in this contract.
            /// </summary>
            [OperationContract]
            CityListResponse GetCityList(CityListRequest request);
        #endregion

        #region COUNTY
            [OperationContract]
            CountyListResponse GetCountyList(CountyListRequest request);
        #endregion

        #region COUNTRY
            [OperationContract]
            CountryListResponse GetCountryList(CountryListRequest request);
        #endregion

        #region SOURCESYSTEM
            /// <summary>
            /// Source systems, invoice serials and suppliers each get the same six operations:
            /// list, get, update, add, delete and undelete.
            /// </summary>
            [OperationContract]
            SourceSystemListResponse GetSourceSystemList(SourceSystemListRequest request);

            [OperationContract]
            SourceSystemResponse GetSourceSystem(SourceSystemRequest request);

            [OperationContract]
            SourceSystemUpdateResponse UpdateSourceSystem(SourceSystemUpdateRequest request);

            [OperationContract]
            SourceSystemAddResponse AddSourceSystem(SourceSystemAddRequest request);

            [OperationContract]
            SourceSystemDeleteResponse DeleteSourceSystem(SourceSystemDeleteRequest request);

            [OperationContract]
            SourceSystemUndeleteResponse UndeleteSourceSystem(SourceSystemUndeleteRequest request);
        #endregion

        #region INVOICESERIAL
            [OperationContract]
            InvoiceSerialListResponse GetInvoiceSerialList(InvoiceSerialListRequest request);

            [OperationContract]
            InvoiceSerialResponse GetInvoiceSerial(InvoiceSerialRequest request);

            [OperationContract]
            InvoiceSerialUpdateResponse UpdateInvoiceSerial(InvoiceSerialUpdateRequest request);

            [OperationContract]
            InvoiceSerialAddResponse AddInvoiceSerial(InvoiceSerialAddRequest request);

            [OperationContract]
            InvoiceSerialDeleteResponse DeleteInvoiceSerial(InvoiceSerialDeleteRequest request);

            [OperationContract]
            InvoiceSerialUndeleteResponse UndeleteInvoiceSerial(InvoiceSerialUndeleteRequest request);
        #endregion

        #region SUPPLIER
            [OperationContract]
            SupplierListResponse GetSupplierList(SupplierListRequest request);

            [OperationContract]
            SupplierResponse GetSupplier(SupplierRequest request);

            [OperationContract]
            SupplierUpdateResponse UpdateSupplier(SupplierUpdateRequest request);

            [OperationContract]
            SupplierAddResponse AddSupplier(SupplierAddRequest request);

            [OperationContract]
            SupplierDeleteResponse DeleteSupplier(SupplierDeleteRequest request);

            [OperationContract]
            SupplierUndeleteResponse UndeleteSupplier(SupplierUndeleteRequest request);
        #endregion
    }
}
