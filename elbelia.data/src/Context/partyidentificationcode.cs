/*
 * Code list entry: a code, its description and an active marker, all text.
 */
namespace elbelia.data.Context
{
    public class partyidentificationcode
    {
        public string code { get; set; }
        public string desc { get; set; }
        public string active { get; set; }
    }
}
