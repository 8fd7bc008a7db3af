using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using elbelia.data.entity.Company;
using elbelia.common;
using elbelia.data.Context;

namespace elbelia.data.Repository.Company
{
    public class SupplierListRepository : BaseRepositoryWithEntity<supplierlistview, SupplierListEntity>
    {
        public SupplierListRepository(int userId)
        {
            UserId = userId;
        }

        public List<SupplierListEntity> GetSupplierList(int startRowIndex, int maximumRows, List<string> sortExpressions, string filterExpression, ref int totalCount)
        {
            var sortExp = ConvertSortExpressions2OrderBy(sortExpressions);
            var filterExp = ConvertFilterExpressions2Where(filterExpression);


            var data = EFaturaContext.supplierlistview.AsQueryable().Where(filterExp);
            totalCount = data.Count();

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

        private static string ConvertSortExpressions2OrderBy(List<string> sortExpressions)
        {
            var temp = new List<string>();
            if (sortExpressions.Count == 0) sortExpressions.Add("SupplierName ASC");

            foreach (string s in sortExpressions)
            {
                switch (s)
                {
                    case "SupplierName ASC":
                    case "SupplierName DESC":
                        temp.Add(s.Replace("SupplierName", "name"));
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
                        temp.Add(s.Replace("City", "city"));
                        break;
                    case "SupplierSenderAlias ASC":
                    case "SupplierSenderAlias DESC":
                        temp.Add(s.Replace("SupplierSenderAlias", "gibaliasgb"));
                        break;
                    case "SupplierReceiverAlias ASC":
                    case "SupplierReceiverAlias DESC":
                        temp.Add(s.Replace("SupplierReceiverAlias", "gibalias"));
                        break;
                    case "GibRegistrationDate ASC":
                    case "GibRegistrationDate DESC":
                        temp.Add(s.Replace("GibRegistrationDate", "registertime"));
                        break;
                    case "CompanyId ASC":
                    case "CompanyId DESC":
                        temp.Add(s.Replace("CompanyId", "company_id"));
                        break;
                    case "CompanyName ASC":
                    case "CompanyName DESC":
                        temp.Add(s.Replace("CompanyName", "company_name"));
                        break;
                    default: continue;
                }
            }

            return string.Join(",", temp.ToArray());
        }

        private static string ConvertFilterExpressions2Where(string filterExpressions)
        {
            if (String.IsNullOrEmpty(filterExpressions))
            {
                filterExpressions = "IsActive = true";
            }

            String result = filterExpressions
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
            return result;
        }

        protected override SupplierListEntity DataToEntity(supplierlistview dataClass)
        {
            SupplierListEntity newItem = new SupplierListEntity
            {
                Id = dataClass.dbid,
                SupplierName = dataClass.name,
                TaxOffice = dataClass.vergi_dairesi,
                TaxNumber = dataClass.vergi_no,
                City = dataClass.city,
                IsActive = dataClass.active_flag == 1 ? true : false,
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

            return newItem;
        }
    }
}
