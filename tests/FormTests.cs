using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace elbelia.tests
{
    /// <summary>
    /// This collection is defined with DisableParallelization, so two form tests never run at once.
    /// Running them together would clash on the harness's fixed ports and on its single static UI
    /// thread.
    /// </summary>
    [Collection("Form")]
    public class FormTests : IDisposable
    {
        readonly FormHarness h = new FormHarness();

        public void Dispose()
        {
            // This runs after every test, pass or fail, so the harness frees its fixed ports
            // before the next test opens them again.
            h.Dispose();
        }

        /// <summary>
        /// The answers go straight to Click. With none given, any dialog the login opens fails the
        /// test, because Click asserts that an answer is left for each dialog.
        /// </summary>
        void Login(string password = "demo123", params DialogResult[] answers)
        {
            // The controls belong to the harness's STA thread, so their text is set through Ui.
            // Click then queues the button press on that same thread.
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
            // The tabs unlock and the orders fill in after the click returns, so both are polled
            // rather than read once.
            h.WaitFor(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled, "the tabs to unlock");
            h.WaitFor(() => h.Get<DataGridView>("dgviewOrderProducts").Rows.Count == 3, "the orders");
            Assert.Equal("giriş yapıldı", h.Ui(() => h.Get<Label>("lbllogin").Text));
            // GetItemText gives the text a user sees for each bound item, not the item object
            // itself.
            Assert.Equal(new[] { "Deneme Yazılım A.Ş. (1234567890)", "Örnek Ticaret Ltd. Şti. (9876543210)", "Ünlü Gıda Ltd. Şti. (7777777777)" },
                h.Ui(() => h.Get<ComboBox>("cmbprocesscontracts").Items.Cast<object>().Select(i => h.Get<ComboBox>("cmbprocesscontracts").GetItemText(i)).ToArray()));
            Assert.Contains("1234567890 - Deneme Yazılım A.Ş.", h.Ui(() => h.Get<ComboBox>("cmbprocesseinvoices").Text));
            // A certificate item's text starts with its tax number and a dash. Pick and Confirm
            // rely on this when they choose by a prefix such as "1234567890-".
            Assert.StartsWith("1234567890-Deneme Yazılım A.Ş.", h.Ui(() => h.Get<ComboBox>("cmbprocesseinvoicecertificates").Items.Cast<object>().Select(i => h.Get<ComboBox>("cmbprocesseinvoicecertificates").GetItemText(i)).First(t => t.StartsWith("1234567890"))));
            Assert.Equal(1, h.Ui(() => h.Get<DataGridView>("dgviewContracts").Rows.Count));
        }

        [Fact]
        public void AWrongPasswordShowsTheRefusal()
        {
            // A single OK answers the one refusal dialog. A second dialog would fail the test as
            // unexpected.
            Login("yanlış", DialogResult.OK);
            Assert.Contains("oturum başarısız!", h.Log);
            Assert.False(h.Ui(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled));
        }

        [Fact]
        public void AUserWithNoAccountAfterAnotherGetsNoneOfTheOthersAccounts()
        {
            // A successful sign-in comes first, so the asserts below show that the next user's
            // failed sign-in clears the earlier user's customers and selected tax number.
            LoggedIn();
            h.Ui(() =>
            {
                h.Get<TextBox>("txtuser").Text = "bos";
                h.Get<TextBox>("txtpass").Text = "bos123";
            });
            Assert.Equal(new[] { "Hata: kullanıcıya bağlı hesap bulunamadı!" }, h.Click("btnlogin", DialogResult.OK));
            // Settle waits out any contract or order load the first sign-in started, so a late
            // load cannot refill the combo after the assert.
            h.Settle();
            Assert.Equal(0, h.Ui(() => h.Get<ComboBox>("cmbprocesscontracts").Items.Count));
            Assert.Null(h.Get<string>("selectedTaxnumber"));
        }
    
        void LoggedIn()
        {
            Login();
            h.WaitFor(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled, "the tabs to unlock");
            h.WaitFor(() => h.Get<DataGridView>("dgviewOrderProducts").Rows.Count == 3, "the orders");
            // Settle lets the background loads finish filling the combos before the test picks
            // from them.
            h.Settle();
        }

        /// <summary>Picks the first item of the combo whose text starts with the given text.</summary>
        bool Pick(string combo, string textStart)
        {
            return h.Ui(() =>
            {
                var c = h.Get<ComboBox>(combo);
                // FindIndex gives -1 when no item's text starts with the prefix. The selection is
                // then left as it was and false is returned, so callers can assert that an item is
                // absent.
                var index = c.Items.Cast<object>().ToList().FindIndex(i => c.GetItemText(i).StartsWith(textStart));
                // Setting SelectedIndex fires the combo's selection handlers, as a user's pick
                // would.
                if (index >= 0) c.SelectedIndex = index;
                return index >= 0;
            });
        }

        /// <summary>Chooses the account, the certificate and the PIN on a tab, then confirms.</summary>
        string[] Confirm(string account, string certificates, string pin, string button, string taxnumber = "1234567890", string certificate = "1234567890-", string pinCode = "123456", params DialogResult[] answers)
        {
            // The combo's name is the assert message, so a failure tells which combo lacked the
            // item.
            Assert.True(Pick(account, taxnumber), account);
            Assert.True(Pick(certificates, certificate), certificates);
            h.Ui(() => h.Get<TextBox>(pin).Text = pinCode);
            // With no answers given, one OK is expected: the single result dialog.
            return h.Click(button, answers.Length == 0 ? new[] { DialogResult.OK } : answers);
        }

        /// <summary>
        /// Each type has a process tab and a cancel tab. ProcessControls and CancelControls derive
        /// those tabs' control names from the type.
        /// </summary>
        static readonly string[] documentTypes = { "einvoice", "earchive", "edespatch", "esevoucher", "epreceipt", "eticket", "edoviz", "eadisyon", "esigorta" };

        static string[] ProcessControls(string type)
        {
            var plural = new System.Collections.Generic.Dictionary<string, string> { { "edespatch", "edespatches" }, { "edoviz", "edovizs" }, { "eadisyon", "eadisyons" }, { "esigorta", "esigortas" } };
            // For example, "einvoice" gives "cmbprocesseinvoices" and "edespatch" gives
            // "cmbprocessedespatches". The returned order is account combo, certificate combo, PIN
            // box, then button, which matches Confirm's first four parameters.
            var combo = "cmbprocess" + (plural.ContainsKey(type) ? plural[type] : type + "s");
            return new[] { combo, "cmbprocess" + type + "certificates", "txtprocess" + type + "pin", "btnconfirmprocess" + type };
        }

        static string[] CancelControls(string type)
        {
            switch (type)
            {
                // These three types drop the leading "e" in some control names but not in others,
                // so their names are listed whole.
                case "edoviz": return new[] { "cmbcanceldovizs", "cmbcanceldovizcertificates", "txtcanceledovizpin", "btnconfirmcanceldoviz" };
                case "eadisyon": return new[] { "cmbcanceladisyons", "cmbcanceladisyoncertificates", "txtcanceleadisyonpin", "btnconfirmcanceladisyon" };
                case "esigorta": return new[] { "cmbcancelsigortas", "cmbcancelsigortacertificates", "txtcancelesigortapin", "btnconfirmcancelsigorta" };
            }
            // For example, "earchive" gives "cmbcancelearchives", "cmbcancelearchivecertificates",
            // "txtcancelearchivepin" and "btnconfirmcancelearchive".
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
                // The thanks is the last caption because e-Arşiv and e-İrsaliye show their
                // question dialog first.
                Assert.Contains("Açılış talebine onay verdiğiniz için teşekkür ederiz", Confirm(c[0], c[1], c[2], c[3], answers: answers).Last());
                // Once the account is opened, that tab no longer lists it, so Pick must find no
                // item.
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
                // Only the e-Fatura and e-İrsaliye closes get both alias boxes filled. The other
                // types close without them.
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
        public void ClosingWithAnotherCustomersCertificateIsRefused()
        {
            LoggedIn();
            // The account is the customer with tax number 9876543210, but the certificate keeps
            // Confirm's default "1234567890-". The tax numbers differ, so the close is refused.
            Assert.Contains("Seçilen hesap ve sertifikanın VKN/TCKN numaraları uyuşmuyor", Assert.Single(Confirm("cmbcanceleinvoices", "cmbcanceleinvoicecertificates", "txtcanceleinvoicepin", "btnconfirmcanceleinvoice", "9876543210")));
            // The integrator is asked through the form's own client for the e-Fatura accounts in
            // status 70. The refused close must have left 9876543210 among them.
            var open = h.Get<elbelia.form.ui32.ERPFaturaService.ERPFaturaInterfaceClient>("wsclient").getCompanyListJsonByInt((int)elbelia.form.ui32.ERPFaturaService.GibAccountRequestType.EInvoice, new[] { 70 });
            Assert.Contains("\"vergi_no\":\"9876543210\"", open);
        }

        [Fact]
        public void AnAccountTabMovesTheAccountToTheCertificatesTaxNumberThenSignsIt()
        {
            LoggedIn();
            var dialogs = Confirm("cmbprocessetickets", "cmbprocesseticketcertificates", "txtprocesseticketpin", "btnconfirmprocesseticket", "7777777777", "5555555555-", "111111", DialogResult.Yes, DialogResult.Yes, DialogResult.OK, DialogResult.OK);
            // Yes to the certificate's tax number and to the change; then the renamed customer, who
            // has no contract, gets the contracts tab's note, and the opening its thanks.
            Assert.Contains("\"5555555555\" vergi numarası size mi ait?", dialogs[0]);
            Assert.Contains("Açılış talebine onay verdiğiniz için teşekkür ederiz", dialogs.Last());
            // The account with company_id 5 in the seed must now carry the certificate's tax
            // number.
            var opened = Newtonsoft.Json.Linq.JArray.Parse(h.Get<elbelia.form.ui32.ERPFaturaService.ERPFaturaInterfaceClient>("wsclient").getCompanyListJsonByInt((int)elbelia.form.ui32.ERPFaturaService.GibAccountRequestType.ETicket, new[] { 70 }));
            Assert.Equal("5555555555", (string)opened.Single(a => (int)a["company_id"] == 5)["vergi_no"]);
        }

        [Fact]
        public void AWrongOrEmptyPinIsNotSigned()
        {
            LoggedIn();
            Assert.True(Pick("cmbprocessetickets", "1234567890"));
            Assert.True(Pick("cmbprocesseticketcertificates", "1234567890-"));
            h.Ui(() => h.Get<TextBox>("txtprocesseticketpin").Text = "000000");
            // The wrong PIN reaches the serial signer and fails there. The empty PIN is refused
            // before any signing.
            Assert.Contains("İmzalanamadı (Seri imzalama sırasında bir hata oluştu", Assert.Single(h.Click("btnconfirmprocesseticket", DialogResult.OK)));
            h.Ui(() => h.Get<TextBox>("txtprocesseticketpin").Text = "");
            Assert.Contains("İmzalanamadı (PIN bilgisi verilmemiş)", Assert.Single(h.Click("btnconfirmprocesseticket", DialogResult.OK)));
            // Neither failed try opens the account, so it is still offered.
            Assert.True(Pick("cmbprocessetickets", "1234567890"), "the account is still to be opened");
        }
    
        [Fact]
        public void TheELedgerOpensWithThePickedPdf()
        {
            LoggedIn();
            // The e-ledger tab uses the archive combo, whose item text holds the name, the tax
            // number and an alias.
            Assert.True(Pick("cmbprocessarchives", "Deneme Yazılım A.Ş. (1234567890,urn:mail:defaultpk"));
            // The path climbs four folders from the test output, as the harness's root does, to
            // the seeded contract PDF.
            h.Ui(() => h.Get<TextBox>("txtpdfpath").Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/IntegratorService/contracts/sozlesme1.pdf"));
            Assert.Contains("Edefter Açılış talebine onay verdiğiniz için teşekkür ederiz", Assert.Single(h.Click("btnconfirmprocessarchive", DialogResult.OK)));
        }

        [Fact]
        public void TheGibRegistryLookupListsTheRowsAndRefusesAnEmptyTaxNumber()
        {
            LoggedIn();
            // An empty tax number gives a single refusal dialog.
            Assert.Contains("VKN/TCKN girilmeli", Assert.Single(h.Click("btnaliasgetir", DialogResult.OK)));
            h.Ui(() => h.Get<TextBox>("txtvkn").Text = "1234567890");
            // The lookup writes its rows to the log. One OK answers the dialog it opens.
            h.Click("btnaliasgetir", DialogResult.OK);
            Assert.Contains("unvan=DENEME YAZILIM A.Ş.", h.Log);
            Assert.Contains("etiket=urn:mail:merkezpk@deneme.example (PK)", h.Log);
        }

        [Fact]
        public void AnOrderGetsTheActivationDatePickedInTheCalendar()
        {
            LoggedIn();
            // The date lies in the future because the service refuses a past activation date.
            var date = DateTime.Today.AddDays(40);
            h.Ui(() =>
            {
                var grid = h.Get<DataGridView>("dgviewOrderProducts");
                h.Get<TabControl>("tabcontrol").SelectedTab = h.Get<TabPage>("taborders");
                // The row is found by its seq value, not by its position, so the grid's order does
                // not matter.
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["seq"].Value == 2).Index;
                // A double click on the activation cell is simulated, and the date is then set on
                // the form's MonthCalendar.
                Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(grid.Columns["activation_datetime"].Index, row));
                h.Form.MonthCalendar.SetDate(date);
                // A click on the grid is raised after the date is set, as a user's next click
                // would come.
                Raise(grid, "OnClick", EventArgs.Empty);
            });
            h.Click("btnupdateorder", DialogResult.OK);
            var orders = Newtonsoft.Json.Linq.JArray.Parse(h.Get<elbelia.form.ui32.ERPFaturaService.ERPFaturaInterfaceClient>("wsclient").getOrders("1234567890"));
            // DateTime.Today has no time part, so the stored date can be compared exactly.
            Assert.Equal(date, (DateTime)orders.First(o => (int)o["seq"] == 2)["activation_datetime"]);
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // This calls the control's protected On... method whose single parameter has e's exact
            // runtime type, so the control raises its event as if from input. For example,
            // DataGridViewCellEventArgs selects OnCellDoubleClick. If no overload matches,
            // GetMethod gives null and Invoke throws.
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        [Fact]
        public void TheExitTabLogsOut()
        {
            LoggedIn();
            h.Ui(() =>
            {
                // As a press from the login page: the mouse-down selects the tab, then MouseClick
                // comes at the point the header stood on before.
                var tabs = h.Get<TabControl>("tabcontrol");
                // The header rectangle is read for the exit tab, and the click goes to its centre.
                var rect = tabs.GetTabRect(tabs.TabPages.IndexOf(h.Get<TabPage>("tabpageexit")));
                tabs.SelectedTab = h.Get<TabPage>("tabpageexit");
                Raise(tabs, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, 0));
            });
            Assert.Equal("Çıkış yapıldı", h.Ui(() => h.Get<Label>("lbllogin").Text));
            // Logging out must drop the integrator client as well as lock the tabs again.
            Assert.Null(h.Get<object>("wsclient"));
            Assert.False(h.Ui(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled));
        }

        /// <summary>Selects the contracts' customer, as the combo on the contracts tab does.</summary>
        void Customer(string name)
        {
            Assert.True(Pick("cmbprocesscontracts", name));
        }

        string ContractStatus()
        {
            // Only the first row is read. Each customer in these tests has a single contract row.
            return h.Ui(() => (string)h.Get<DataGridView>("dgviewContracts").Rows[0].Cells["statusdesc"].Value);
        }

        /// <summary>Logs in, chooses Örnek's pending contract, the certificate and the PIN, then signs.</summary>
        string[] SignOrneksContract(string certificate, string pin, params DialogResult[] answers)
        {
            LoggedIn();
            Customer("Örnek");
            Assert.True(Pick("cmbcontractcertificates", certificate));
            h.Ui(() => h.Get<TextBox>("txtcontractpin").Text = pin);
            return h.Click("btnsign", answers);
        }

        /// <summary>
        /// The first customer's contract is already signed, so the form stays on the login tab.
        /// Picking Örnek, whose contract is pending, makes the form switch to the contracts tab on
        /// its own, which is why the switch is awaited.
        /// </summary>
        [Fact]
        public void APendingContractSelectsTheContractsTabWhileASignedOneDoesNot()
        {
            LoggedIn();
            Assert.Equal("İmzalandı", ContractStatus());
            Assert.Same(h.Get<TabPage>("tabpagegiris"), h.Ui(() => h.Get<TabControl>("tabcontrol").SelectedTab));
            Customer("Örnek");
            h.WaitFor(() => h.Get<TabControl>("tabcontrol").SelectedTab == h.Get<TabPage>("tabcontracts"), "the contracts tab");
            Assert.Equal("İmza bekliyor", ContractStatus());
            Assert.True(h.Ui(() => h.Get<Button>("btnsign").Enabled));
            // While the contract waits for a signature, the document tabs stay locked.
            Assert.False(h.Ui(() => h.Get<TabPage>("tabpageprocesseinvoice").Enabled));
        }

        [Fact]
        public void PendingContractsAreSignedWithTheChosenCertificate()
        {
            // The certificate and PIN belong to the contract's own customer, 9876543210.
            Assert.Contains("İmzalama tamamlandı.", Assert.Single(SignOrneksContract("9876543210-", "654321", DialogResult.OK)));
            Assert.Equal("İmzalandı", ContractStatus());
        }

        [Fact]
        public void AWrongPinOrNoCertificateSignsNoContract()
        {
            Assert.Contains("e-Sözleşme İmzalanamadı ( imzalı belge alınamadı )", Assert.Single(SignOrneksContract("9876543210-", "000000", DialogResult.OK)));
            Assert.Contains("PIN hatalı", h.Log);
            // A bound combo takes -1 only at the second try.
            h.Ui(() => h.Get<ComboBox>("cmbcontractcertificates").SelectedIndex = h.Get<ComboBox>("cmbcontractcertificates").SelectedIndex = -1);
            // With no certificate selected, the form refuses before signing, and the contract
            // stays pending.
            Assert.Contains("Sertifika seçilmeli", Assert.Single(h.Click("btnsign", DialogResult.OK)));
            Assert.Equal("İmza bekliyor", ContractStatus());
        }

        [Fact]
        public void AnotherCustomersCertificateOffersToSwitch()
        {
            // The first dialog names the other customer's tax number. Answering No leads to the
            // second dialog, which asks for the right seal or e-signature.
            var dialogs = SignOrneksContract("1234567890-", "123456", DialogResult.No, DialogResult.OK);
            Assert.Contains("\"1234567890\" vergi numaralı", dialogs[0]);
            Assert.Contains("doğru malimühür veya e-imzayı takınız", dialogs[1]);
        }

        [Fact]
        public void ACertificateOfNoCustomerChangesTheCustomersTaxNumber()
        {
            // This certificate's tax number belongs to no customer. Two Yes answers accept it and
            // rename the customer, and the OK answers the completion dialog.
            var dialogs = SignOrneksContract("5555555555-", "111111", DialogResult.Yes, DialogResult.Yes, DialogResult.OK);
            Assert.Contains("\"5555555555\" vergi numarası size mi ait?", dialogs[0]);
            Assert.Contains("İmzalama tamamlandı.", dialogs.Last());
            // The contracts combo now shows the customer under the certificate's tax number.
            Assert.Contains("Yeni Firma A.Ş. (5555555555)", h.Ui(() => h.Get<ComboBox>("cmbprocesscontracts").Text));
        }

        [Fact]
        public void ContractsAreDownloadedAsAZip()
        {
            LoggedIn();
            // A unique temporary name keeps runs apart. The harness's Answer types it into the
            // save dialog's ".zip" file-name box.
            h.SavePath = Path.Combine(Path.GetTempPath(), "sozlesmeler_" + Guid.NewGuid() + ".zip");
            // One OK answers the save dialog through SavePath, and the other answers the dialog
            // that follows it.
            h.Click("btndownload", DialogResult.OK, DialogResult.OK);
            var entries = elbelia.common.Zipping.zip2XmlNew(File.ReadAllBytes(h.SavePath));
            Assert.Equal("sozlesme1.pdf", Assert.Single(entries).Key);
            // The single entry's text must begin with a PDF file's header.
            Assert.StartsWith("%PDF-", Assert.Single(entries).Value);
        }
    }
}
