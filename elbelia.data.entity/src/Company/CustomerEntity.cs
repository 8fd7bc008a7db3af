/*
 * Extends CompanyEntity with one user's login name and password and a contact name, email and
 * phone, all as settable strings.
 */
namespace elbelia.data.entity.Company
{
    public class CustomerEntity : CompanyEntity
    {
        //User
        public string UserLoginName { get; set; }
        public string UserPassword { get; set; }
        public string ContactName { get; set; }
        public string ContactEmail { get; set; }
        public string ContactPhone { get; set; }
    }
}
