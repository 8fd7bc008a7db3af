/*
 * Serves paged, sorted and filtered lists of certificate rows, plus single lookups by id, as
 * CertificateListEntity objects. GetCertificateList turns caller-facing property names into the
 * column names of Context.certificates. It builds a dynamic LINQ order-by string and a where
 * string, then counts the filtered rows before fetching one page. DataToEntity copies only the
 * identifying and validity fields, so pin and flag values never reach list callers.
 */
using elbelia.common;
using elbelia.data.entity.Company;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Company
{
    public class CertificateListRepository : BaseRepositoryWithEntity<Context.certificates, CertificateListEntity>
    {
        /// <summary>
        /// The user id is stored on the base repository.
        /// </summary>
        public CertificateListRepository(int userId)
        {
            this.UserId = userId;
        }

        /// <summary>
        /// totalCount is an out-style result holding the number of rows that match the filter
        /// before paging, so callers can size their pager from the same query.
        /// </summary>
        public List<CertificateListEntity> GetCertificateList(int startRowIndex, int maximumRows,
            List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            string where = ConvertFilterExpressions2Where(filterExpression);
            var data1 = EFaturaContext.certificates.AsQueryable().Where(where);
            // The count runs on the filtered query before ordering and paging, so it reflects
            // every matching row and not just the returned page.
            totalCount = data1.Count();
            // A start index past the last matching row falls back to the first page instead of
            // returning an empty list. For example, with 5 matches and startRowIndex 10, 5 < 11
            // holds, so rows 0 to 4 are returned.
            if (totalCount < startRowIndex + 1)
            {
                startRowIndex = 0;
            }


            List<Context.certificates> data = data1.OrderBy(orderBy).Skip(startRowIndex).Take(maximumRows).ToList();
            return DataToEntities(data);
        }

        /// <summary>
        /// Returns null when no row has this dbid. SingleOrDefault throws if more than one row
        /// matches.
        /// </summary>
        public CertificateListEntity GetEntity(int id)
        {
            Context.certificates data = EFaturaContext.certificates.SingleOrDefault(t => t.dbid == id);
            if (data == null) return null;
            return DataToEntity(data);
        }

        /// <summary>
        /// Builds a comma-separated dynamic LINQ order-by clause from entries such as "Serial
        /// DESC". Only exact property-plus-direction strings from the switch are kept, and the rest
        /// are silently dropped. For example, ["Serial DESC", "Foo ASC"] gives "serial DESC".
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> l1 = new List<string>();
            // An empty input list is filled in place with the default order, so the caller's list
            // object is changed too.
            if (sortExpressions.Count == 0)
            {
                sortExpressions.Add("OwnerName ASC");
                sortExpressions.Add("ValidationStartDate ASC");
            }


            foreach (var item in sortExpressions)
            {
                switch (item)
                {
                    case "CertificateKey ASC":
                    case "CertificateKey DESC":
                        l1.Add(item.Replace("CertificateKey", "certkey"));
                        break;

                    case "Serial ASC":
                    case "Serial DESC":
                        l1.Add(item.Replace("Serial", "serial"));
                        break;

                    case "OwnerName ASC":
                    case "OwnerName DESC":
                        l1.Add(item.Replace("OwnerName", "ownername"));
                        break;

                    case "TaxNumber ASC":
                    case "TaxNumber DESC":
                        l1.Add(item.Replace("TaxNumber", "taxnumber"));
                        break;

                    case "ValidationStartDate ASC":
                    case "ValidationStartDate DESC":
                        l1.Add(item.Replace("ValidationStartDate", "validstart_date"));
                        break;

                    case "ValidationEndDate ASC":
                    case "ValidationEndDate DESC":
                        l1.Add(item.Replace("ValidationEndDate", "validend_date"));
                        break;

                    case "Pin ASC":
                    case "Pin DESC":
                        l1.Add(item.Replace("Pin", "pin"));
                        break;

                    case "IsPinAsked ASC":
                    case "IsPinAsked DESC":
                        l1.Add(item.Replace("IsPinAsked", "pinask_flag"));
                        break;

                    case "IsPinMasked ASC":
                    case "IsPinMasked DESC":
                        l1.Add(item.Replace("IsPinMasked", "pinmask_flag"));
                        break;

                    case "IsActive ASC":
                    case "IsActive DESC":
                        l1.Add(item.Replace("IsActive", "active_flag"));
                        break;

                    default:
                        break;
                }
            }
            // Reached when every entry was unrecognised, so the query still has a stable
            // owner-then-start-date order.
            if (l1.Count == 0)
            {
                l1.Add("ownername ASC");
                l1.Add("validstart_date ASC");
            }
            return string.Join(",", l1.ToArray());
        }

        /// <summary>
        /// Rewrites a filter written with entity property names into one that uses table column
        /// names, by running a fixed chain of ReplaceWCI calls in order. Boolean properties become
        /// integer flag comparisons, because the columns store 1 or 0.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // A missing filter defaults to active rows only. The replacements below turn "IsActive
            // = true" into "active_flag = 1".
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            string area2 = filterExpressions.ReplaceWCI("CertificateKey", "certkey");
            area2 = area2.ReplaceWCI("Serial", "serial");
            area2 = area2.ReplaceWCI("OwnerName", "ownername");
            area2 = area2.ReplaceWCI("TaxNumber", "taxnumber");
            area2 = area2.ReplaceWCI("ValidationStartDate", "validstart_date");
            area2 = area2.ReplaceWCI("ValidationEndDate", "validend_date");
            area2 = area2.ReplaceWCI("Pin", "pin");

            // Each boolean filter is matched in both spaced and unspaced forms and in both
            // capitalisations of true and false. Each of the eight combinations maps to the same
            // "= 1" or "= 0" comparison.
            area2 = area2.ReplaceWCI("IsPinAsked = true", "pinask_flag = 1");
            area2 = area2.ReplaceWCI("IsPinAsked = false", "pinask_flag = 0");
            area2 = area2.ReplaceWCI("IsPinAsked=true", "pinask_flag = 1");
            area2 = area2.ReplaceWCI("IsPinAsked=false", "pinask_flag = 0");
            area2 = area2.ReplaceWCI("IsPinAsked = True", "pinask_flag = 1");
            area2 = area2.ReplaceWCI("IsPinAsked = False", "pinask_flag = 0");
            area2 = area2.ReplaceWCI("IsPinAsked=True", "pinask_flag = 1");
            area2 = area2.ReplaceWCI("IsPinAsked=False", "pinask_flag = 0");

            area2 = area2.ReplaceWCI("IsPinMasked = true", "pinmask_flag = 1");
            area2 = area2.ReplaceWCI("IsPinMasked = false", "pinmask_flag = 0");
            area2 = area2.ReplaceWCI("IsPinMasked=true", "pinmask_flag = 1");
            area2 = area2.ReplaceWCI("IsPinMasked=false", "pinmask_flag = 0");
            area2 = area2.ReplaceWCI("IsPinMasked = True", "pinmask_flag = 1");
            area2 = area2.ReplaceWCI("IsPinMasked = False", "pinmask_flag = 0");
            area2 = area2.ReplaceWCI("IsPinMasked=True", "pinmask_flag = 1");
            area2 = area2.ReplaceWCI("IsPinMasked=False", "pinmask_flag = 0");

            area2 = area2.ReplaceWCI("IsActive = true", "active_flag = 1");
            area2 = area2.ReplaceWCI("IsActive = false", "active_flag = 0");
            area2 = area2.ReplaceWCI("IsActive=true", "active_flag = 1");
            area2 = area2.ReplaceWCI("IsActive=false", "active_flag = 0");
            area2 = area2.ReplaceWCI("IsActive = True", "active_flag = 1");
            area2 = area2.ReplaceWCI("IsActive = False", "active_flag = 0");
            area2 = area2.ReplaceWCI("IsActive=True", "active_flag = 1");
            area2 = area2.ReplaceWCI("IsActive=False", "active_flag = 0");
            // The Id replacement runs last, after every longer name has already been rewritten.
            area2 = area2.ReplaceWCI("Id", "dbid");

            return area2;
        }

        /// <summary>
        /// Copies id, key, serial, owner, tax number and validity dates. Pin and the three flags
        /// are left at their defaults on the list entity.
        /// </summary>
        protected override CertificateListEntity DataToEntity(Context.certificates dataClass)
        {
            CertificateListEntity entity = new CertificateListEntity();
            entity.Id = dataClass.dbid;
            entity.CertificateKey = dataClass.certkey;
            entity.Serial = dataClass.serial;
            entity.OwnerName = dataClass.ownername;
            entity.TaxNumber = dataClass.taxnumber;
            entity.ValidationStartDate = dataClass.validstart_date;
            entity.ValidationEndDate = dataClass.validend_date;
            return entity;
        }
    }
}
