/*
 * Reads one page of rows from companylistview for a company list and turns each row into a
 * CompanyListEntity. GetCompanyList turns the caller's sort items and filter text, both written
 * with entity property names, into Dynamic LINQ strings over the view's columns using the two
 * private converters. It then counts the matches, orders and pages them, and passes the page to
 * DataToEntities, which the base class supplies and which uses the DataToEntity override here for
 * each row. The constructor keeps the given user id on the instance, but none of the query methods
 * here read it.
 */
using System.Collections.Generic;
using System.Linq;
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.Context;
using elbelia.data.entity;
using elbelia.data.entity.Company;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Company
{
    /// <summary>
    /// Ties the view row type companylistview to the entity type CompanyListEntity for the generic
    /// base repository, which supplies EFaturaContext and DataToEntities.
    /// </summary>
    public class CompanyListRepository : BaseRepositoryWithEntity<companylistview, CompanyListEntity>
    {

        /// <summary>
        /// Runs the base constructor first, then stores the id in the inherited UserId member.
        /// </summary>
        public CompanyListRepository(int userId)
            : base()
        {
            UserId = userId;
        }

        /// <summary>
        /// Returns one page of companies, and through totalCount gives the number of rows that
        /// match the filter before paging. startRowIndex is zero-based and maximumRows is the page
        /// size. A null sortExpressions throws at its Count check, and an empty one is filled in
        /// place with a default, so the caller's list changes.
        /// </summary>
        public List<CompanyListEntity> GetCompanyList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, out int totalCount)
        {



            var orderby = ConvertSortExpressions2OrderBy(sortExpressions);
            var where = ConvertFilterExpressions2Where(filterExpression);

            // Dynamic LINQ parses the where string here, so after conversion it must be a valid
            // expression over the view's columns.
            var queryResult = EFaturaContext.companylistview.AsQueryable().Where(where);



            // The count runs as its own query before paging, so the total covers every match and
            // not just the returned page.
            totalCount = queryResult.Count();
            // A start that lies past the last match falls back to the first page. For example,
            // with 25 matches a start of 25 gives 25 < 26 and resets to 0, while a start of 24
            // keeps its place and returns only the last row.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }
            // Ordering comes before Skip and Take so that pages follow a fixed order. The orderby
            // value is the comma-joined column list, such as name ASC,city DESC.
            var list = queryResult.OrderBy(orderby).Skip(startRowIndex).Take(maximumRows).ToList();

            // Mapping runs in memory on the list already loaded by ToList.
            return DataToEntities(list);

        }


        /// <summary>
        /// Maps each sort item, written as a property name plus ASC or DESC, to the matching view
        /// column with the same direction. Only the exact strings in the switch match, so an item
        /// with other spacing or casing is dropped. For example, City DESC and Foo ASC give city
        /// DESC.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var orderby = new List<string>();

            // An empty list gets CompanyName ASC added to the caller's own list, so the result
            // sorts by name ascending.
            if (sortExpressions.Count == 0)
                sortExpressions.Add("CompanyName ASC");
            foreach (var sortExp in sortExpressions)
            {
                switch (sortExp)
                {
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        orderby.Add(sortExp.Replace("CompanyName", "name"));
                        break;
                    case "TaxOffice ASC":
                    case "TaxOffice DESC":
                        orderby.Add(sortExp.Replace("TaxOffice", "vergi_dairesi"));
                        break;
                    case "TaxNumber ASC":
                    case "TaxNumber DESC":
                        orderby.Add(sortExp.Replace("TaxNumber", "vergi_no"));
                        break;
                    case "City ASC":
                    case "City DESC":
                        orderby.Add(sortExp.Replace("City", "city"));
                        break;
                    case "GIBSenderAlias ASC":
                    case "GIBSenderAlias DESC":
                        orderby.Add(sortExp.Replace("GIBSenderAlias", "gibaliasgb"));
                        break;
                    case "GIBReceiverAlias ASC":
                    case "GIBReceiverAlias DESC":
                        orderby.Add(sortExp.Replace("GIBReceiverAlias", "gibalias"));
                        break;
                    case "GibRegistrationDate ASC":
                    case "GibRegistrationDate DESC":
                        orderby.Add(sortExp.Replace("GibRegistrationDate", "registertime"));
                        break;
                    case "GIBSenderAliasDate ASC":
                    case "GIBSenderAliasDate DESC":
                        orderby.Add(sortExp.Replace("GIBSenderAliasDate", "gbaliastime"));
                        break;
                    case "GIBReceiverAliasDate ASC":
                    case "GIBReceiverAliasDate DESC":
                        orderby.Add(sortExp.Replace("GIBReceiverAliasDate", "pkaliastime"));
                        break;
                    case "GIBAccountTypeId ASC":
                    case "GIBAccountTypeId DESC":
                        orderby.Add(sortExp.Replace("GIBAccountTypeId", "gibaccounttype"));
                        break;
                    case "GIBStatusId ASC":
                    case "GIBStatusId DESC":
                        orderby.Add(sortExp.Replace("GIBStatusId", "gibstatus"));
                        break;

                    default:
                        break;
                }

            }


            // This is reached when no item was recognised, so the query always has an ordering for
            // Skip and Take.
            if (orderby.Count == 0)
                orderby.Add("name ASC");
            // Items keep the caller's order, so the first recognised item becomes the main sort
            // key.
            return string.Join(",", orderby.ToArray());
        }

        /// <summary>
        /// Rewrites a filter written with entity property names into one over the view's columns.
        /// It does this only by a chain of text replacements run in order over the whole string,
        /// without parsing the expression.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {

            // A null or empty filter falls back to active companies only.
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }
            // The order of the replacements matters. GIBSenderAliasDate and GIBReceiverAliasDate
            // are replaced before GIBSenderAlias and GIBReceiverAlias because the shorter names
            // are prefixes of the longer ones, and replacing them first would leave
            // gibaliasgbDate. The IsActive forms cover spaced, unspaced and capitalised boolean
            // literals and turn each into a numeric active_flag test, so the default filter
            // becomes active_flag = 1.
            return filterExpressions
                       .ReplaceWCI("CompanyName", "name")
                       .ReplaceWCI("TaxOffice", "vergi_dairesi")
                       .ReplaceWCI("TaxOffice", "vergi_dairesi")
                       .ReplaceWCI("TaxNumber", "vergi_no")
                       .ReplaceWCI("City", "city")
                       .ReplaceWCI("GIBSenderAliasDate", "gbaliastime")
                       .ReplaceWCI("GIBReceiverAliasDate", "pkaliastime")
                       .ReplaceWCI("GIBSenderAlias", "gibaliasgb")
                       .ReplaceWCI("GIBReceiverAlias", "gibalias")
                       .ReplaceWCI("GIBRegistrationDate", "registertime")
                       .ReplaceWCI("GIBAccountTypeId", "gibaccounttype")
                       .ReplaceWCI("GIBStatusId", "gibstatus")
                       .ReplaceWCI("LastErrorMessage", "lasterrormsg")
                        .ReplaceWCI("IsActive = true", "active_flag = 1")
                        .ReplaceWCI("IsActive = false", "active_flag = 0")
                        .ReplaceWCI("IsActive=true", "active_flag = 1")
                        .ReplaceWCI("IsActive=false", "active_flag = 0")
                        .ReplaceWCI("IsActive = True", "active_flag = 1")
                        .ReplaceWCI("IsActive = False", "active_flag = 0")
                        .ReplaceWCI("IsActive=True", "active_flag = 1")
                        .ReplaceWCI("IsActive=False", "active_flag = 0")
                       .ReplaceWCI("Id", "dbid");
                       

        }


        /// <summary>
        /// Builds a new entity from one view row and copies each column into the matching property.
        /// </summary>
        protected override CompanyListEntity DataToEntity(companylistview dataClass)
        {

            var Company = new CompanyListEntity();
            Company.Id = dataClass.dbid;
            Company.CompanyName = dataClass.name;
            Company.TaxOffice = dataClass.vergi_dairesi;
            Company.TaxNumber = dataClass.vergi_no;
            Company.City = dataClass.city;
            // Only an active_flag of 1 counts as active, and any other value reads as inactive.
            Company.IsActive = dataClass.active_flag == 1;


            Company.GIBRegistrationDate = dataClass.registertime;
            Company.GIBAccountTypeId = dataClass.gibaccounttype;
            // The stored integer is cast to the enum and described with ToDescription. A C# enum
            // cast does not check range, so a value with no matching member still casts.
            Company.GIBAccountTypeDesc = ((GIBAccountType)dataClass.gibaccounttype).ToDescription();
            // An esigntype of 0 gives an empty description instead of going through
            // ESignatureType.
            Company.ESignatureTypeDesc = dataClass.esigntype == 0 ? "" : ((ESignatureType)dataClass.esigntype).ToDescription();
            Company.GIBStatusId = dataClass.gibstatus;
            Company.GIBStatusDesc = ((GIBAccountStatus)dataClass.gibstatus).ToDescription();
            Company.GIBSenderAlias = dataClass.gibaliasgb;
            Company.GIBReceiverAlias = dataClass.gibalias;
            Company.GIBAccountProcessDate = dataClass.gibprocessdate;
            Company.GIBAccountCancelDate = dataClass.gibcanceldate;
            Company.GIBSenderAliasDate = dataClass.gbaliastime;
            Company.GIBReceiverAliasDate = dataClass.pkaliastime;
            Company.LastErrorMessage = dataClass.lasterrormsg;
            // A null envelope id becomes 0 when the row has no such envelope. UUIDs, statuses and
            // status descriptions are copied unchanged.
            Company.ProcessAccountEnvelopeId = dataClass.penvelope_id ?? 0;
            Company.ProcessAccountEnvelopeUUID = dataClass.penvelopeuuid;
            Company.ProcessAccountEnvelopeStatus = dataClass.penvstatus;
            Company.ProcessAccountEnvelopeStatusDesc = dataClass.penvstatus_desc;
            Company.ProcessAccountSystemEnvelopeId = dataClass.sepenvelope_id ?? 0;
            Company.ProcessAccountSystemEnvelopeUUID = dataClass.sepenvelopeuuid;
            Company.ProcessAccountSystemEnvelopeStatus = dataClass.sepenvstatus;
            Company.ProcessAccountSystemEnvelopeStatusDesc = dataClass.sepenvstatus_desc;
            Company.CancelAccountEnvelopeId = dataClass.cenvelope_id ?? 0;
            Company.CancelAccountEnvelopeUUID = dataClass.cenvelopeuuid;
            Company.CancelAccountEnvelopeStatus = dataClass.cenvstatus;
            Company.CancelAccountEnvelopeStatusDesc = dataClass.cenvstatus_desc;
            Company.CancelAccountSystemEnvelopeId = dataClass.secenvelope_id ?? 0;
            Company.CancelAccountSystemEnvelopeStatus = dataClass.secenvstatus;
            Company.CancelAccountSystemEnvelopeStatusDesc = dataClass.secenvstatus_desc;

            // The archive block follows the same pattern as the account block. Its status is cast
            // to GIBArchiveStatus for the description, its dates and last error are copied, and
            // its envelope ids default to 0.
            Company.ArchiveStatusId = dataClass.archivestatus;
            Company.ArchiveStatusDesc = ((GIBArchiveStatus)dataClass.archivestatus).ToDescription();           
            Company.ArchiveProcessDate = dataClass.archivegibprocessdate;
            Company.ArchiveCancelDate = dataClass.archivegibcanceldate;            
            Company.ArchiveLastErrorMessage = dataClass.archivelasterrormsg;
            Company.ArchiveProcessAccountEnvelopeId = dataClass.apenvelope_id ?? 0;
            Company.ArchiveProcessAccountEnvelopeUUID = dataClass.apenvelopeuuid;
            Company.ArchiveProcessAccountEnvelopeStatus = dataClass.apenvstatus;
            Company.ArchiveProcessAccountEnvelopeStatusDesc = dataClass.apenvstatus_desc;
            Company.ArchiveProcessAccountSystemEnvelopeId = dataClass.seapenvelope_id ?? 0;
            Company.ArchiveProcessAccountSystemEnvelopeUUID = dataClass.seapenvelopeuuid;
            Company.ArchiveProcessAccountSystemEnvelopeStatus = dataClass.seapenvstatus;
            Company.ArchiveProcessAccountSystemEnvelopeStatusDesc = dataClass.seapenvstatus_desc;
            Company.ArchiveCancelAccountEnvelopeId = dataClass.acenvelope_id ?? 0;
            Company.ArchiveCancelAccountEnvelopeUUID = dataClass.acenvelopeuuid;
            Company.ArchiveCancelAccountEnvelopeStatus = dataClass.acenvstatus;
            Company.ArchiveCancelAccountEnvelopeStatusDesc = dataClass.acenvstatus_desc;
            Company.ArchiveCancelAccountSystemEnvelopeId = dataClass.seacenvelope_id ?? 0;
            Company.ArchiveCancelAccountSystemEnvelopeUUID = dataClass.seacenvelopeuuid;
            Company.ArchiveCancelAccountSystemEnvelopeStatus = dataClass.seacenvstatus;
            Company.ArchiveCancelAccountSystemEnvelopeStatusDesc = dataClass.seacenvstatus_desc;

            // -- eArchive
            Company.EArchiveStatusId = dataClass.earchivestatus;
            // The e-archive status uses its own enum, GIBEArchiveStatus, so a given number can be
            // described differently here than in the archive and account blocks.
            Company.EArchiveStatusDesc = ((GIBEArchiveStatus)dataClass.earchivestatus).ToDescription();           
            Company.EArchiveProcessDate = dataClass.earchivegibprocessdate;
            Company.EArchiveCancelDate = dataClass.earchivegibcanceldate;            
            Company.EArchiveLastErrorMessage = dataClass.earchivelasterrormsg;

            // As in the blocks above, a null envelope id from the e-archive process and cancel
            // columns becomes 0.
            Company.EArchiveProcessAccountEnvelopeId = dataClass.eapenvelope_id ?? 0;
            Company.EArchiveProcessAccountEnvelopeUUID = dataClass.eapenvelopeuuid;
            Company.EArchiveProcessAccountEnvelopeStatus = dataClass.eapenvstatus;
            Company.EArchiveProcessAccountEnvelopeStatusDesc = dataClass.eapenvstatus_desc;
            Company.EArchiveProcessAccountSystemEnvelopeId = dataClass.seeapenvelope_id ?? 0;
            Company.EArchiveProcessAccountSystemEnvelopeUUID = dataClass.seeapenvelopeuuid;
            Company.EArchiveProcessAccountSystemEnvelopeStatus = dataClass.seeapenvstatus;
            Company.EArchiveProcessAccountSystemEnvelopeStatusDesc = dataClass.seeapenvstatus_desc;
            Company.EArchiveCancelAccountEnvelopeId = dataClass.eacenvelope_id ?? 0;
            Company.EArchiveCancelAccountEnvelopeUUID = dataClass.eacenvelopeuuid;
            Company.EArchiveCancelAccountEnvelopeStatus = dataClass.eacenvstatus;
            Company.EArchiveCancelAccountEnvelopeStatusDesc = dataClass.eacenvstatus_desc;
            Company.EArchiveCancelAccountSystemEnvelopeId = dataClass.seeacenvelope_id ?? 0;
            Company.EArchiveCancelAccountSystemEnvelopeUUID = dataClass.seeacenvelopeuuid;
            Company.EArchiveCancelAccountSystemEnvelopeStatus = dataClass.seeacenvstatus;
            Company.EArchiveCancelAccountSystemEnvelopeStatusDesc = dataClass.seeacenvstatus_desc;


            return Company;
        }



    }
}
