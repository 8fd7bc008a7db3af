using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace elbelia.tests
{
    [Collection("Form")]
    public class FormTests : IDisposable
    {
        readonly FormHarness h = new FormHarness();

        public void Dispose()
        {
            h.Dispose();
        }

        void Login(string password = "demo123", params DialogResult[] answers)
        {
            h.Ui(() =>
            {
                h.Get<TextBox>("txtuser").Text = "demo";
                h.Get<TextBox>("txtpass").Text = password;
            });
            h.Click("btnlogin", answers);
        }

        [Fact]
        public void LoadLocksTheTabsAndLeavesTheLoginTabUsable()
        {
            Assert.False(h.Ui(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled));
            Assert.False(h.Ui(() => h.Get<TabPage>("taborders").Enabled));
            Assert.True(h.Ui(() => h.Get<TabPage>("tabpagegiris").Enabled && h.Get<Button>("btnlogin").Enabled));
            Assert.Same(h.Get<TabPage>("tabpagegiris"), h.Ui(() => h.Get<TabControl>("tabcontrol").SelectedTab));
        }

        [Fact]
        public void LoginListsCustomersAccountsCertificatesContractsAndOrders()
        {
            Login();
            h.WaitFor(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled, "the tabs to unlock");
            h.WaitFor(() => h.Get<DataGridView>("dgviewOrderProducts").Rows.Count == 3, "the orders");
            Assert.Equal("giriş yapıldı", h.Ui(() => h.Get<Label>("lbllogin").Text));
            Assert.Equal(new[] { "Deneme Yazılım A.Ş. (1234567890)", "Örnek Ticaret Ltd. Şti. (9876543210)" },
                h.Ui(() => h.Get<ComboBox>("cmbprocesscontracts").Items.Cast<object>().Select(i => h.Get<ComboBox>("cmbprocesscontracts").GetItemText(i)).ToArray()));
            Assert.Contains("1234567890 - Deneme Yazılım A.Ş.", h.Ui(() => h.Get<ComboBox>("cmbprocesseinvoices").Text));
            Assert.StartsWith("1234567890-Deneme Yazılım A.Ş.", h.Ui(() => h.Get<ComboBox>("cmbprocesseinvoicecertificates").Items.Cast<object>().Select(i => h.Get<ComboBox>("cmbprocesseinvoicecertificates").GetItemText(i)).First(t => t.StartsWith("1234567890"))));
            Assert.Equal(1, h.Ui(() => h.Get<DataGridView>("dgviewContracts").Rows.Count));
        }

        [Fact]
        public void AWrongPasswordShowsTheRefusal()
        {
            Login("yanlış", DialogResult.OK);
            Assert.Contains("oturum başarısız!", h.Log);
            Assert.False(h.Ui(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled));
        }
    
        void LoggedIn()
        {
            Login();
            h.WaitFor(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled, "the tabs to unlock");
        }

        /// <summary>Picks the first item of the combo whose text starts with the given text.</summary>
        bool Pick(string combo, string textStart)
        {
            return h.Ui(() =>
            {
                var c = h.Get<ComboBox>(combo);
                var index = c.Items.Cast<object>().ToList().FindIndex(i => c.GetItemText(i).StartsWith(textStart));
                if (index >= 0) c.SelectedIndex = index;
                return index >= 0;
            });
        }

        /// <summary>Chooses the account, the certificate and the PIN on a tab, then confirms.</summary>
        string[] Confirm(string account, string certificates, string pin, string button, string taxnumber = "1234567890", string certificate = "1234567890-", params DialogResult[] answers)
        {
            Assert.True(Pick(account, taxnumber), account);
            Assert.True(Pick(certificates, certificate), certificates);
            h.Ui(() => h.Get<TextBox>(pin).Text = "123456");
            return h.Click(button, answers.Length == 0 ? new[] { DialogResult.OK } : answers);
        }

        static readonly string[] documentTypes = { "einvoice", "earchive", "edespatch", "esevoucher", "epreceipt", "eticket", "edoviz", "eadisyon", "esigorta" };

        static string[] ProcessControls(string type)
        {
            var plural = new System.Collections.Generic.Dictionary<string, string> { { "edespatch", "edespatches" }, { "edoviz", "edovizs" }, { "eadisyon", "eadisyons" }, { "esigorta", "esigortas" } };
            var combo = "cmbprocess" + (plural.ContainsKey(type) ? plural[type] : type + "s");
            return new[] { combo, "cmbprocess" + type + "certificates", "txtprocess" + type + "pin", "btnconfirmprocess" + type };
        }

        static string[] CancelControls(string type)
        {
            switch (type)
            {
                case "edoviz": return new[] { "cmbcanceldovizs", "cmbcanceldovizcertificates", "txtcanceledovizpin", "btnconfirmcanceldoviz" };
                case "eadisyon": return new[] { "cmbcanceladisyons", "cmbcanceladisyoncertificates", "txtcanceleadisyonpin", "btnconfirmcanceladisyon" };
                case "esigorta": return new[] { "cmbcancelsigortas", "cmbcancelsigortacertificates", "txtcancelesigortapin", "btnconfirmcancelsigorta" };
            }
            var combo = "cmbcancel" + (type == "edespatch" ? "edespatches" : type + "s");
            return new[] { combo, "cmbcancel" + type + "certificates", "txtcancel" + type + "pin", "btnconfirmcancel" + type };
        }

        [Fact]
        public void EveryAccountTypeOpensWithTheCounterSignedXml()
        {
            LoggedIn();
            foreach (var type in documentTypes)
            {
                var c = ProcessControls(type);
                // e-Arşiv and e-İrsaliye first ask whether the accounts before them are open.
                var answers = type == "earchive" || type == "edespatch" ? new[] { DialogResult.Yes, DialogResult.OK } : new[] { DialogResult.OK };
                Assert.Contains("Açılış talebine onay verdiğiniz için teşekkür ederiz", Confirm(c[0], c[1], c[2], c[3], answers: answers).Last());
                Assert.False(Pick(c[0], "1234567890"), type + " still lists the opened account");
            }
        }

        [Fact]
        public void EveryAccountTypeClosesWithTheCounterSignedXml()
        {
            LoggedIn();
            foreach (var type in documentTypes)
            {
                var c = CancelControls(type);
                if (type == "einvoice" || type == "edespatch")
                    h.Ui(() =>
                    {
                        h.Get<TextBox>("txtcancel" + type + "aliasgb").Text = "urn:mail:merkezgb@deneme.example";
                        h.Get<TextBox>("txtcancel" + type + "aliaspk").Text = "urn:mail:merkezpk@deneme.example";
                    });
                Assert.Contains("Kapanış talebiniz alınmıştır", Assert.Single(Confirm(c[0], c[1], c[2], c[3])));
                Assert.False(Pick(c[0], "1234567890"), type + " still lists the closed account");
            }
        }

        [Fact]
        public void AWrongOrEmptyPinIsNotSigned()
        {
            LoggedIn();
            Assert.True(Pick("cmbprocessetickets", "1234567890"));
            Assert.True(Pick("cmbprocesseticketcertificates", "1234567890-"));
            h.Ui(() => h.Get<TextBox>("txtprocesseticketpin").Text = "000000");
            Assert.Contains("İmzalanamadı (Seri imzalama sırasında bir hata oluştu", Assert.Single(h.Click("btnconfirmprocesseticket", DialogResult.OK)));
            h.Ui(() => h.Get<TextBox>("txtprocesseticketpin").Text = "");
            Assert.Contains("İmzalanamadı (PIN bilgisi verilmemiş)", Assert.Single(h.Click("btnconfirmprocesseticket", DialogResult.OK)));
            Assert.True(Pick("cmbprocessetickets", "1234567890"), "the account is still to be opened");
        }
    }
}
