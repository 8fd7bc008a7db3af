/*
 * Document kinds, each labeled with an uppercase code through EnumDescription. The first four take
 * 1 to 4 by position. The rest have explicit values in steps of ten from 20 to 170, so 5 to 19 and
 * the numbers between the tens name nothing.
 */
namespace elbelia.common.Enums
{
    public enum DocumentType
    {
        [EnumDescription("EARCHIVEINVOICE")]
        EArchiveInvoice = 1,

        [EnumDescription("INVOICEACCOUNTREPORT")]
        InvoiceAccountReport,

        [EnumDescription("INVOICE")]
        Invoice,

        [EnumDescription("DESPATCH")]
        Despatch,

        [EnumDescription("COMPANYREGIBSTRATION")]
        CompanyGIBRegistration = 20,

        [EnumDescription("BAREPORT")]
        BAReport = 30,

        [EnumDescription("BSREPORT")]
        BSReport = 40,

        [EnumDescription("KDVREPORT")]
        KDVReport = 50,

        [EnumDescription("SALESREPORT")]
        SalesReport = 60,

        [EnumDescription("CASHFLOWREPORT")]
        CashFlowReport = 70,

        [EnumDescription("ELEDGERSTORAGE")]
        ELedgerStorage = 80,

        /// <summary>
        /// Labels do not always repeat the member name: CustomerCounterUsage carries
        /// CRMEMAILCOUNTERUSAGETRESHOLD, so any match on label text must use the label exactly.
        /// </summary>
        [EnumDescription("CRMEMAILCOUNTERUSAGETRESHOLD")]
        CustomerCounterUsage = 90,

        [EnumDescription("STSOPERATIONS")]
        STSOperations = 100,

        [EnumDescription("GIBPROCESSES")]
        GIBProcesses = 110,

        [EnumDescription("SMM")]
        SMM = 120,

        [EnumDescription("CUSTOMERORDERMAILS")]
        CustomerOrderMails = 130,

        [EnumDescription("CUSTOMEROTHERTASKS")]
        CustomerOtherTasks = 140,

        [EnumDescription("INFORMATIVE")]
        Informative = 150,

        [EnumDescription("STSVOUCHERLINE")]
        StsVouvherLine = 160,

        [EnumDescription("MM")]
        MM = 170
    }
}
