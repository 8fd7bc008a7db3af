namespace elbelia.data.entity.User
{
    /// <summary>
    /// Flat list row for a user group.
    /// </summary>
    public class UserGroupListEntity : BaseEntity
    {
        public string UserGroupName { get; set; }
        public bool IsActive { get; set; }
    }
}
