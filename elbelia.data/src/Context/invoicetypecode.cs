/*
 * Lookup entity with string code, desc and active fields and no id or audit columns.
 */
namespace elbelia.data.Context
{
    public partial class invoicetypecode
    {
        public string code { get; set; }
        public string desc { get; set; }
        public string active { get; set; }
    }
}
