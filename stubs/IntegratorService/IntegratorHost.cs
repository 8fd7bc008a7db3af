// Stand-in for the integrator's WCF service (not the real thing): opens the ServiceHost that
// serves the program's ERPFaturaInterface contract over net.tcp, one service instance per session.
using System;
using System.ServiceModel;
using elbelia.form.ui32.ERPFaturaService;

namespace IntegratorStandIn
{
    public static class IntegratorHost
    {
        /// <summary>Loads the seed and opens the host at the address (net.tcp://127.0.0.1:PORT/...).</summary>
        public static ServiceHost Open(string address, string seedFile)
        {
            var host = new IntegratorServiceHost(Seed.Load(seedFile));
            host.AddServiceEndpoint(typeof(ERPFaturaInterface), CreateBinding(), new Uri(address));
            host.Open();
            return host;
        }

        /// <summary>The binding both sides use: net.tcp without security, with large quotas.</summary>
        public static NetTcpBinding CreateBinding()
        {
            const int size = 64 * 1024 * 1024;
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = size,
                MaxBufferSize = size,
                MaxBufferPoolSize = size,
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromMinutes(30),
            };
            binding.ReaderQuotas.MaxArrayLength = size;
            binding.ReaderQuotas.MaxStringContentLength = size;
            binding.ReaderQuotas.MaxBytesPerRead = size;
            binding.ReaderQuotas.MaxDepth = 128;
            binding.ReaderQuotas.MaxNameTableCharCount = size;
            return binding;
        }
    }

    /// <summary>Holds the in-memory data that every session's service instance works on.</summary>
    public class IntegratorServiceHost : ServiceHost
    {
        public Seed Data { get; }

        public IntegratorServiceHost(Seed data) : base(typeof(IntegratorService))
        {
            Data = data;
        }
    }
}
