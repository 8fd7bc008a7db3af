/*
 * Handles sign-in, tab navigation and the account-request screens of the main form. Signing in
 * hashes the password with Security.sha256 and opens a new ERPFaturaInterfaceClient in wsclient.
 * It also fills customers, taxnumberOfCustomers and selectedTaxnumber, which refresh_combos and
 * the background contract and order loads then read. Clicking a tab either signs out and drops
 * wsclient, or points the form's Enter key and focus at that tab's confirm button and PIN box. The
 * query and confirm handlers all call through wsclient, so they need a prior successful sign-in.
 * They report failures the same way: Append to the on-form log, Tools.logError, then a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.Collections;
using Newtonsoft.Json;
using System.Collections.Specialized;
using System.ServiceModel.Security;
using elbelia.common;
using NLog;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Signs the user in, loads the list of accounts the user may work on, and starts the
        /// background loads for the first account. Every failure path disables the tabs and returns
        /// early, so the tab jump at the end runs only after a sign-in that found at least one
        /// account.
        /// </summary>
        private void btnlogin_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Cleared first so that the jump at the end only uses a tab chosen during this
            // sign-in.
            tabToSelect = null;
            user = txtuser.Text;
            string pass = txtpass.Text;
            lbllogout.Text = lbllogin.Text = "";
            lbllogout.Refresh();
            lbllogin.Refresh();
            // Only the SHA-256 hash of the password is passed to SignIn; the plain text stays in
            // the local variable.
            cryptedpass = Security.sha256(pass);
            // A fresh client is made on every click and replaces any earlier one. Every later
            // service call in this form goes through this instance.
            wsclient = new elbelia.form.ui32.ERPFaturaService.ERPFaturaInterfaceClient();
            try
            {
                // SignIn reports success as its return value and hands back the accounts through
                // the out array. Each entry is a single string holding a tax number and a name
                // separated by '^'.
                if (wsclient.SignIn(out var customersInIşlemYapılabilecekHesaplar, user, cryptedpass))
                {
                    // All three account fields are reset before filling. A sign-in that returns a
                    // null array therefore leaves no accounts from an earlier user behind.
                    customers = new List<object>();
                    taxnumberOfCustomers = new string[0];
                    selectedTaxnumber = null;
                    if (customersInIşlemYapılabilecekHesaplar != null)
                    {
                        // Each entry is split on '^': part 0 becomes taxnumber and part 1 becomes
                        // name, and the list is sorted by name. For example, "1234567890^Acme"
                        // gives name "Acme" and taxnumber "1234567890". An entry without '^'
                        // throws IndexOutOfRangeException, which lands in the general catch below.
                        customers = customersInIşlemYapılabilecekHesaplar.Select(t => new
                        {
                            name = t.Split('^')[1],
                            taxnumber = t.Split('^')[0]
                        }).OrderBy(t => t.name).ToList<object>();
                        // The items are anonymous objects stored as object, so dynamic is used to
                        // read taxnumber back out. The result keeps the same name order as
                        // customers.
                        taxnumberOfCustomers = customers.Select(t => (string)((dynamic)t).taxnumber).ToArray();
                        if (taxnumberOfCustomers != null && taxnumberOfCustomers.Length > 0)
                        {
                            // The first account becomes the default selection. If the list is null
                            // or empty, selectedTaxnumber stays empty, as it was cleared above for
                            // this sign-in.
                            selectedTaxnumber = taxnumberOfCustomers[0];
                        }
                    }

                    Append("oturum başarılı.");
                    // Runs after the account fields are set so the combo boxes are built from this
                    // sign-in's accounts.
                    refresh_combos();
                    lbllogout.Text = "";
                    lbllogin.Text = "giriş yapıldı";
                    if (!string.IsNullOrEmpty(selectedTaxnumber))
                    {
                        // The contract and order loads are started only when there is an account
                        // to load them for.
                        GetContractsWithContentAsync().Start();
                        GetOrderWithContentAsync().Start();
                    }
                    else
                    {
                        // The service accepted the credentials and the labels already read as
                        // signed in. This branch only reports that no account is linked to the
                        // user, and its return skips the tab jump.
                        Refresh();
                        var ex = "kullanıcıya bağlı hesap bulunamadı!";
                        Append(ex);
                        Tools.logError(logger, ex);
                        MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    // Rejected credentials leave the tabs disabled, so the account screens cannot
                    // be used until a sign-in succeeds.
                    Cursor.Current = Cursors.Default;
                    Refresh();
                    setTabControlsAccessibility(enabled: false);
                    var ex = "oturum başarısız!";
                    Append(ex);
                    Tools.logError(logger, ex);
                    MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (FaultException<ERPFaturaService.ERPFaturaFaultType> fex1)
            {
                // The typed FaultException<ERPFaturaFaultType> carries the service's own error
                // text in Detail.errordesc. It has to be caught before the plain FaultException,
                // which it derives from.
                Cursor.Current = Cursors.Default;
                Refresh();
                setTabControlsAccessibility(enabled: false);
                var ex = fex1.Detail.errordesc;
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (CommunicationObjectFaultedException fex2)
            {
                // Raised when the client's channel is already in the faulted state; the message
                // asks the user to sign in again, which creates a new client.
                Cursor.Current = Cursors.Default;
                Refresh();
                setTabControlsAccessibility(enabled: false);
                var ex = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + fex2.Message + ")";
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (FaultException fex3)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                setTabControlsAccessibility(enabled: false);
                var ex = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + fex3.Message + ")";
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception ex0)
            {
                // Anything not raised by the service or channel is reported as a local error. This
                // includes a malformed account entry from the split above.
                Cursor.Current = Cursors.Default;
                Refresh();
                setTabControlsAccessibility(enabled: false);
                var ex = "Lokal bilgisayarda hata oluştu: " + ex0.Message;
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // Runs on every return above as well, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
            // atlanılacak sekme var ise atla
            if (tabToSelect != null)
            {
                // Reached only when an account was found, since every other path has returned.
                tabcontrol.SelectTab(tabToSelect);
            }
        }

        /// <summary>
        /// Tab selection is worked out from the mouse position rather than from SelectedIndex. This
        /// lets a click on the exit tab sign out without first leaving that tab selected.
        /// </summary>
        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TabControl tabControl = sender as TabControl;
                TabControl.TabPageCollection tabs = tabControl.TabPages;
                // Finds the tab whose header rectangle contains the click point. First throws if
                // none does, and that is reported through the catch at the end of this method.
                TabPage t = (from TabPage t1 in (System.Collections.IEnumerable)tabs
                             where tabControl.GetTabRect(tabs.IndexOf(t1)).Contains(e.Location)
                             select t1).First();

                // Sign-out path: the tabs are disabled and the labels updated before the service
                // is contacted, so the form looks signed out even if SignOut fails.
                if (t == tabpageexit)
                {
                    setTabControlsAccessibility(enabled: false);
                    lbllogin.Text = lbllogout.Text = "Çıkış yapıldı";
                    if (wsclient != null)
                    {
                        try
                        {
                            // Errors from SignOut are ignored, and the finally block sets wsclient
                            // to null either way. After this, handlers that call wsclient throw a
                            // NullReferenceException until the next sign-in.
                            wsclient.SignOut();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            wsclient = null;
                        }
                    }
                    else
                    {
                        // wsclient is null when no sign-in has happened or sign-out has already
                        // run.
                        var ex = "Sisteme giriş yapılmamış veya daha önce çıkılmış";
                        Append(ex);
                    }
                    // The login tab is selected through three calls in a row, then Enter is tied
                    // back to the login button.
                    tabpagegiris.Select();
                    tabcontrol.SelectedTab = tabpagegiris;
                    tabcontrol.SelectTab(tabpagegiris);
                    this.AcceptButton = this.btnlogin;
                }
                else if (t == tabpageprocesseinvoice)
                {
                    // Each account tab below makes Enter press its own confirm button and, where
                    // it has one, moves focus into its PIN box. The e-invoice tab also re-enables
                    // its confirm button and hides btnGibWeb each time it is opened.
                    this.AcceptButton = this.btnconfirmprocesseinvoice;
                    this.ActiveControl = this.txtprocesseinvoicepin;
                    btnconfirmprocesseinvoice.Enabled = true;
                    btnGibWeb.Visible = false;
                }
                else if (t == tabpagecanceleinvoice)
                {
                    this.AcceptButton = this.btnconfirmcanceleinvoice;
                    this.ActiveControl = this.txtcanceleinvoicepin;
                }
                else if (t == tabpageprocessarchive)
                {
                    // The archive tab sets no focus; its confirm handler reads a PDF path instead
                    // of a PIN.
                    this.AcceptButton = this.btnconfirmprocessarchive;
                }
                else if (t == tabpagecancelarchive)
                {
                    this.AcceptButton = this.btnconfirmcancelarchive;
                    this.ActiveControl = this.txtcancelarchivepin;
                }
                else if (t == tabpageprocessearchive)
                {
                    this.AcceptButton = this.btnconfirmprocessearchive;
                    this.ActiveControl = this.txtprocessearchivepin;
                }
                else if (t == tabpagecancelearchive)
                {
                    this.AcceptButton = this.btnconfirmcancelearchive;
                    this.ActiveControl = this.txtcancelearchivepin;
                }
                else if (t == tabpageprocessedespatch)
                {
                    this.AcceptButton = this.btnconfirmprocessedespatch;
                    this.ActiveControl = this.txtprocessedespatchpin;
                }
                else if (t == tabpagecanceledespatch)
                {
                    this.AcceptButton = this.btnconfirmcanceledespatch;
                    this.ActiveControl = this.txtcanceledespatchpin;
                }
                else if (t == tabpageprocessesevoucher)
                {
                    this.AcceptButton = this.btnconfirmprocessesevoucher;
                    this.ActiveControl = this.txtprocessesevoucherpin;
                }
                else if (t == tabpagecancelesevoucher)
                {
                    this.AcceptButton = this.btnconfirmcancelesevoucher;
                    this.ActiveControl = this.txtcancelesevoucherpin;
                }
                else if (t == tabpageprocessepreceipt)
                {
                    this.AcceptButton = this.btnconfirmprocessepreceipt;
                    this.ActiveControl = this.txtprocessepreceiptpin;
                }
                else if (t == tabpagecancelepreceipt)
                {
                    this.AcceptButton = this.btnconfirmcancelepreceipt;
                    this.ActiveControl = this.txtcancelepreceiptpin;
                }
                else if (t == tabpageprocesseticket)
                {
                    this.AcceptButton = this.btnconfirmprocesseticket;
                    this.ActiveControl = this.txtprocesseticketpin;
                }
                else if (t == tabpagecanceleticket)
                {
                    this.AcceptButton = this.btnconfirmcanceleticket;
                    this.ActiveControl = this.txtcanceleticketpin;
                }
                else if (t == tabpageprocessedoviz)
                {
                    this.AcceptButton = this.btnconfirmprocessedoviz;
                    this.ActiveControl = this.txtprocessedovizpin;
                }
                else if (t == tabpagecanceledoviz)
                {
                    this.AcceptButton = this.btnconfirmcanceldoviz;
                    this.ActiveControl = this.txtcanceledovizpin;
                }
                else if (t == tabpageprocesseadisyon)
                {
                    this.AcceptButton = this.btnconfirmprocesseadisyon;
                    this.ActiveControl = this.txtprocesseadisyonpin;
                }
                else if (t == tabpagecanceleadisyon)
                {
                    this.AcceptButton = this.btnconfirmcanceladisyon;
                    this.ActiveControl = this.txtcanceleadisyonpin;
                }
                else if (t == tabpageprocessesigorta)
                {
                    this.AcceptButton = this.btnconfirmprocessesigorta;
                    this.ActiveControl = this.txtprocessesigortapin;
                }
                else if (t == tabpagecancelesigorta)
                {
                    this.AcceptButton = this.btnconfirmcancelsigorta;
                    this.ActiveControl = this.txtcancelesigortapin;
                }
            }
            catch (Exception ex)
            {
                // Catches a click outside every tab header as well as any error raised while
                // handling the selected tab.
                Cursor.Current = Cursors.Default;
                Refresh();
                var exs = ex.Message;
                Append(exs);
                Tools.logError(logger, exs);
                MessageBox.Show(exs, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }


        /// <summary>
        /// Asks the GİB portal whether the given tax or ID number and e-mail match a registration.
        /// It returns true only when the second key/value pair of the JSON reply has the exact
        /// string value "true". Any exception, including a network error, an unparsable reply or a
        /// reply with a single pair, makes it return false.
        /// </summary>
        public bool GIBSorgula(string vknTckn, string mail)
        {
            try
            {

                using (var client = new WebClient())
                {
                    var values = new NameValueCollection();
                    values["vkntckn"] = vknTckn;
                    values["mail"] = mail;

                    // The two values are posted as form fields with WebClient.UploadValues, which
                    // returns the raw response bytes.
                    var response = client.UploadValues("https://portal.efatura.gov.tr/efaturabasvuru/dispatch?cmd=BASVURU_SORGULA_DETAYLI\r\n", "POST", values);

                    var responseString = Encoding.UTF8.GetString(response);
                    // The reply is read as a flat JSON object of string values and turned into a
                    // list of pairs so it can be indexed by position.
                    var deserialized = JsonConvert.DeserializeObject<Dictionary<string, string>>(responseString).ToList();

                    if (deserialized.Count() > 0)
                    {
                        // Checks index 1, so a reply with exactly one pair throws here and the
                        // catch returns false.
                        if (deserialized[1].Value == "true")
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up the GİB registration records for the number in txtvkn through the service and
        /// writes them to the on-form log. A message box only points the user to that log.
        /// </summary>
        private void btnaliasgetir_Click(object sender, EventArgs e)
        {
            // An empty box is rejected before any service call and before the wait cursor is set.
            if (string.IsNullOrEmpty(txtvkn.Text))
            {
                var ex = "GİB'den sorgulanacak VKN/TCKN girilmeli";
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }


            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var taxnumber = txtvkn.Text;

                var ex = taxnumber + " için GİBden sorgulama yapılıyor";
                Append(ex);
                // The start of the query is written through Tools.logError as well as to the
                // on-form log.
                Tools.logError(logger, ex);
                // Uses the signed-in client. After sign-out wsclient is null, and the resulting
                // exception shows as a local error.
                var gibs = this.wsclient.getGIBRegistrationInfo(taxnumber);

                Append("======================================================");
                Append(taxnumber + " vln/tckn GİB kayıtları aşağıdaki gibidir:");
                Append("");
                // Each record is printed as four lines plus a blank line, with the alias followed
                // by its alias type in parentheses.
                foreach (var gib in gibs)
                {
                    Append("vkn/tckn=" + gib.vkn);
                    Append("unvan=" + gib.GIBname);
                    Append("türü=" + gib.GIBcompanytype);
                    Append("etiket=" + gib.GIBalias + " (" + gib.GIBaliastype + ")");
                    Append("");
                }
                Append("======================================================");
                Append("");

                MessageBox.Show("Gib bilgileri için LOGa bakınız", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (FaultException<ERPFaturaService.ERPFaturaFaultType> fex1)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var exs = fex1.Detail.errordesc;
                Append(exs);
                Tools.logError(logger, exs);
                MessageBox.Show(exs, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (CommunicationObjectFaultedException fex2)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var exs = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + fex2.Message + ")";
                Append(exs);
                Tools.logError(logger, exs);
                MessageBox.Show(exs, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (FaultException fex3)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var exs = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + fex3.Message + ")";
                Append(exs);
                Tools.logError(logger, exs);
                MessageBox.Show(exs, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception ex0)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var exs = "Lokal bilgisayarda hata oluştu: " + ex0.Message;
                Append(exs);
                Tools.logError(logger, exs);
                MessageBox.Show(exs, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Passes this tab's account combo, certificate combo, PIN text, the EInvoice request type
        /// and both alias boxes to processAccountGeneric. Any exception it throws is shown as its
        /// bare message.
        /// </summary>
        private void btnconfirmprocesseinvoice_Click(object sender, EventArgs e)
        {
            try
            {
                processAccountGeneric(cmbprocesseinvoices, cmbprocesseinvoicecertificates, txtprocesseinvoicepin.Text, ERPFaturaService.GibAccountRequestType.EInvoice, txtprocesseinvoicealiasgb, txtprocesseinvoicealiaspk);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var exs = ex.Message;
                Append(exs);
                Tools.logError(logger, exs);
                MessageBox.Show(exs, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Same wrapper as the e-invoice confirm handler, but it calls cancelAccountGeneric with
        /// the cancel tab's controls.
        /// </summary>
        private void btnconfirmcanceleinvoice_Click(object sender, EventArgs e)
        {
            try
            {
                cancelAccountGeneric(cmbcanceleinvoices, cmbcanceleinvoicecertificates, txtcanceleinvoicepin.Text, ERPFaturaService.GibAccountRequestType.EInvoice, txtcanceleinvoicealiasgb, txtcanceleinvoicealiaspk);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var exs = ex.Message;
                Append(exs);
                Tools.logError(logger, exs);
                MessageBox.Show(exs, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Both refresh buttons rebuild the combos from the account fields filled at sign-in.
        /// </summary>
        private void btnprocessrefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            refresh_combos();
            Cursor.Current = Cursors.Default;
        }
        private void btncancelrefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            refresh_combos();
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Sends the signed PDF at the path held in txtpdfpath as the customer's e-ledger opening
        /// approval for the chosen account.
        /// </summary>
        private void btnconfirmprocessarchive_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is converted to a string before the check, so with nothing
                // selected this call throws and the user sees a local error instead of the message
                // below.
                if (string.IsNullOrEmpty(cmbprocessarchives.SelectedValue.ToString()))
                {
                    var ex = "Hesap seçilmeli";
                    Append(ex);
                    Tools.logError(logger, ex);
                    MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Only checks that the path contains ".pdf" somewhere in its text.
                if (!txtpdfpath.Text.Contains(".pdf"))
                {
                    var ex = ".pdf uzantılı dosya seçilmeli";
                    Append(ex);
                    Tools.logError(logger, ex);
                    MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The whole file is read into memory before the wait cursor is set; a missing file
                // ends up in the general catch.
                var reportData = File.ReadAllBytes(txtpdfpath.Text);

                Cursor.Current = Cursors.WaitCursor;
                var selectedValue = cmbprocessarchives.Text.ToString();
                // The combo text is expected to end with the two account values in parentheses.
                // For "Acme (123,456)" the '(' is at index 5, so startIndex is 6, length is 14 - 6
                // - 1 = 7, and the substring is "123,456". Without '(' IndexOf gives -1, so the
                // whole text minus its last character is used.
                var startIndex = selectedValue.IndexOf("(") + 1;
                var length = (selectedValue.Length - startIndex - 1);
                selectedValue = selectedValue.Substring(startIndex, length);
                var tcIdVe = selectedValue.Split(',');
                // The call is made only when the text splits on ',' into exactly two non-empty
                // parts.
                if (!string.IsNullOrEmpty(cmbprocessarchives.Text) && tcIdVe.Length == 2 && !string.IsNullOrEmpty(tcIdVe[0]) && !string.IsNullOrEmpty(tcIdVe[1]))
                {
                    // Sends both parsed values and the PDF bytes to
                    // putCustomerSignedProcessArchiveXml.
                    var methodresult = wsclient.putCustomerSignedProcessArchiveXml(tcIdVe[0], tcIdVe[1], reportData);
                    // Only the basarili result code is reported. Any other code, or text that
                    // fails the check above, leaves the method with no message.
                    if (methodresult.resultcode == ERPFaturaService.EnumResultCodes.basarili)
                    {
                        var okmess = customerNameInCertificatex + "(" + selectedValue + ") hesabınızın Edefter Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine +
                                 "Açılış talebiniz alınmıştır." + Environment.NewLine +
                                 "Temsilcilerimiz onay verdiğinde Edefter servisiniz kullanıma açılacaktır.";
                        // Refreshes the accounts before the message box is shown, so the lists
                        // reflect the new request once it is closed.
                        refresh_accounts();
                        Append(okmess);
                        Tools.logInfo(logger, okmess);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(okmess, methodresult.resultdesc, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                }
            }
            catch (FaultException<ERPFaturaService.ERPFaturaFaultType> fex1)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var ex = fex1.Detail.errordesc;
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (CommunicationObjectFaultedException fex2)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var ex = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + fex2.Message + ")";
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (FaultException fex3)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var ex = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + fex3.Message + ")";
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception ex0)
            {
                Cursor.Current = Cursors.Default;
                Refresh();
                var ex = "Lokal bilgisayarda hata oluştu: " + ex0.Message;
                Append(ex);
                Tools.logError(logger, ex);
                MessageBox.Show(ex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
