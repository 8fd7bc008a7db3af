/*
 * Supplies the invoice type choices as a fixed in-memory list of six entries, without reading the
 * database. GetInvoiceTypeList builds a new list on each call, so callers can modify what they
 * receive, and reports the list size through totalCount.
 */
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Dynamic.Core;
using elbelia.data.Context;
using elbelia.data.entity.Invoice;
using elbelia.common;
using System.Resources;
using elbelia.common.Enums;

namespace elbelia.data.Repository.Invoice
{
    public class InvoiceTypeListRepository : BaseRepositoryWithEntity<string, InvoiceTypeListEntity>
    {

        /// <summary>
        /// Records the caller's user id on the base repository.
        /// </summary>
        public InvoiceTypeListRepository(int userId)
        {
            this.UserId = userId;
        }
        /// <summary>
        /// Uses the same paging signature as the other list repositories, with totalCount passed by
        /// ref as a second result.
        /// </summary>
        public List<InvoiceTypeListEntity> GetInvoiceTypeList(
                                              int startRowIndex,
                                              int maximumRows,
                                              List<string> sortExpressions,
                                              string filterExpression,
                                              ref int totalCount)
        {
            // Ids run from 1 to 6 in the order entries are added, so the returned order matches
            // ascending Id and a caller may rely on either.
            List<InvoiceTypeListEntity> entities = new List<InvoiceTypeListEntity>();
            entities.Add(new InvoiceTypeListEntity()
            {
                Id = 1,
                InvoiceType = "Satış",

            });
            entities.Add(new InvoiceTypeListEntity()
            {
                Id = 2,
                InvoiceType = "İade",

            });
            entities.Add(new InvoiceTypeListEntity()
            {
                Id = 3,
                InvoiceType = "Tevkifat",

            });



            entities.Add(new InvoiceTypeListEntity()
            {
                Id = 4,
                InvoiceType = "İstisna",

            });
            entities.Add(new InvoiceTypeListEntity()
            {
                Id = 5,
                InvoiceType = "Özel Matrah",

            });
            entities.Add(new InvoiceTypeListEntity()
            {
                Id = 6,
                InvoiceType = "İhraç Kayıtlı",

            });
            // Set to 6, the count of every entry returned.
            totalCount = entities.Count;

            return entities;

        }

        protected override InvoiceTypeListEntity DataToEntity(string dataClass)
        {
            return null;
        }
    }
}
