/*
 * Pages through invoiceseriallistview rows for a list screen. Sort and filter strings written with
 * entity property names are rewritten into view column names, handed as text to
 * System.Linq.Dynamic.Core, then counted, ordered, sliced and mapped to InvoiceSerialListEntity
 * objects. The two converters are static and touch no state except filling the caller's sort list
 * when it is empty, and DataToEntity reverses their renaming.
 */
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;


namespace elbelia.data.Repository.Company
{
    public class InvoiceSerialListRepository : BaseRepositoryWithEntity<invoiceseriallistview, InvoiceSerialListEntity>
    {
        public InvoiceSerialListRepository(int userId)
        {
            UserId = userId;
        }        

        /// <summary>
        /// Returns one page and reports the full filtered row count through totalCount. When
        /// startRowIndex points past the last row, the first page is returned instead: with 12
        /// matching rows and startRowIndex 20, 12 &lt; 21, so the page starts at row 0.
        /// </summary>
        public List<InvoiceSerialListEntity> GetInvoiceSerialList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var orderExpressions = ConvertSortExpressions2OrderBy(sortExpressions);
            var whereExpressions = ConvertFilterExpressions2Where(filterExpression);

            var query = EFaturaContext.invoiceseriallistview.AsQueryable().Where(whereExpressions);
            // Counting before ordering and paging makes totalCount the size of the whole filtered
            // set rather than of the page.
            totalCount = query.Count();
            if (totalCount < (startRowIndex + 1))
                startRowIndex = 0;

            // The order string is never empty, and Entity Framework requires ordered input before
            // Skip.
            var data = query.OrderBy(orderExpressions).Skip(startRowIndex).Take(maximumRows).ToList();            

            return DataToEntities(data);
        }        


        /// <summary>
        /// Maps each recognised "Property ASC" or "Property DESC" string to its column form.
        /// Matching is exact and case-sensitive with a single space, so "Year desc" is dropped; for
        /// ["Year DESC", "Foo ASC"] the result is "year DESC".
        /// </summary>
        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {   
            List<string> orderStr = new List<string>();
            // orderby
            if (sortExpressions.Count == 0)
            {                
                sortExpressions.Add("CompanyName ASC");
                sortExpressions.Add("Year ASC");
                sortExpressions.Add("SourceSystemName ASC");
                sortExpressions.Add("InvoiceSerialCode ASC");
            }

            foreach (string expr in sortExpressions)
            {
                if (expr == "CompanyName ASC" || expr == "CompanyName DESC")
                    orderStr.Add(expr.Replace("CompanyName", "company_name"));
                if (expr == "Year ASC" || expr == "Year DESC")
                    orderStr.Add(expr.Replace("Year", "year"));
                if (expr == "InvoiceSerialCode ASC" || expr == "InvoiceSerialCode DESC")
                    orderStr.Add(expr.Replace("InvoiceSerialCode", "seri"));
                if (expr == "SourceSystemName ASC" || expr == "SourceSystemName DESC")
                    orderStr.Add(expr.Replace("SourceSystemName", "erp_name_version"));
                if (expr == "LastInvoiceDateUsed ASC" || expr == "LastInvoiceDateUsed DESC")
                    orderStr.Add(expr.Replace("LastInvoiceDateUsed", "lastinvoicedate"));
                if (expr == "LastSerialUsed ASC" || expr == "LastSerialUsed DESC")
                    orderStr.Add(expr.Replace("LastSerialUsed", "lastserial"));
            }
            // Fallback for when every entry was unrecognised, which yields "company_name ASC,year
            // ASC,erp_name_version ASC,seri ASC".
            if (orderStr.Count == 0)
            {
                orderStr.Add("company_name ASC");
                orderStr.Add("year ASC");
                orderStr.Add("erp_name_version ASC");
                orderStr.Add("seri ASC");
            }
            String tmpS = String.Join(",", orderStr.ToArray());
            return tmpS;

        }

        /// <summary>
        /// Builds the Dynamic LINQ where clause; names not covered here pass through unchanged and
        /// must then match a view column. A null or empty filter selects only active rows.
        /// </summary>
        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (string.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            // The order of these replacements matters: CompanyId has to be renamed before the bare
            // Id rule at the end, because "CompanyId" contains "Id". For example, "IsActive =
            // false" becomes "active_flag = 0".
            filterExpressions = filterExpressions.ReplaceWCI("InvoiceSerialCode", "seri")
                .ReplaceWCI("Year", "year")
                .ReplaceWCI("SourceSystemName", "erp_name_version")
                .ReplaceWCI("CompanyName", "company_name")
                .ReplaceWCI("CompanyId", "company_id")
                .ReplaceWCI("IsActive = true", "active_flag = 1")
                .ReplaceWCI("IsActive = false", "active_flag = 0")
                .ReplaceWCI("IsActive=true", "active_flag = 1")
                .ReplaceWCI("IsActive=false", "active_flag = 0")
                .ReplaceWCI("IsActive = True", "active_flag = 1")
                .ReplaceWCI("IsActive = False", "active_flag = 0")
                .ReplaceWCI("IsActive=True", "active_flag = 1")
                .ReplaceWCI("IsActive=False", "active_flag = 0")
                .ReplaceWCI("Id", "dbid");
                

            return filterExpressions;
        }

        protected override InvoiceSerialListEntity DataToEntity(invoiceseriallistview dataClass)
        {
            InvoiceSerialListEntity entity = new InvoiceSerialListEntity();
            entity.Id = dataClass.dbid;
            entity.InvoiceSerialCode = dataClass.seri;            
            entity.Year = dataClass.year;
            entity.SourceSystemName = dataClass.erp_name_version;
            entity.CompanyName = dataClass.company_name;
            entity.CompanyId = dataClass.company_id;
            
            // Any active_flag value other than 1 maps to inactive.
            entity.IsActive = dataClass.active_flag == 1 ? true : false;

            entity.LastInvoiceDateUsed = dataClass.lastinvoicedate;
            entity.LastSerialUsed = dataClass.lastserial;

            return entity;
        }
    }

    
}
