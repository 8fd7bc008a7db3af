/*
 * Base for repositories that turn rows of data class TD into entities TO. Subclasses supply the
 * single-row conversion, and DataToEntities returns null for a null list and drops rows that
 * convert to null.
 */
using System.Collections.Generic;
using System.Linq;
using elbelia.data.entity;

namespace elbelia.data.Repository
{
    public abstract class BaseRepositoryWithEntity<TD, TO> : CoreRepository
        where TD : class
        where TO : BaseEntity
    {
        protected abstract TO DataToEntity(TD dataClass);

        protected BaseRepositoryWithEntity()
        {
        }

        protected virtual List<TO> DataToEntities(List<TD> dataClass)
        {
            return dataClass == null ? null : dataClass.Select(DataToEntity).Where(d => d != null).ToList();
        }
    }
}
