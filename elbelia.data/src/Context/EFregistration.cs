/*
 * Entity Framework configuration for the SqlClient provider: a retrying SQL Azure execution
 * strategy unless a call-context flag suspends it, and LocalDB as the default connection factory.
 */
namespace elbelia.data.Context
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.SqlServer;
    
    public class EFRegistration : DbConfiguration
    {
        public EFRegistration()
        {
            // The lambda reads the flag each time a strategy is needed. Set the flag true around
            // user-initiated transactions, which retrying strategies reject.
            SetExecutionStrategy("System.Data.SqlClient", () => SuspendExecutionStrategy 
              ? (IDbExecutionStrategy)new DefaultExecutionStrategy() 
              : new SqlAzureExecutionStrategy());
            SetDefaultConnectionFactory(new System.Data.Entity.Infrastructure.LocalDbConnectionFactory("v11.0"));
        }

        public static bool SuspendExecutionStrategy
        {
            // When the flag is unset, the value is null and reads as false.
            get { return (bool?)System.Runtime.Remoting.Messaging.CallContext.LogicalGetData("SuspendExecutionStrategy") ?? false; }
            set { System.Runtime.Remoting.Messaging.CallContext.LogicalSetData("SuspendExecutionStrategy", value); }
        }
    }
}
