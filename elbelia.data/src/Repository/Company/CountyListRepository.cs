/*
 * Serves pages of county rows, each carrying its city's name and code, and single rows looked up
 * by county code or id, as CountyListEntity objects. GetCountyList converts the UI's sort keys and
 * filter text into Dynamic LINQ over the countycode columns and counts what the filter keeps. It
 * then sorts, pages and maps that page through the inherited DataToEntities and the DataToEntity
 * override. Nothing is written here; the constructor only stores the caller's id in the base
 * UserId.
 */
using System.Collections.Generic;
using System.Linq;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Company
{
    public class CountyListRepository : BaseRepositoryWithEntity<countycode, CountyListEntity>
    {
        #region Class Constructors
        public CountyListRepository(int userId)
        { this.UserId = userId; }
        #endregion

        #region Public Methods
        /// <summary>
        /// totalCount is set from the filtered count before Skip and Take, so it reports every
        /// match, not just the rows in the returned page.
        /// </summary>
        public List<CountyListEntity> GetCountyList(int startRowIndex
                                                             , int maximumRows
                                                             , List<string> sortExpressions
                                                             , string filterExpression
                                                             , ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            string where = ConvertFilterExpressions2Where(filterExpression);
            var query = EFaturaContext.countycode.AsQueryable().Where(where);
            totalCount = query.Count();
            // Restarts at the first page when the requested start lies beyond the matches. With 10
            // rows, startRowIndex 10 gives 10 < 11, so paging begins at 0; startRowIndex 9 still
            // returns the final row.
            if (totalCount < startRowIndex + 1)
            { startRowIndex = 0; }//User are trying to refresh the results from the last page

            var columns = query.OrderBy(orderBy).Skip(startRowIndex).Take(maximumRows).ToList();
            return DataToEntities(columns);
        }

        public CountyListEntity GetEntity(string code)
        {
            // If several counties share a code, FirstOrDefault returns just one of them; no match
            // gives null.
            countycode countycode = EFaturaContext.countycode.Where(t => t.code == code).FirstOrDefault();
            if (countycode == null) return null;
            return DataToEntity(countycode);
        }

        public CountyListEntity GetEntity(int id)
        {
            countycode countycode = EFaturaContext.countycode.SingleOrDefault(t => t.dbid == id);
            if (countycode == null) return null;
            return DataToEntity(countycode);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Translates each exact UI key into its column, keeping the order and joining with commas:
        /// CityName DESC then CountyCode ASC becomes "cityname DESC,code ASC". Unknown or
        /// differently cased keys are skipped; if nothing is left, the sort falls back to "desc
        /// ASC", the county name.
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> sortList = new List<string>();
            // This adds the default to the caller's list object itself, and a null list throws.
            if (sortExpressions.Count == 0)
            { sortExpressions.Add("CountyName ASC"); }
            foreach (string expression in sortExpressions)
            {
                switch (expression)
                {
                    case "CountyName ASC":
                    case "CountyName DESC":
                        sortList.Add(expression.Replace("CountyName", "desc"));
                        break;
                    case "CountyCode ASC":
                    case "CountyCode DESC":
                        sortList.Add(expression.Replace("CountyCode", "code"));
                        break;
                    case "CityName ASC":
                    case "CityName DESC":
                        sortList.Add(expression.Replace("CityName", "cityname"));
                        break;
                    case "CityCode ASC":
                    case "CityCode DESC":
                        sortList.Add(expression.Replace("CityCode", "citycode"));
                        break;
                }
            }
            if (sortList.Count == 0)
            { sortList.Add("desc ASC"); }
            return string.Join(",", sortList.ToArray());
        }

        /// <summary>
        /// Null or empty input becomes the active-only filter. Property names are then renamed to
        /// columns, so CityCode = "X" becomes citycode = "X", and the spelled-out IsActive
        /// comparisons become active_flag = 1 or 0.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }
            string where = filterExpressions.ReplaceWCI("CountyName", "desc")
                                            .ReplaceWCI("CountyCode", "code")
                                            .ReplaceWCI("CityName", "cityname")
                                            .ReplaceWCI("CityCode", "citycode")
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

        protected override CountyListEntity DataToEntity(countycode dataClass)
        {
            CountyListEntity retVal = new CountyListEntity();

            retVal.Id = dataClass.dbid;
            retVal.CountyName = dataClass.desc;
            retVal.CountyCode = dataClass.code;
            retVal.CityName = dataClass.cityname;
            retVal.CityCode = dataClass.citycode;
            // Only active_flag 1 maps to true; every other stored value reads as inactive.
            retVal.IsActive = dataClass.active_flag == 1;

            return retVal;
        }
        #endregion
    }
}
