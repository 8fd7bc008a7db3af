/*
 * Reads city code rows for paged grids and for single lookups, and turns each row into a
 * CityListEntity. GetCityList first converts the caller's grid sort names and filter text into
 * Dynamic LINQ strings over the table's own columns. It then filters, counts, sorts and pages.
 * DataToEntity does the row mapping for every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using elbelia.data.entity.Company;
using elbelia.common;
using elbelia.data.Context;

namespace elbelia.data.Repository.Company
{
    public class CityListRepository : BaseRepositoryWithEntity<citycode, CityListEntity>
    {
        public CityListRepository(int userId)
        {
            UserId = userId;
        }

        /// <summary>
        /// Returns one page of rows. Through totalCount it also returns the number of rows that
        /// match the filter before paging, so the caller can size its pager.
        /// </summary>
        public List<CityListEntity> GetCityList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var sortExp = ConvertSortExpressions2OrderBy(sortExpressions);
            var filterExp = ConvertFilterExpressions2Where(filterExpression);

            var data = EFaturaContext.citycode.AsQueryable().Where(filterExp);
            totalCount = data.Count();

            // A start index past the last matching row falls back to the first page. With 25
            // matches and startRowIndex 30, 25 < 31 holds, so the rows from index 0 are returned
            // rather than an empty page.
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

        public CityListEntity GetEntity(string code)
        {
            var city = EFaturaContext.citycode.Where(t => t.code == code).FirstOrDefault();

            if (city == null) return null;
            return DataToEntity(city);
        }

        public CityListEntity GetEntity(int id)
        {
            // SingleOrDefault throws if more than one row has this dbid, while the code lookup
            // above simply takes the first match.
            var city = EFaturaContext.citycode.SingleOrDefault(t => t.dbid == id);

            if (city == null) return null;
            return DataToEntity(city);
        }

        /// <summary>
        /// Translates only the two grid names, each with ASC or DESC, and drops any other entry.
        /// For example, ["CityCode DESC", "Foo"] gives "code DESC". An empty list gets "CityName
        /// ASC" added to the caller's own list object, and a list with no known entry ends as "desc
        /// ASC".
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var temp = new List<string>();
            if (sortExpressions.Count == 0) sortExpressions.Add("CityName ASC");

            foreach (string s in sortExpressions)
            {
                switch (s)
                {
                    case "CityName ASC":
                    case "CityName DESC":
                        temp.Add(s.Replace("CityName", "desc"));
                        break;
                    case "CityCode ASC":
                    case "CityCode DESC":
                        temp.Add(s.Replace("CityCode", "code"));
                        break;
                    default: continue;
                }
            }

            if (temp.Count == 0) temp.Add("desc ASC");
            return string.Join(",", temp.ToArray());
        }

        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            // With no filter, only active rows are listed.
            if (String.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            // The ReplaceWCI chain runs in sequence over the whole filter text and rewrites grid
            // names to column names. Each spelling of the IsActive test is listed separately,
            // because each is its own literal.
            String result = filterExpressions
                .ReplaceWCI("CityName", "desc")
                .ReplaceWCI("CityCode", "code")
                .ReplaceWCI("IsActive = true", "active = \"Y\"")
                .ReplaceWCI("IsActive = false", "active = \"N\"")
                .ReplaceWCI("IsActive=true", "active = \"Y\"")
                .ReplaceWCI("IsActive=false", "active = \"N\"")
                .ReplaceWCI("IsActive = True", "active = \"Y\"")
                .ReplaceWCI("IsActive = False", "active = \"N\"")
                .ReplaceWCI("IsActive=True", "active = \"Y\"")
                .ReplaceWCI("IsActive=False", "active = \"N\"");
            return result;
        }

        /// <summary>
        /// Only an active_flag of exactly 1 counts as active, and any other value maps to false.
        /// </summary>
        protected override CityListEntity DataToEntity(citycode dataClass)
        {
            CityListEntity newItem = new CityListEntity
            {
                Id = dataClass.dbid,
                CityName = dataClass.desc,
                CityCode = dataClass.code,
                IsActive = dataClass.active_flag == 1 ? true : false
            };

            return newItem;
        }
    }
}
