/*
 * Supplies the invoice scenario choices as a fixed list built in memory, without reading the
 * database. Each call to GetInvoiceScenarioList creates a new list of two entries with ids 1 and
 * 2, so a caller may change the returned list without affecting later calls.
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
    public class InvoiceScenarioListRepository : BaseRepositoryWithEntity<string, InvoiceScenarioListEntity>
    {

        /// <summary>
        /// Records the caller's user id on the base repository.
        /// </summary>
        public InvoiceScenarioListRepository(int userId)
        {
            this.UserId = userId;
        }
        public List<InvoiceScenarioListEntity> GetInvoiceScenarioList(
                                              int startRowIndex,
                                              int maximumRows,
                                              List<string> sortExpressions,
                                              string filterExpression,
                                              ref int totalCount)
        {
            List<InvoiceScenarioListEntity> entities = new List<InvoiceScenarioListEntity>();
            entities.Add(new InvoiceScenarioListEntity()
            {
                Id = 1,
                InvoiceScenario = "Temel Fatura",

            });
            entities.Add(new InvoiceScenarioListEntity()
            {
                Id = 2,
                InvoiceScenario = "Ticari Fatura",

            });

            // totalCount receives the full size, here 2, because every entry is returned in the
            // one list.
            totalCount = entities.Count;

            return entities;
        }

        protected override InvoiceScenarioListEntity DataToEntity(string dataClass)
        {

            return null;
        }
    }
}
