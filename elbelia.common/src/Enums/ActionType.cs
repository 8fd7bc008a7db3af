
namespace elbelia.common.Enums
{
    /// <summary>
    /// Documents updated by one of the integration services. One of the transactions on the system
    /// </summary>
    public enum Actiontype
    {
        /// <summary>
        /// Email Notification. Email on cancelled archive invoice.
        /// </summary>
        [EnumDescription("EMAILCANCELLEDEARCHIVEINVOICE")]
        EmailCancelledEArchiveInvoice = 1,

        /// <summary>
        /// Email Notification. Email on created archive invoice.
        /// </summary>
        [EnumDescription("EMAILCREATEDARCHIVEINVOICE")]
        EmailCreatedEArchiveInvoice = 10,
        /// <summary>
        /// Email Notification. Email on created incoming invoice.
        /// </summary>
        [EnumDescription("EMAILCREATEDINCOMINGINVOICES")]
        EmailCreatedIncomingInvoices = 11,

        /// <summary>
        /// Email Notification. Email on created invoice notification.
        /// </summary>
        [EnumDescription("EMAILCREATEDINVOICENOTIFICATION")]
        EmailCreatedInvoiceNotification = 12,

        /// <summary>
        /// Email Notification. Email on created customer response.
        /// </summary>
        [EnumDescription("EMAILCREATEDINVOICERESPONSE")]
        EmailCreatedInvoiceResponse = 13,

        /// <summary>
        /// Email Notification. Email on outgoing errored e-invoice.
        /// </summary>
        [EnumDescription("EMAILOUTGOINGERROREDEINVOICE")]
        EmailOutgoingErroredEInvoice = 14,

        /// <summary>
        /// Last executed start time on company GIB registration date is watched by the service.
        /// </summary>
        [EnumDescription("EMAILCOMPANYREGIBSTRATION")]
        EMailCompanyGIBRegistration = 20,

        /// <summary>
        /// Last executed start time on invoice account report is updated with last time. If any error occurs last successful start time is used for tried time.
        /// </summary>
        [EnumDescription("GENERATEINVOICEACCOUNTREPORT")]
        GenerateInvoiceAccountReport = 21,

        /// <summary>
        /// Last executed start time on smm account report is updated with last time. If any error occurs last successful start time is used for tried time.
        /// </summary>
        [EnumDescription("GENERATESMMACCOUNTREPORT")]
        GenerateSMMAccountReport = 24,

        /// <summary>
        /// Mails last invoice account report file to related email address.
        /// </summary>
        [EnumDescription("MAILINVOICEACCOUNTREPORT")]
        MailInvoiceAccountReport = 22,

        /// <summary>
        /// Mails last smm account report file to related email address.
        /// </summary>
        [EnumDescription("MAILSMMACCOUNTREPORT")]
        MailSmmeAccountReport = 25,

        /// <summary>
        /// Deletes invoices in account delivery suceeded.
        /// </summary>
        [EnumDescription("DELETEINVOICEACCOUNTREPORT")]
        DeleteInvoiceAccountReport = 23,

        /// <summary>
        /// Sms Notification. Sms on created archive invoice.
        /// </summary>
        [EnumDescription("SMSCREATEDARCHIVEINVOICE")]
        SmsCreatedEArchiveInvoice = 30,

        /// <summary>
        /// Sms Notification. Sms on created Smm.
        /// </summary>
        [EnumDescription("SMSCREATEDSMM")]
        SmsCreatedSmm = 31,

        /// <summary>
        /// Sms Notification. Sms on cancelled archive invoice.
        /// </summary>
        [EnumDescription("SMSCANCELLEDEARCHIVEINVOICE")]
        SmsCancelledEArchiveInvoice = 40,

        /// <summary>
        /// Sms Notification. Sms on cancelled Smm.
        /// </summary>
        [EnumDescription("SMSCANCELLEDSMM")]
        SmsCancelledSMM = 41,

        /// <summary>
        /// Email Notification. Email on Ledger quota is reached.
        /// </summary>
        [EnumDescription("EMAILCREATEDELEDGERSTORAGE")]
        EmailCreatedELedgerStorage = 50,

        /// <summary>
        /// Mail on storage quota is reached.
        /// </summary>
        [EnumDescription("EMAILCOUNTERUSAGETRESHOLD1")]
        CrmEmailCounterUsageTreshold1 = 60,

        /// <summary>
        /// Mail storage quota is reached.
        /// </summary>
        [EnumDescription("EMAILCOUNTERUSAGETRESHOLD2")]
        CrmEmailCounterUsageTreshold2 = 70,

        /// <summary>
        /// Mail on storage quota is reached.
        /// </summary>
        [EnumDescription("EMAILCOUNTERUSAGETRESHOLD3")]
        CrmEmailCounterUsageTreshold3 = 80,

        /// <summary>
        /// Mail on ledger quota is reached.
        /// </summary>
        [EnumDescription("EMAILELEDGERUSAGETRESHOLD1")]
        CrmEmailEledgerUsageTreshold1 = 61,


        /// <summary>
        /// Last successful start time for STS activities.
        /// </summary>
        [EnumDescription("STSOPERATIONS")]
        STSOperations = 90,

        /// <summary>
        /// Fatura yi zalmezo e gonderildiğine dair gonderilen fatura sonuc zarfı send notification için kullanılıyor
        /// </summary>
        [EnumDescription("PROCESSACCOUNT")]
        GIBProcessAccountNotify = 100,

        /// <summary>
        /// Mail on Smm is created.
        /// </summary>
        [EnumDescription("EMAILCREATEDSMM")]
        EmailCreatedSmm = 120,

        /// <summary>
        /// Mail on Smm is cancelled.
        /// </summary>
        [EnumDescription("EMAILCANCELLEDSMM")]
        EmailCancelledSmm = 130,

        /// <summary>
        /// Document updated on remote. If necessary elbelia.offices will send email to customer.
        /// </summary>
        [EnumDescription("ACCOUNTINGINVOICEUPDATE")]
        AccountingInvoiceUpdate = 140,

        /// <summary>
        /// Document created in Erp, upload on zalmezo crm. Document may be Estimation, Purchase Order, Execution Report, Invoice, Despatch.
        /// </summary>
        [EnumDescription("ACCOUNTINGERPPAYMENTUPLOAD")]
        AccountingErpPaymentUpload = 150,

        /// <summary>
        /// Mail on customer order. It is send after order created in Erp.
        /// </summary>
        [EnumDescription("CUSTOMERORDERSEND")]
        CustomerOrderSend = 160,

        /// <summary>
        /// Mail on order confirmation. It is send after order is confirmed in Erp.
        /// </summary>
        [EnumDescription("CUSTOMERORDERCONFIRM")]
        CustomerOrderConfirm = 170,

        /// <summary>
        /// Mail on order rejection, It is send after order is rejected in Erp. 
        /// </summary>
        [EnumDescription("CUSTOMERORDERREJECT")]
        CustomerOrderReject = 180,

        /// <summary>
        /// Uploads all company product list to crm.
        /// </summary>
        [EnumDescription("COMPANYPRODUCTUPDATE")]
        CompanyProductUpdate = 190,
        /// <summary>
        /// Numbered right after the customer order mails 160-180. Values in this enum are explicit
        /// and declared out of numeric order (24 comes before 22), so a new member must take an
        /// unused number rather than rely on its position.
        /// </summary>
        [EnumDescription("CUSTOMERORDERSENDTODEALER")]
        CustomerOrderSendToDealer = 200,
        //Mail Sender Action
        [EnumDescription("FORGOTPASSWORD")]
        ForgotPassword = 500,
        /// <summary>
        /// Mail sender action in the block started by ForgotPassword at 500.
        /// </summary>
        [EnumDescription("FORGOTUSER")]
        ForgotUser = 501,
        /// <summary>
        /// Mail sender action. As elsewhere in this block, the description key is the member name
        /// in upper case.
        /// </summary>
        [EnumDescription("NEWUSER")]
        NewUser = 502,

        /// <summary>
        /// Opening and closing a customer restriction are separate members (503 and 504), not one
        /// member with a state.
        /// </summary>
        [EnumDescription("CUSTOMERRESTRICTIONOPEN")]
        CustomerRestrictionOpen = 503,

        /// <summary>
        /// Counterpart of CustomerRestrictionOpen (503).
        /// </summary>
        [EnumDescription("CUSTOMERRESTRICTIONCLOSED")]
        CustomerRestrictionClosed = 504,

        /// <summary>
        /// Mail of  e-Despatch note.  
        /// </summary>
        [EnumDescription("EMAILCREATEDESPATCHNOTIFICATION")]
        EmailCreateDespatchNotification = 505,

        /// <summary>
        /// Kept apart from EmailCreatedSmm (120), which has the key EMAILCREATEDSMM. This member
        /// ends the consecutive 500-506 block, so 507 is the next free value there.
        /// </summary>
        [EnumDescription("EMAILCREATEDSMMNOTIFICATION")]
        EmailCreatedSmmNotification = 506,

        /// <summary>
        /// E-Invoice account report to GIB Last executed start time on invoice account report is updated with last time. If any error occurs last successful start time is used for tried time.
        /// </summary>
        [EnumDescription("GENERATEMMACCOUNTREPORT")]
        GenerateMMAccountReport = 600,

        /// <summary>
        /// E-Invoice account report an GIB Mails last invoice account report file to related email address.
        /// </summary>
        [EnumDescription("MAILMMACCOUNTREPORT")]
        MailMmeAccountReport = 610,

        /// <summary>
        /// E-Invoice account report an GIB Sms on created Commercial Mobile.
        /// </summary>
        [EnumDescription("SMSCREATEDMM")]
        SmsCreatedMm = 620,

        /// <summary>
        /// E-Invoice account report an GIB Mail on created Commercial Mobile.
        /// </summary>
        [EnumDescription("EMAILCREATEDMM")]
        EmailCreatedMm = 630,

        /// <summary>
        /// E-Invoice account report an GIB Mail on cancelled Commercial Mobile.
        /// </summary>
        [EnumDescription("EMAILCANCELLEDMM")]
        EmailCancelledMm = 640,

        /// <summary>
        /// E-Invoice account report an GIB Email on created Commercial Mobile for Seller.
        /// </summary>
        [EnumDescription("EMAILCREATEDMMNOTIFICATION")]
        EmailCreatedMmNotification = 650,

        /// <summary>
        /// E-Invoice account report an GIB Sms on cancelled Commercial Mobile.
        /// </summary>
        [EnumDescription("SMSCANCELLEDMM")]
        SmsCancelledMm = 660,

    }
}
