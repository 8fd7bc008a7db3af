/*
 * Maps an integer code to a text description, with its own dbid.
 */
namespace elbelia.data.Context
{
    public class userstatuscodes
    {
        public int dbid { get; set; }
        public int code { get; set; }
        public string desc { get; set; }
    }
}
