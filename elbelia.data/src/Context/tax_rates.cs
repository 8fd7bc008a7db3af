/*
 * Tax code with a decimal rate and a decimal sequence; active_flag is text here, not an integer.
 */
namespace elbelia.data.Context
{
    public class tax_rates
    {
        public decimal seq { get; set; }
        public string tax_code { get; set; }
        public decimal tax_rate { get; set; }
        public string active_flag { get; set; }
    }
}
