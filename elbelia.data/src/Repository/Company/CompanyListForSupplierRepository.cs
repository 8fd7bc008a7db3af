/*
 * Serves the paged company list shown for suppliers, reading it from a view and mapping each row
 * into a CompanyListEntity. GetCompanyListForSupplier converts grid sort names and filter text
 * into Dynamic LINQ strings over the view's columns, applies the filter and records the total. It
 * then orders and pages the rows. DataToEntity copies each view row and adds readable descriptions
 * for the account type and status codes through their enums. The repository's UserId also takes
 * part in building the filter string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using elbelia.data.entity.Company;
using elbelia.common;
using elbelia.common.Enums;
using elbelia.data.Context;

namespace elbelia.data.Repository.Company
{
    public class CompanyListForSupplierRepository : BaseRepositoryWithEntity<companylistforsupplierview, CompanyListEntity>
    {
        public CompanyListForSupplierRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// totalCount receives the filtered row count before Skip and Take are applied, so the
        /// caller learns the size of the full result and not just of the page.
        /// </summary>
        public List<CompanyListEntity> GetCompanyListForSupplier(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var sortExp = ConvertSortExpressions2OrderBy(sortExpressions);
            var filterExp = ConvertFilterExpressions2Where(filterExpression);

            var data = EFaturaContext.companylistforsupplierview.AsQueryable().Where(filterExp);
            totalCount = data.Count();

            // A start index beyond the last match resets to 0. With 10 matches and startRowIndex
            // 20, 10 < 21 holds, so the first page is returned instead of nothing.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }

            var dataList = data
                .OrderBy(sortExp)
                .Skip(startRowIndex)
                .Take(maximumRows)
                .ToList();

            return DataToEntities(dataList);
        }

        /// <summary>
        /// Each recognised grid column with ASC or DESC becomes the matching view column, in the
        /// order given, and unknown entries are skipped. For example, ["TaxNumber ASC", "City
        /// DESC"] becomes "vergi_no ASC,city DESC". An empty list has "CompanyName ASC" added to
        /// the caller's list, and if no entry is recognised the result is "name ASC".
        /// </summary>
        private string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var temp = new List<string>();
            if (sortExpressions.Count == 0) sortExpressions.Add("CompanyName ASC");

            foreach (string s in sortExpressions)
            {
                switch (s)
                {
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        temp.Add(s.Replace("CompanyName", "name"));
                        break;
                    case "TaxOffice ASC":
                    case "TaxOffice DESC":
                        temp.Add(s.Replace("TaxOffice", "vergi_dairesi"));
                        break;
                    case "TaxNumber ASC":
                    case "TaxNumber DESC":
                        temp.Add(s.Replace("TaxNumber", "vergi_no"));
                        break;
                    case "City ASC":
                    case "City DESC":
                        // Only the first letter changes here, because the view column is the
                        // lower-case city.
                        temp.Add(s.Replace("City", "city"));
                        break;
                    case "CompanySenderAlias ASC":
                    case "CompanySenderAlias DESC":
                        temp.Add(s.Replace("CompanySenderAlias", "gibaliasgb"));
                        break;
                    case "CompanyReceiverAlias ASC":
                    case "CompanyReceiverAlias DESC":
                        temp.Add(s.Replace("CompanyReceiverAlias", "gibalias"));
                        break;
                    case "GibRegistrationDate ASC":
                    case "GibRegistrationDate DESC":
                        temp.Add(s.Replace("GibRegistrationDate", "registertime"));
                        break;
                    default: continue;
                }
            }

            if (temp.Count == 0)
                temp.Add("name ASC");
            return string.Join(",", temp.ToArray());
        }

        private string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // An empty filter defaults to active companies only.
            if (String.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }
            if (UserId > 0)
            {
                filterExpressions += String.Format("{0} {1}", (String.IsNullOrEmpty(filterExpressions) ? "" : " && "), "");
            }

            // Grid names in the filter are rewritten to view columns. Here the alias names map to
            // gbalias and pkalias, whereas sorting on the alias columns uses gibaliasgb and
            // gibalias. Every spelling of the IsActive test becomes active_flag = 1 or active_flag
            // = 0.
            String result = filterExpressions
                .ReplaceWCI("CompanyName", "name")
                .ReplaceWCI("TaxOffice", "vergi_dairesi")
                .ReplaceWCI("TaxOffice", "vergi_dairesi")
                .ReplaceWCI("TaxNumber", "vergi_no")
                .ReplaceWCI("City", "city")
                .ReplaceWCI("GibSenderAlias", "gbalias")
                .ReplaceWCI("GibReceiverAlias", "pkalias")
                .ReplaceWCI("GibRegistrationDate", "registertime")
                .ReplaceWCI("GibType", "type")
                .ReplaceWCI("IsActive = true", "active_flag = 1")
                .ReplaceWCI("IsActive = false", "active_flag = 0")
                .ReplaceWCI("IsActive=true", "active_flag = 1")
                .ReplaceWCI("IsActive=false", "active_flag = 0")
                .ReplaceWCI("IsActive = True", "active_flag = 1")
                .ReplaceWCI("IsActive = False", "active_flag = 0")
                .ReplaceWCI("IsActive=True", "active_flag = 1")
                .ReplaceWCI("IsActive=False", "active_flag = 0");
            return result;
        }

        /// <summary>
        /// Account type and status are cast to GIBAccountType and GIBAccountStatus and turned into
        /// text with ToDescription, and their raw ids are kept alongside. An active_flag of 1 means
        /// active, and any other value means inactive.
        /// </summary>
        protected override CompanyListEntity DataToEntity(companylistforsupplierview dataClass)
        {
            CompanyListEntity newItem = new CompanyListEntity
            {
                Id = dataClass.dbid,
                CompanyName = dataClass.name,
                TaxOffice = dataClass.vergi_dairesi,
                TaxNumber = dataClass.vergi_no,
                City = dataClass.city,
                IsActive = dataClass.active_flag == 1 ? true : false,
                GIBSenderAlias = dataClass.gibaliasgb,
                GIBReceiverAlias = dataClass.gibalias,
                GIBRegistrationDate = dataClass.registertime,
                GIBSenderAliasDate = dataClass.gbaliastime,
                GIBReceiverAliasDate = dataClass.pkaliastime,
                GIBAccountTypeId = dataClass.gibaccounttype,
                GIBAccountTypeDesc = ((GIBAccountType)dataClass.gibaccounttype).ToDescription(),
                GIBStatusId = dataClass.gibstatus,
                GIBStatusDesc = ((GIBAccountStatus)dataClass.gibstatus).ToDescription(),
            };

            return newItem;
        }
    }
}
