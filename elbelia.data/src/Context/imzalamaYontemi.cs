/*
 * Entity class with an id, a name and an integer active field, and no audit columns.
 */
namespace elbelia.data.Context
{
    public partial class imzalamaYontemi
    {
        public int dbid { get; set; }
        public string name { get; set; }
        public int active { get; set; }
    }
}
