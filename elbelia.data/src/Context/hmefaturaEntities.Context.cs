/*
 * Entity Framework 6 database context that exposes each mapped table and view of the model as a
 * DbSet, and is the entry point for querying and saving. The constructor binds it to a connection
 * string by name. OnModelCreating refuses code-first model building, so the mapping must come from
 * the designer model metadata referenced by that connection string. The DbContext base fills in
 * each DbSet property when the context is constructed. The context tracks the entities it loads or
 * adds for its whole lifetime, so SaveChanges writes back changes made to any of them.
 */
namespace elbelia.data.Context
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class hmefaturaEntities : DbContext
    {
        /// <summary>
        /// The "name=" prefix makes Entity Framework look the value up only as a connection string
        /// entry in the application config. If hmefaturaEntities is missing there, construction
        /// fails instead of falling back to a database named by convention.
        /// </summary>
        public hmefaturaEntities()
            : base("name=hmefaturaEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this override only when it would build the model from code. With
        /// an entity connection string carrying the designer metadata, the model is loaded from
        /// that metadata instead.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from inferring a code-first model from these
            // classes, which would not match the designer mapping. Reaching this line usually
            // means the connection string lacks the entity metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet is queried with LINQ, which is translated to SQL against its mapped table or
        /// view. Adding or removing entities changes the database only when SaveChanges is called
        /// on this context.
        /// </summary>
        public DbSet<accountxmlsigned> accountxmlsigned { get; set; }
        public DbSet<appresp_serial> appresp_serial { get; set; }
        public DbSet<channel> channel { get; set; }
        public DbSet<channelcode> channelcode { get; set; }
        public DbSet<citycode> citycode { get; set; }
        public DbSet<company_companygroup> company_companygroup { get; set; }
        public DbSet<company_erpsystem> company_erpsystem { get; set; }
        public DbSet<company_group> company_group { get; set; }
        public DbSet<company_invoice_type> company_invoice_type { get; set; }
        public DbSet<company_payment> company_payment { get; set; }
        public DbSet<companyagency> companyagency { get; set; }
        public DbSet<companystatushist> companystatushist { get; set; }
        public DbSet<countrycode> countrycode { get; set; }
        public DbSet<countycode> countycode { get; set; }
        public DbSet<currencycode> currencycode { get; set; }
        public DbSet<effe_invoices_acts> effe_invoices_acts { get; set; }
        public DbSet<effeparameters> effeparameters { get; set; }
        public DbSet<enveloperesponse> enveloperesponse { get; set; }
        public DbSet<envelopesreceived> envelopesreceived { get; set; }
        public DbSet<envstatushist> envstatushist { get; set; }
        public DbSet<erp_system> erp_system { get; set; }
        public DbSet<exchange_info> exchange_info { get; set; }
        public DbSet<gib_invoice_type> gib_invoice_type { get; set; }
        public DbSet<gibefaturagbuser> gibefaturagbuser { get; set; }
        public DbSet<gibefaturauser> gibefaturauser { get; set; }
        public DbSet<gibstatuscodes> gibstatuscodes { get; set; }
        public DbSet<group_users> group_users { get; set; }
        public DbSet<imzalamaYontemi> imzalamaYontemi { get; set; }
        public DbSet<incoming_rules> incoming_rules { get; set; }
        public DbSet<incoming_rules_d> incoming_rules_d { get; set; }
        public DbSet<internalt1> internalt1 { get; set; }
        public DbSet<invexternalcontent> invexternalcontent { get; set; }
        public DbSet<invoice_general_info> invoice_general_info { get; set; }
        public DbSet<invoice_returns> invoice_returns { get; set; }
        public DbSet<invoice_senario> invoice_senario { get; set; }
        public DbSet<invoice_serial> invoice_serial { get; set; }
        public DbSet<invoice_subnote> invoice_subnote { get; set; }
        public DbSet<invoice_type> invoice_type { get; set; }
        public DbSet<invoicedquantitycode> invoicedquantitycode { get; set; }
        public DbSet<invoiceenvelope> invoiceenvelope { get; set; }
        public DbSet<invoicesread> invoicesread { get; set; }
        public DbSet<invoicetypecode> invoicetypecode { get; set; }
        public DbSet<invprocess> invprocess { get; set; }
        public DbSet<invprocessmessages> invprocessmessages { get; set; }
        public DbSet<invxmlapproved> invxmlapproved { get; set; }
        public DbSet<manuelinvoicecompvisibility> manuelinvoicecompvisibility { get; set; }
        public DbSet<money_type> money_type { get; set; }
        public DbSet<outgoing_rules> outgoing_rules { get; set; }
        public DbSet<outgoing_rules_d> outgoing_rules_d { get; set; }
        public DbSet<partyidentificationcode> partyidentificationcode { get; set; }
        public DbSet<paymentmeanscode> paymentmeanscode { get; set; }
        public DbSet<profileidcode> profileidcode { get; set; }
        public DbSet<responsecode> responsecode { get; set; }
        public DbSet<roles> roles { get; set; }
        public DbSet<roletypes> roletypes { get; set; }
        public DbSet<sender_scheduler> sender_scheduler { get; set; }
        public DbSet<supplier_group> supplier_group { get; set; }
        public DbSet<tax_rates> tax_rates { get; set; }
        public DbSet<taxtypecode> taxtypecode { get; set; }
        public DbSet<user_channel> user_channel { get; set; }
        public DbSet<usergrouprole> usergrouprole { get; set; }
        public DbSet<usergroups> usergroups { get; set; }
        public DbSet<users> users { get; set; }
        public DbSet<users_group> users_group { get; set; }
        public DbSet<userstatuscodes> userstatuscodes { get; set; }
        public DbSet<userusergroup> userusergroup { get; set; }
        /// <summary>
        /// The view-named sets below are queried the same way as tables. Whether SaveChanges can
        /// write to them depends on the mapping in the model, not on anything in this class.
        /// </summary>
        public DbSet<gibaliaslistview> gibaliaslistview { get; set; }
        public DbSet<gibuserslistview> gibuserslistview { get; set; }
        public DbSet<invoiceseriallistview> invoiceseriallistview { get; set; }
        public DbSet<supplierlistview> supplierlistview { get; set; }
        public DbSet<usergrouplistview> usergrouplistview { get; set; }
        public DbSet<statinvoices> statinvoices { get; set; }
        public DbSet<invoicesactionwaitingview> invoicesactionwaitingview { get; set; }
        public DbSet<invoicesmonthlysummaryview> invoicesmonthlysummaryview { get; set; }
        public DbSet<invoicesyearlysummaryview> invoicesyearlysummaryview { get; set; }
        public DbSet<alluserroles> alluserroles { get; set; }
        public DbSet<rolesforpages> rolesforpages { get; set; }
        public DbSet<userssuppliers> userssuppliers { get; set; }
        public DbSet<usergroupsupplier> usergroupsupplier { get; set; }
        public DbSet<allusersuppliers> allusersuppliers { get; set; }
        public DbSet<userlistview> userlistview { get; set; }
        public DbSet<allusersupplierroles> allusersupplierroles { get; set; }
        public DbSet<usersroles> usersroles { get; set; }
        public DbSet<dealers> dealers { get; set; }
        public DbSet<dealerusers> dealerusers { get; set; }
        public DbSet<distributors> distributors { get; set; }
        public DbSet<distributorusers> distributorusers { get; set; }
        public DbSet<rolelistview> rolelistview { get; set; }
        public DbSet<usercompanylistview> usercompanylistview { get; set; }
        public DbSet<suppliers> suppliers { get; set; }
        public DbSet<companylistview> companylistview { get; set; }
        public DbSet<companylistforsupplierview> companylistforsupplierview { get; set; }
        public DbSet<companyenvelope> companyenvelope { get; set; }
        public DbSet<certificates> certificates { get; set; }
        public DbSet<allrolesforpages> allrolesforpages { get; set; }
        /// <summary>
        /// envelope and envelopesreceived are separate sets with different classes, so finding an
        /// envelopeuuid in either one means querying both.
        /// </summary>
        public DbSet<envelope> envelope { get; set; }
        public DbSet<allenvelopesview> allenvelopesview { get; set; }
        public DbSet<invoicesmarked> invoicesmarked { get; set; }
        public DbSet<businesstrxid> businesstrxid { get; set; }
        public DbSet<compxmlsigned> compxmlsigned { get; set; }
        public DbSet<invxmlsigned> invxmlsigned { get; set; }
        /// <summary>
        /// company is declared after invoice_serial, which navigates to it. Declaration order here
        /// has no effect on the mapping or on the order in which SaveChanges writes rows.
        /// </summary>
        public DbSet<company> company { get; set; }
        public DbSet<usagesumview> usagesumview { get; set; }
        public DbSet<earchivereport> earchivereport { get; set; }
        public DbSet<effe_invoices> effe_invoices { get; set; }
        public DbSet<earchiveinvoiceview> earchiveinvoiceview { get; set; }
        public DbSet<allinvoicesviewwithtax> allinvoicesviewwithtax { get; set; }
        public DbSet<allinvoicesview> allinvoicesview { get; set; }
    }
}
