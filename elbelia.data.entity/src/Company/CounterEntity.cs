/*
 * Carries a single int count, CounterLeft, which is zero when unset.
 */
namespace elbelia.data.entity.Company
{
    public class CounterEntity : BaseEntity
    {
        public int CounterLeft { get; set; }

    }
}
