/*
 * Serves pages of country rows, and single rows looked up by code or by id, as CountryListEntity
 * objects. GetCountryList turns the UI's sort keys and filter text into Dynamic LINQ over the
 * countrycode columns and counts the filtered rows. It then sorts and pages them and hands the
 * page to the inherited DataToEntities, with DataToEntity supplying the per-row mapping. The data
 * context and UserId come from the base repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Company
{
    public class CountryListRepository : BaseRepositoryWithEntity<countrycode, CountryListEntity>
    {
        #region Class Constructors
        public CountryListRepository(int userId)
        { this.UserId = userId; }
        #endregion

        #region Public Methods
        /// <summary>
        /// totalCount is the number of filtered rows before paging, so the caller can size its
        /// pager even though at most maximumRows rows come back.
        /// </summary>
        public List<CountryListEntity> GetCountryList(int startRowIndex
                                                             , int maximumRows
                                                             , List<string> sortExpressions
                                                             , string filterExpression
                                                             , ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            string where = ConvertFilterExpressions2Where(filterExpression);
            var query = EFaturaContext.countrycode.AsQueryable().Where(where);
            totalCount = query.Count();
            // A start row past the last match falls back to the first page. With 25 matches,
            // startRowIndex 30 gives 25 < 31, so the first maximumRows rows are returned;
            // startRowIndex 20 keeps rows 20 to 24.
            if (totalCount < startRowIndex + 1)
            { startRowIndex = 0; }//User are trying to refresh the results from the last page

            var columns = query.OrderBy(orderBy).Skip(startRowIndex).Take(maximumRows).ToList();
            return DataToEntities(columns);
        }

        public CountryListEntity GetEntity(string code)
        {
            countrycode countrycode = EFaturaContext.countrycode.Where(t => t.code == code).FirstOrDefault();
            if (countrycode == null) return null;
            return DataToEntity(countrycode);
        }

        public CountryListEntity GetEntity(int id)
        {
            // SingleOrDefault gives null for no match and throws if several rows share the dbid.
            countrycode countrycode = EFaturaContext.countrycode.SingleOrDefault(t => t.dbid == id);
            if (countrycode == null) return null;
            return DataToEntity(countrycode);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Maps each known UI key to its column in the given order and joins them with commas, so
        /// CountryName ASC then CountryCode DESC becomes "desc ASC,code DESC". Keys must match a
        /// case exactly and others are dropped; if none are left, the sort is "desc ASC".
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> sortList = new List<string>();
            // The default key is added to the caller's own list, which still holds it after the
            // call.
            if (sortExpressions.Count == 0)
            { sortExpressions.Add("CountryName ASC"); }
            foreach (string expression in sortExpressions)
            {
                switch (expression)
                {
                    case "CountryName ASC":
                    case "CountryName DESC":
                        sortList.Add(expression.Replace("CountryName", "desc"));
                        break;
                    case "CountryCode ASC":
                    case "CountryCode DESC":
                        sortList.Add(expression.Replace("CountryCode", "code"));
                        break;
                }
            }
            if (sortList.Count == 0)
            { sortList.Add("desc ASC"); }
            return string.Join(",", sortList.ToArray());
        }

        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // An empty filter becomes the active-only filter, so inactive countries appear only
            // when asked for. "IsActive = false" becomes "active_flag = 0", and CountryName = "X"
            // becomes desc = "X".
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }
            string where = filterExpressions.ReplaceWCI("CountryName", "desc")
                                                         .ReplaceWCI("CountryCode", "code")
                                                         .ReplaceWCI("IsActive = true", "active_flag = 1")
                                                         .ReplaceWCI("IsActive = false", "active_flag = 0")
                                                         .ReplaceWCI("IsActive=true", "active_flag = 1")
                                                         .ReplaceWCI("IsActive=false", "active_flag = 0")
                                                         .ReplaceWCI("IsActive = True", "active_flag = 1")
                                                         .ReplaceWCI("IsActive = False", "active_flag = 0")
                                                         .ReplaceWCI("IsActive=True", "active_flag = 1")
                                                         .ReplaceWCI("IsActive=False", "active_flag = 0");
            return where;
        }

        protected override CountryListEntity DataToEntity(countrycode dataClass)
        {
            CountryListEntity retVal = new CountryListEntity();

            retVal.Id = dataClass.dbid;
            retVal.CountryName = dataClass.desc;
            retVal.CountryCode = dataClass.code;
            // Only an active_flag of 1 counts as active; any other value maps to false.
            retVal.IsActive = dataClass.active_flag == 1;

            return retVal;
        }
        #endregion
    }
}
