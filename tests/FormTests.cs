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
    }
}
