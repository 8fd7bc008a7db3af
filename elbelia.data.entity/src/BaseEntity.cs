/*
 * Root entity type that gives every derived entity an integer Id.
 */
namespace elbelia.data.entity
{
    public class BaseEntity:IEntity
    {
        public int Id { get; set; }
    }
}
