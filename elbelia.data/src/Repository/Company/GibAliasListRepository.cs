/*
 * Serves pages of rows from the gibaliaslistview view as GibAliasListEntity objects, each with an
 * identifier, alias type, alias and alias time. GetGibAliasList turns the UI's sort keys and
 * filter text into Dynamic LINQ over the view's columns and counts the filtered rows. It then
 * pages the sorted query and maps it through the inherited DataToEntities. The class only reads,
 * and it offers no single-row lookup.
 */
using System.Collections.Generic;
using System.Linq;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using System.Linq.Dynamic.Core;

namespace elbelia.data.Repository.Company
{
    public class GibAliasListRepository : BaseRepositoryWithEntity<gibaliaslistview, GibAliasListEntity>
    {
        #region Class Constructors

        public GibAliasListRepository(int userId)
        { UserId = userId; }
        #endregion

        #region Public Methods
        /// <summary>
        /// totalCount gets the full filtered count, taken before paging; the list holds at most
        /// maximumRows entries.
        /// </summary>
        public List<GibAliasListEntity> GetGibAliasList(int startRowIndex
                                                             , int maximumRows
                                                             , List<string> sortExpressions
                                                             , string filterExpression
                                                             , ref int totalCount)
        {
            string orderBy = ConvertSortExpressions2OrderBy(sortExpressions);
            string where = ConvertFilterExpressions2Where(filterExpression);

            var query = EFaturaContext.gibaliaslistview.AsQueryable().Where(where);
            totalCount = query.Count();
            // When the start row is past the end, for example 8 matches and startRowIndex 8, 8 < 9
            // holds, so the first page is served instead of an empty one.
            if (totalCount < startRowIndex + 1)
            { startRowIndex = 0; }//User are trying to refresh the results from the last page

            var gibAliasList = query.OrderBy(orderBy)
                                    .Skip(startRowIndex)
                                    .Take(maximumRows)
                                    .ToList();

            return DataToEntities(gibAliasList);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The switch matches whole keys, so GibAlias ASC and GibAliasType ASC go to different
        /// columns even though one name starts with the other. Unmatched keys are dropped; if none
        /// match, the sort is "identifier ASC".
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            List<string> sortList = new List<string>();
            // The default key is written into the caller's own list.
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
                    case "GibAliasType ASC":
                    case "GibAliasType DESC":
                        sortList.Add(expression.Replace("GibAliasType", "aliastype"));
                        break;
                    case "GibAlias ASC":
                    case "GibAlias DESC":
                        sortList.Add(expression.Replace("GibAlias", "alias"));
                        break;
                    case "GibAliasTime ASC":
                    case "GibAliasTime DESC":
                        sortList.Add(expression.Replace("GibAliasTime", "aliastime"));
                        break;
                }
            }
            if (sortList.Count == 0)
                sortList.Add("identifier ASC");
            return string.Join(",", sortList.ToArray());
        }

        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // Null, empty or whitespace-only filters return the constant "true", which Dynamic
            // LINQ reads as no restriction, and skip the renaming. This view's filter has no
            // active-flag mapping.
            if (string.IsNullOrWhiteSpace(filterExpressions))
            { return "true"; }
            string where = filterExpressions.ReplaceWCI("GibIdentifier", "identifier")
                                            .ReplaceWCI("GibAliasType", "aliastype")
                                            .ReplaceWCI("GibAlias", "alias")
                                            .ReplaceWCI("GibAliasTime", "aliastime");
            return where;
        }

        protected override GibAliasListEntity DataToEntity(gibaliaslistview dataClass)
        {
            // No Id is copied; the entity carries only the four view columns.
            return new GibAliasListEntity()
                       {
                           GibIdentifier = dataClass.identifier,
                           GibAliasType = dataClass.aliastype,
                           GibAlias = dataClass.alias,
                           GibAliasTime = dataClass.aliastime
        };
        }
        #endregion
    }
}
