/*
 * Binds effe_invoices rows to InvoiceEntity through the shared base repository and records the
 * calling user's id when built.
 */
using elbelia.data.entity;
using elbelia.data.Context;
using elbelia.data.entity.Invoice;
using elbelia.common;
using elbelia.common.Enums;
using System.Net.Security;
using NLog;
using NLog.Fluent;
namespace elbelia.data.Repository.Invoice
{
    public class IzibizSendAppResponsesRepository : BaseRepositoryWithEntity<effe_invoices, InvoiceEntity>
    {
        /// <summary>
        /// A single NLog logger shared by every instance of this class.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        public IzibizSendAppResponsesRepository(int userId)
        {
            this.UserId = userId;
        }

        protected override InvoiceEntity DataToEntity(effe_invoices dataClass)
        {
            return null;
        }

    }
}
