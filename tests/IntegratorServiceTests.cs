// Rule tests of the integrator's service stand-in (stubs/IntegratorService, not the real service):
// the session rule, the signature checks on the returned account request, and the order
// activation date rule; and that the program's own client keeps overlapping calls apart. Each
// test hosts its own stand-in on a free port of 127.0.0.1 and talks to it through the program's
// own contract over net.tcp.
extern alias integrator;
extern alias esign;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;
using ralvoNor.transactions;
using Xunit;
using ES = integrator::elbelia.form.ui32.ERPFaturaService;
using IntegratorHost = integrator::IntegratorStandIn.IntegratorHost;

namespace elbelia.tests
{
    public sealed class IntegratorServiceTests : IDisposable
    {
        const string DemoHash = "d3ad9315b7be5dd53b31a273b3b3aba5defe700808305aa16a3062b76658a791"; // sha256("demo123")

        readonly ServiceHost host;
        readonly string address;

        public IntegratorServiceTests()
        {
            address = "net.tcp://127.0.0.1:" + FreePort() + "/ERPFaturaService";
            host = IntegratorHost.Open(address, RepoFile("stubs/IntegratorService/seed.json"));
        }

        public void Dispose()
        {
            try { host.Close(TimeSpan.FromSeconds(5)); } catch { host.Abort(); }
        }

        [Fact]
        public void IntegratorService_refuses_work_before_sign_in_and_a_wrong_password()
        {
            // A call that opens the session without SignIn.
            var first = new ChannelFactory<IFirstCall>(new NetTcpBinding(SecurityMode.None), address).CreateChannel();
            var fault = Assert.Throws<FaultException<ES.ERPFaturaFaultType>>(() => first.getOrders("1234567890"));
            Assert.Equal(ES.EnumResultCodes.oturumacilmamis, fault.Detail.errorcode);

            // Every session stays open until the end: Mono's listener can lose a new connection
            // while it still walks a channel whose client has just aborted.
            var client = Connect();
            Assert.False(client.SignIn(out var none, "demo", Sha256Hex("yanlis")));
            Assert.Null(none);
            fault = Assert.Throws<FaultException<ES.ERPFaturaFaultType>>(() => client.getOrders("1234567890"));
            Assert.Equal(ES.EnumResultCodes.oturumacilmamis, fault.Detail.errorcode);

            Assert.True(client.SignIn(out var customers, "demo", Sha256Hex("demo123")));
            Assert.Equal(new[] { "1234567890^Deneme Yazılım A.Ş.", "7777777777^Ünlü Gıda Ltd. Şti.", "9876543210^Örnek Ticaret Ltd. Şti." }, customers.OrderBy(c => c).ToArray());
            Assert.NotEmpty(JArray.Parse(client.getOrders("1234567890")));

            // One service instance per session: another session's refused sign-in leaves this one signed in.
            var other = Connect();
            Assert.False(other.SignIn(out _, "demo", Sha256Hex("demo")));
            Assert.Throws<FaultException<ES.ERPFaturaFaultType>>(() => other.getContractList("1234567890"));
            Assert.NotEmpty(JArray.Parse(client.getContractList("1234567890")));
            ((ICommunicationObject)other).Abort();
            ((ICommunicationObject)client).Abort();
            ((ICommunicationObject)first).Abort();
        }

        [Fact]
        public void IntegratorService_accepts_an_account_request_only_with_both_signatures_intact()
        {
            var client = SignedIn();
            string xml = Encoding.UTF8.GetString(client.getIntegratorSignedProcessXml(
                ES.GibAccountRequestType.EInvoice, 1, "Deneme Yazılım A.Ş.", "urn:mail:yenigb@deneme.example", "urn:mail:yenipk@deneme.example"));

            // The shape the program's counter-signer looks for: the first "ds:Signature" with an Id.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xml);
            var signature = (XmlElement)doc.GetElementsByTagName("ds:Signature")[0];
            Assert.False(string.IsNullOrEmpty(signature.GetAttribute("Id")));
            Assert.Equal(20, AccountStatus(client, ES.GibAccountRequestType.EInvoice, 1));

            // Counter-signed as the program does it: ralvoNor's PFX signer with 123456_deneme.pfx (1234567890).
            var signer = new CounterSigner();

            var noCounterSignature = client.putCustomerSignedProcessXml(ES.GibAccountRequestType.EInvoice, 1, Encoding.UTF8.GetBytes(xml));
            Assert.Equal(ES.EnumResultCodes.basarisiz, noCounterSignature.resultcode);
            Assert.Contains("karşı imza", noCounterSignature.message, StringComparison.OrdinalIgnoreCase);

            string changed = signer.Sign(xml.Replace("<TaxNumber>1234567890</TaxNumber>", "<TaxNumber>5555555555</TaxNumber>"));
            var changedResult = client.putCustomerSignedProcessXml(ES.GibAccountRequestType.EInvoice, 1, Encoding.UTF8.GetBytes(changed));
            Assert.Equal(ES.EnumResultCodes.basarisiz, changedResult.resultcode);
            Assert.Contains("Entegratör imzası", changedResult.message);
            Assert.Equal(20, AccountStatus(client, ES.GibAccountRequestType.EInvoice, 1));

            var accepted = client.putCustomerSignedProcessXml(ES.GibAccountRequestType.EInvoice, 1, Encoding.UTF8.GetBytes(signer.Sign(xml)));
            Assert.True(accepted.resultcode == ES.EnumResultCodes.basarili, accepted.message);
            Assert.Equal(70, AccountStatus(client, ES.GibAccountRequestType.EInvoice, 1));
            var account = JArray.Parse(client.getCompanyListJsonByInt((int)ES.GibAccountRequestType.EInvoice, new[] { 70 }))
                .Single(a => (int)a["company_id"] == 1);
            Assert.Equal("urn:mail:yenipk@deneme.example", (string)account["gibalias"]);

            // Another customer's request (9876543210) counter-signed with this certificate is refused.
            string other = Encoding.UTF8.GetString(client.getIntegratorSignedProcessXml(
                ES.GibAccountRequestType.EDespatch, 2, "Deneme Yazılım A.Ş.", "urn:mail:defaultgb@ornek.example", "urn:mail:defaultpk@ornek.example"));
            var wrongCertificate = client.putCustomerSignedProcessXml(ES.GibAccountRequestType.EDespatch, 2, Encoding.UTF8.GetBytes(signer.Sign(other)));
            Assert.Equal(ES.EnumResultCodes.basarisiz, wrongCertificate.resultcode);
            Assert.Contains("1234567890", wrongCertificate.message);
            ((ICommunicationObject)client).Abort();
        }

        [Fact]
        public void IntegratorService_refuses_a_past_activation_date_and_stores_a_future_one()
        {
            var client = SignedIn();
            // Line seq 2 of order 1001 is not active yet in the seed, so its date may change.
            var past = client.setOrderActivationDate("1234567890", 1001, 2, DateTime.Today.AddDays(-1));
            Assert.Equal(ES.EnumResultCodes.basarisiz, past.resultcode);

            var future = DateTime.Today.AddDays(10);
            var stored = client.setOrderActivationDate("1234567890", 1001, 2, future);
            Assert.True(stored.resultcode == ES.EnumResultCodes.basarili, stored.message);
            var line = JArray.Parse(client.getOrders("1234567890")).Single(o => (int)o["order_id"] == 1001 && (int)o["seq"] == 2);
            Assert.Equal(future, ((DateTime)line["activation_datetime"]).Date);

            var unknown = client.setOrderActivationDate("1234567890", 9999, 2, future);
            Assert.Equal(ES.EnumResultCodes.basarisiz, unknown.resultcode);
            ((ICommunicationObject)client).Abort();
        }

        [Fact]
        public void IntegratorService_refuses_a_contract_signed_by_another_certificate()
        {
            var client = SignedIn();
            var pdf = File.ReadAllBytes(RepoFile("stubs/IntegratorService/contracts/sozlesme2.pdf"));
            var pfxDir = Path.GetDirectoryName(RepoFile("stubs/pfx/123456_deneme.pfx"));
            string Serial(string pfx) => new Org.BouncyCastle.Math.BigInteger(new System.Security.Cryptography.X509Certificates.X509Certificate2(Path.Combine(pfxDir, pfx), pfx.Substring(0, 6)).SerialNumber, 16).ToString();
            // Örnek's pending contract, signed with Deneme's key but sent as signed by Örnek's certificate.
            var signed = esign::ESignApiStandIn.ESignApiHost.Sign(new esign::elbelia.form.ui32.ESign.ReqSign { cert_serial = Serial("123456_deneme.pfx"), pin = "123456", Content = pdf }, pfxDir);
            Assert.True(signed.is_success, signed.message);
            var result = client.putIntegratorSignedContractPdf("9876543210", 2, Serial("654321_ornek.pfx"), signed.data);
            Assert.Equal(ES.EnumResultCodes.basarisiz, result.resultcode);
            Assert.Equal(10, (int)JArray.Parse(client.getContractList("9876543210")).Single()["status"]);
            ((ICommunicationObject)client).Abort();
        }

        [Fact]
        public void The_programs_client_gives_overlapping_calls_their_own_replies()
        {
            // Form1 loads the contracts and the orders on two threads at sign-in, on one client.
            var client = new elbelia.form.ui32.ERPFaturaService.ERPFaturaInterfaceClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress(address));
            Assert.True(client.SignIn(out _, "demo", DemoHash));
            string orders = client.getOrders("1234567890"), contracts = client.getContractList("1234567890");
            var calls = Enumerable.Range(0, 40).Select(i => System.Threading.Tasks.Task.Run(() =>
                i % 2 == 0 ? client.getOrders("1234567890") == orders : client.getContractList("1234567890") == contracts)).ToArray();
            Assert.All(calls, call => Assert.True(call.Result));
            client.Abort();
        }

        // ---- helpers ----

        /// <summary>
        /// getOrders of the service's contract, but allowed to open the session: the shared
        /// contract marks it IsInitiating=false, so a .NET Framework client would refuse to send
        /// it before SignIn and the call would never reach the service.
        /// </summary>
        [ServiceContract(Name = "ERPFaturaInterface", Namespace = "http://tempuri.org/", SessionMode = SessionMode.Required)]
        public interface IFirstCall
        {
            [FaultContract(typeof(ES.ERPFaturaFaultType), Action = "getOrders", Name = "ERPFaturaFaultType")]
            [OperationContract(Action = "http://tempuri.org/ERPFaturaInterface/getOrders", ReplyAction = "http://tempuri.org/ERPFaturaInterface/getOrdersResponse")]
            string getOrders(string vkn);
        }

        ES.ERPFaturaInterface Connect()
        {
            return new ChannelFactory<ES.ERPFaturaInterface>(new NetTcpBinding(SecurityMode.None), address).CreateChannel();
        }

        ES.ERPFaturaInterface SignedIn()
        {
            var client = Connect();
            Assert.True(client.SignIn(out _, "demo", DemoHash));
            return client;
        }

        static int AccountStatus(ES.ERPFaturaInterface client, ES.GibAccountRequestType type, int companyId)
        {
            string field = type == ES.GibAccountRequestType.EInvoice ? "gibstatus" : throw new ArgumentException();
            return (int)JArray.Parse(client.getCompanyListJsonByInt((int)ES.GibAccountRequestType.All, null))
                .Single(a => (int)a["company_id"] == companyId)[field];
        }

        /// <summary>
        /// ralvoNor's signer (HMECertificatePresenter with HMPfxManager) loaded as Form1 loads it, with
        /// the signing settings SigningTests uses, so its PFX folder holds only 123456_deneme.pfx.
        /// </summary>
        sealed class CounterSigner
        {
            readonly ralvoNor.HMECertificatePresenter presenter;
            readonly string hashKey;

            public CounterSigner()
            {
                presenter = SigningTests.LoadPresenter();
                hashKey = presenter.CertiticateInfos.Single(c => c.VknTckn == "1234567890").HashStructreKeyValue;
                presenter.setPinInfo(hashKey, "123456");
            }

            /// <summary>The integrator's XML counter-signed, as the text the program sends back.</summary>
            public string Sign(string integratorXml)
            {
                var result = presenter.signXmlSerial(Encoding.UTF8.GetBytes(integratorXml), hashKey);
                Assert.True(result.success, string.Join("\n", result.getErrors));
                return ((XmlDocument)result.returnedValue).OuterXml;
            }
        }

        static string Sha256Hex(string text)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string RepoFile(string relative)
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, relative);
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException(relative);
        }
    }
}
