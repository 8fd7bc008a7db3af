/*
 * Code list entry with a code, description, short description and active marker, all text.
 */
namespace elbelia.data.Context
{
    public class taxtypecode
    {
        public string code { get; set; }
        public string desc { get; set; }
        public string shortdesc { get; set; }
        public string active { get; set; }
    }
}
