/*
 * Each repository instance creates its own hmefaturaEntities context when constructed and keeps a
 * UserId. Dispose releases that context, so the instance is unusable afterwards.
 */
using System;
using elbelia.data.Context;

namespace elbelia.data.Repository
{
    public class CoreRepository : IDisposable
    {
        internal int UserId;
        internal readonly hmefaturaEntities EFaturaContext;

        protected CoreRepository()
        {
            EFaturaContext = new hmefaturaEntities();
        }

        protected CoreRepository(int userId) : this()
        {
            UserId = userId;
        }

        public virtual void Dispose()
        {
            EFaturaContext.Dispose();
        }
    }
}
