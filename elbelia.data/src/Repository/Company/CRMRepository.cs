/*
 * Looks up a company row by its vergi_no and maps it to a CounterEntity holding only the row's
 * dbid and counterleft. A null counterleft becomes 0, and a missing row yields null.
 */
using System.Linq;
using elbelia.common;
using elbelia.data.Context;
using elbelia.data.entity.Company;
using NLog;

namespace elbelia.data.Repository.Company
{
    public class CRMRepository : BaseRepositoryWithEntity<company, CounterEntity>
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public CRMRepository(int userId)
        {
            UserId = userId;
        }
        public CounterEntity GetEntity(string vkn)
        {
            // When several rows share the same vergi_no, the first one returned wins.
            var dataClass = EFaturaContext.company.FirstOrDefault(t => t.vergi_no == vkn);

            if (dataClass == null) return null;
            return DataToEntity(dataClass);
        }

        protected override CounterEntity DataToEntity(company dataClass)
        {
            CounterEntity entity = new CounterEntity()
            {
                Id = dataClass.dbid,
                CounterLeft = dataClass.counterleft ?? 0
            };

            return entity;
        }

    }
}
