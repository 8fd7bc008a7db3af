/*
 * Serves pages of rows from the gibuserslistview view, and single users looked up by identifier,
 * as GibUserListEntity objects holding identifier, title, type and register time. GetGibUserList
 * converts sort keys and filter text into Dynamic LINQ over the view's columns and counts the
 * filtered rows. It then sorts, pages and maps them through the inherited DataToEntities and the
 * DataToEntity override. Nothing here writes to the context.
 */
using System.Collections.Generic;
using System.Linq;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Company
{
    public class GibUserListRepository : BaseRepositoryWithEntity<gibuserslistview, GibUserListEntity>
    {
        #region Class Constructors
        public GibUserListRepository(int userId)
        { UserId = userId; }
        #endregion

        #region Public Methods
        /// <summary>
        /// totalCount reports all rows the filter keeps; the returned list is only the page
        /// starting at startRowIndex.
        /// </summary>
        public List<GibUserListEntity> GetGibUserList(int startRowIndex
                                                             , int maximumRows
                                                             , List<string> sortExpressions
                                                             , string filterExpression
                                                             , ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            string where = ConvertFilterExpressions2Where(filterExpression);

            var query = EFaturaContext.gibuserslistview.AsQueryable().Where(where);
            totalCount = query.Count();
            // A start row beyond the last match resets to 0. With 40 matches and startRowIndex 45,
            // 40 < 46 holds, so the first page comes back.
            if (totalCount < startRowIndex + 1)
            { startRowIndex = 0; }//User are trying to refresh the results from the last page

            var gibUsersList = query.OrderBy(orderBy)
                                    .Skip(startRowIndex)
                                    .Take(maximumRows)
                                    .ToList();

            return DataToEntities(gibUsersList);
        }

        public GibUserListEntity GetGibUser(string identifier)
        {
            // FirstOrDefault picks one row if the view repeats an identifier; a missing identifier
            // returns null.
            gibuserslistview gibUser = EFaturaContext.gibuserslistview.Where(t => t.identifier == identifier)
                                           .FirstOrDefault();
            if (gibUser == null) return null;
            return DataToEntity(gibUser);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Exact keys are renamed to columns and joined in order, so GibType DESC then
        /// GibRegisterTime ASC becomes "type DESC,registertime ASC". Keys with other names or
        /// casing are ignored, and a list where every key is ignored sorts by "identifier ASC".
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> sortList = new List<string>();
            // The default key is added to the list the caller passed in.
            if (sortExpressions.Count == 0)
            { sortExpressions.Add("GibIdentifier ASC"); }
            foreach (string expression in sortExpressions)
            {
                switch (expression)
                {
                    case "GibIdentifier ASC":
                    case "GibIdentifier DESC":
                        sortList.Add(expression.Replace("GibIdentifier", "identifier"));
                        break;
                    case "GibTitle ASC":
                    case "GibTitle DESC":
                        sortList.Add(expression.Replace("GibTitle", "title"));
                        break;
                    case "GibType ASC":
                    case "GibType DESC":
                        sortList.Add(expression.Replace("GibType", "type"));
                        break;
                    case "GibRegisterTime ASC":
                    case "GibRegisterTime DESC":
                        sortList.Add(expression.Replace("GibRegisterTime", "registertime"));
                        break;
                }
            }
            if (sortList.Count == 0)
                sortList.Add("identifier ASC");
            return string.Join(",", sortList.ToArray());
        }

        /// <summary>
        /// Only null or empty text is replaced, with the always-true "1=1", which passes unchanged
        /// through the renames. Other text has its property names renamed to columns and its
        /// IsActive forms turned into active_flag = 1 or 0, so GibTitle = "X" reaches the view as
        /// title = "X".
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "1=1";
            }
            string where = filterExpressions.ReplaceWCI("GibIdentifier", "identifier")
                                            .ReplaceWCI("GibTitle", "title")
                                            .ReplaceWCI("GibType", "type")
                                            .ReplaceWCI("GibRegisterTime", "registertime")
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

        protected override GibUserListEntity DataToEntity(gibuserslistview dataClass)
        {
            // Only the four view columns are copied; no Id is set.
            return new GibUserListEntity()
                       {
                           GibIdentifier = dataClass.identifier,
                           GibTitle = dataClass.title,
                           GibType = dataClass.type,
                           GibRegisterTime = dataClass.registertime
        };
        }
        #endregion
    }
}
