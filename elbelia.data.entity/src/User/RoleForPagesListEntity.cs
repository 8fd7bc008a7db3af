/*
 * Row linking a role name to a relative page URI, with role type and active flag.
 */
namespace elbelia.data.entity.User
{
    public class RoleForPagesListEntity : BaseEntity
    {
        public string RoleName { get; set; }
        public string RelativePageUri { get; set; }

        public int RoleTypeId { get; set; }
        public string RoleTypeName { get; set; }

        public bool IsActive { get; set; }
    }
}
