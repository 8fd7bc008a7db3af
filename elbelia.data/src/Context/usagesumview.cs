/*
 * Per-company count row for one invoice_year and invoice_month, labelled by company description
 * and tax number.
 */
namespace elbelia.data.Context
{
    public class usagesumview
    {
        public int id { get; set; }
        public string company_desc { get; set; }
        public string company_taxnumber { get; set; }
        public int invoice_year { get; set; }
        public int invoice_month { get; set; }
        public int invoice_count { get; set; }
    }
}
