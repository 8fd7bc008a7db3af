/*
 * Empty class that BaseEntity derives from; it declares no members.
 */
namespace elbelia.data.entity
{
    public class IEntity
    {
    }
}
