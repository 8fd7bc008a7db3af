/*
 * Serves one page of supplier rows from the supplierlistview view at a time. GetSupplierList turns
 * the caller's sort list and filter text into dynamic LINQ strings over the view's column names.
 * It counts the filtered rows, then orders, skips and takes one page, and converts that page to
 * SupplierListEntity objects through DataToEntities. The count and the page are two separate
 * queries with the same filter, both on the context created by CoreRepository, and the total goes
 * back through the ref parameter.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic.Core;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity;
using elbelia.data.entity.Company;

namespace elbelia.data.Repository.Company
{
    public class SupplierListRepository : BaseRepositoryWithEntity<supplierlistview, SupplierListEntity>
    {
        /// <summary>
        /// Sets UserId after the parameterless CoreRepository constructor, reached through the base
        /// chain, has already created the context.
        /// </summary>
        public SupplierListRepository(int userId)
        {
            UserId = userId;
        }

        public List<SupplierListEntity> GetSupplierList(int startRowIndex, int maximumRows,
            List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderByString = ConvertSortExpressions2OrderBy(sortExpressions);
            var whereString = ConvertFilterExpressions2Where(filterExpression);
            var supplierListView = EFaturaContext.supplierlistview
                .Where(whereString)
                .AsQueryable();

            totalCount = supplierListView.Count();

            // A start index past the last match falls back to the first page instead of returning
            // an empty list. With 25 matches and startRowIndex 30, 25 < 31 holds, so paging
            // restarts at 0; with startRowIndex 24 the test fails and the last row is returned.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }

            // LINQ to Entities accepts Skip only on ordered input. The sort conversion always
            // yields at least one key, so this order string is never empty.
            var customers = supplierListView.OrderBy(orderByString)
                .Skip(startRowIndex)
                .Take(maximumRows)
                .ToList();
            return DataToEntities(customers);
        }

        /// <summary>
        /// Maps each exact "Property ASC" or "Property DESC" string to its view column with the
        /// same direction and joins the results with commas. For example ["TaxNumber DESC", "City
        /// ASC"] gives "vergi_no DESC,city ASC". A null list throws at the Count check.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var orderByExpressions = new List<string>();
            // An empty list is filled in place, so after the call the caller's own list holds
            // "SupplierName ASC".
            if (sortExpressions.Count == 0)
                sortExpressions.Add("SupplierName ASC");

            foreach (var sortExpression in sortExpressions)
            {
                switch (sortExpression)
                {
                    case "SupplierName ASC":
                    case "SupplierName DESC":
                        orderByExpressions.Add(sortExpression.Replace("SupplierName", "name"));
                        break;
                    case "TaxOffice ASC":
                    case "TaxOffice DESC":
                        orderByExpressions.Add(sortExpression.Replace("TaxOffice", "vergi_dairesi"));
                        break;
                    case "TaxNumber ASC":
                    case "TaxNumber DESC":
                        orderByExpressions.Add(sortExpression.Replace("TaxNumber", "vergi_no"));
                        break;
                    case "City ASC":
                    case "City DESC":
                        orderByExpressions.Add(sortExpression.Replace("City", "city"));
                        break;
                    case "SupplierSenderAlias ASC":
                    case "SupplierSenderAlias DESC":
                        orderByExpressions.Add(sortExpression.Replace("SupplierSenderAlias", "gibaliasgb"));
                        break;
                    case "SupplierReceiverAlias ASC":
                    case "SupplierReceiverAlias DESC":
                        orderByExpressions.Add(sortExpression.Replace("SupplierReceiverAlias", "gibalias"));
                        break;
                    case "GibRegistrationDate ASC":
                    case "GibRegistrationDate DESC":
                        orderByExpressions.Add(sortExpression.Replace("GibRegistrationDate", "registertime"));
                        break;
                    case "CompanyId ASC":
                    case "CompanyId DESC":
                        orderByExpressions.Add(sortExpression.Replace("CompanyId", "company_id"));
                        break;
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        orderByExpressions.Add(sortExpression.Replace("CompanyName", "company_name"));
                        break;
                    // Any other string, including other spacing or casing, is skipped and never
                    // reaches OrderBy.
                    default: continue;
                }
            }
            // Reached when every entry was skipped, for example ["Foo ASC"], so the query is still
            // ordered by name.
            if (orderByExpressions.Count == 0)
                orderByExpressions.Add("name ASC");
            return string.Join(",", orderByExpressions.ToArray());
        }

        /// <summary>
        /// Rewrites a filter written with entity property names into one over view columns by
        /// running ReplaceWCI substitutions in sequence, each on the previous result. Names that
        /// contain "Id", such as SupplierId and CompanyId, are handled before the bare "Id" step.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // No filter means active suppliers only; this default becomes "active_flag = 1" later
            // in the chain.
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            var whereString = filterExpressions
                .ReplaceWCI("SupplierId", "dbid")
                .ReplaceWCI("SupplierName", "name")
                .ReplaceWCI("TaxOffice", "vergi_dairesi")
                .ReplaceWCI("TaxOffice", "vergi_dairesi")
                .ReplaceWCI("TaxNumber", "vergi_no")
                .ReplaceWCI("City", "city")
                .ReplaceWCI("GibSenderAlias", "gbalias")
                .ReplaceWCI("GibReceiverAlias", "pkalias")
                .ReplaceWCI("GibRegistrationDate", "registertime")
                .ReplaceWCI("GibType", "type")
                .ReplaceWCI("CompanyId", "company_id")
                .ReplaceWCI("CompanyName", "company_name")
                .ReplaceWCI("Id", "dbid")
                .ReplaceWCI("IsActive = true", "active_flag = 1")
                .ReplaceWCI("IsActive = false", "active_flag = 0")
                .ReplaceWCI("IsActive=true", "active_flag = 1")
                .ReplaceWCI("IsActive=false", "active_flag = 0")
                .ReplaceWCI("IsActive = True", "active_flag = 1")
                .ReplaceWCI("IsActive = False", "active_flag = 0")
                .ReplaceWCI("IsActive=True", "active_flag = 1")
                .ReplaceWCI("IsActive=False", "active_flag = 0");

            return whereString;
        }

        /// <summary>
        /// Copies one view row into a new entity. Only active_flag 1 counts as active, and a null
        /// company_id becomes 0. The method never returns null, so DataToEntities keeps every row
        /// of the page.
        /// </summary>
        protected override SupplierListEntity DataToEntity(supplierlistview dataClass)
        {
            var dataTarget = new SupplierListEntity
            {
                Id = dataClass.dbid,
                SupplierName = dataClass.name,
                TaxOffice = dataClass.vergi_dairesi,
                TaxNumber = dataClass.vergi_no,
                City = dataClass.city,
                IsActive = dataClass.active_flag == 1,
                GibSenderAlias = dataClass.gbalias,
                GibReceiverAlias = dataClass.pkalias,
                SupplierSenderAlias = dataClass.gibaliasgb,
                SupplierReceiverAlias = dataClass.gibalias,
                GibRegistrationDate = dataClass.registertime,
                GibType = dataClass.type,
                CompanyId = dataClass.company_id ?? 0,
                CompanyName = dataClass.company_name,
                CompanyDistinctCount = dataClass.company_distinctcount
            };
            return dataTarget;
        }
    }
}
