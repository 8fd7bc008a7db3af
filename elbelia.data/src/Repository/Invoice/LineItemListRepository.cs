/*
 * Supplies the line item identification fields that can be chosen, as a fixed in-memory list of
 * two entries, without reading the database. GetLineItemList builds a new list on each call and
 * reports its size through totalCount, using the same paging signature as GetUsageSumList.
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
    public class LineItemListRepository : BaseRepositoryWithEntity<string, LineItemListEntity>
    {

        /// <summary>
        /// Records the caller's user id on the base repository.
        /// </summary>
        public LineItemListRepository(int userId)
        {
            this.UserId = userId;
        }
        public List<LineItemListEntity> GetLineItemList(
                                                    int startRowIndex,
                                                    int maximumRows,
                                                    List<string> sortExpressions,
                                                    string filterExpression,
                                                    ref int totalCount)
        {
            List<LineItemListEntity> entities = new List<LineItemListEntity>();

            // LineItemCode carries the field key in English, while both description properties
            // hold the same Turkish label.
            entities.Add(new LineItemListEntity()
            {
                LineItemCode = "BuyersItemIdentification",
                LineItemDesc = "ALICI ÜRÜN KODU",
                LineItemShortDesc = "ALICI ÜRÜN KODU",

            });
            entities.Add(new LineItemListEntity()
            {
                LineItemCode = "SellersItemIdentification",
                LineItemDesc = "SATICI ÜRÜN KODU",
                LineItemShortDesc = "SATICI ÜRÜN KODU",

            });

            // Reports 2, the size of the full list returned.
            totalCount = entities.Count;

            return entities;
        }

        protected override LineItemListEntity DataToEntity(string dataClass)
        {
            return null;
        }
    }
}
