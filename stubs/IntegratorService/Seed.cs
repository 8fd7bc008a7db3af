// Stand-in for the integrator's WCF service (not the real thing): its data, read from seed.json at
// start and changed only in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using elbelia.form.ui32.ERPFaturaService;
using Newtonsoft.Json;

namespace IntegratorStandIn
{
    public class Seed
    {
        public List<SeedUser> users = new List<SeedUser>();
        public List<Account> accounts = new List<Account>();
        public List<RegistryRow> registry = new List<RegistryRow>();
        public List<OrderLine> orders = new List<OrderLine>();
        public List<Contract> contracts = new List<Contract>();

        /// <summary>Issued, not yet answered requests: "company_id/type/kind" to the request id.</summary>
        [JsonIgnore] public Dictionary<string, string> pendingRequests = new Dictionary<string, string>();
        /// <summary>E-ledger opening PDFs the customers sent, by company_id.</summary>
        [JsonIgnore] public Dictionary<int, byte[]> ledgerPdfs = new Dictionary<int, byte[]>();

        public static Seed Load(string seedFile)
        {
            var seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedFile));
            var folder = Path.GetDirectoryName(Path.GetFullPath(seedFile));
            foreach (var c in seed.contracts)
                c.content = File.ReadAllBytes(Path.Combine(folder, "contracts", c.filename));
            return seed;
        }
    }

    public class SeedUser
    {
        public string login;
        /// <summary>Lowercase hex SHA-256 of the UTF-8 password, as the client sends it.</summary>
        public string passwordsha256;
        /// <summary>Tax numbers of the customers this user may act for.</summary>
        public List<string> customers = new List<string>();
    }

    /// <summary>One GIB account of a customer, with a GIBAccountStatus value per document type.</summary>
    public class Account
    {
        public int company_id;
        public string vergi_no;
        public string name;
        public string gibalias;
        public string gibaliasgb;
        public int gibstatus;
        public int earchivestatus;
        public int edespatchstatus;
        public int esevoucherstatus;
        public int epreceiptstatus;
        public int eticketstatus;
        public int edovizsstatus;
        public int eadisyonsstatus;
        public int sigortastatus;
        /// <summary>The e-ledger (GibAccountRequestType.Archive) opening.</summary>
        public int archivestatus;

        public ref int Status(GibAccountRequestType type)
        {
            switch (type)
            {
                case GibAccountRequestType.EInvoice: return ref gibstatus;
                case GibAccountRequestType.EArchive: return ref earchivestatus;
                case GibAccountRequestType.EDespatch: return ref edespatchstatus;
                case GibAccountRequestType.ESEVoucher: return ref esevoucherstatus;
                case GibAccountRequestType.EPReceipt: return ref epreceiptstatus;
                case GibAccountRequestType.ETicket: return ref eticketstatus;
                case GibAccountRequestType.EExchange: return ref edovizsstatus;
                case GibAccountRequestType.EAdisyon: return ref eadisyonsstatus;
                case GibAccountRequestType.Sigorta: return ref sigortastatus;
                case GibAccountRequestType.Archive: return ref archivestatus;
                default: throw IntegratorService.Fault(EnumResultCodes.basarisiz, "Bilinmeyen hesap türü: " + type);
            }
        }

        public int[] AllStatuses()
        {
            return new[] { gibstatus, earchivestatus, edespatchstatus, esevoucherstatus, epreceiptstatus, eticketstatus, edovizsstatus, eadisyonsstatus, sigortastatus, archivestatus };
        }
    }

    public class RegistryRow
    {
        public string vkn;
        public string GIBname;
        public string GIBcompanytype;
        public string GIBalias;
        public string GIBaliastype;
    }

    public class OrderLine
    {
        public string vkn;
        public int order_id;
        public DateTime order_datetime;
        public DateTime confirm_datetime;
        public int seq;
        public string product_name;
        public int counts;
        public DateTime activation_datetime;
    }

    public class Contract
    {
        public int customercontractid;
        public string customer_taxnumber;
        /// <summary>File name of the PDF in the contracts folder beside the seed.</summary>
        public string filename;
        /// <summary>10 or lower: waiting for the customer's signature; above 10: signed.</summary>
        public int status;
        public string statusdesc;
        [JsonIgnore] public byte[] content;
        [JsonIgnore] public byte[] signedCms;
    }
}
