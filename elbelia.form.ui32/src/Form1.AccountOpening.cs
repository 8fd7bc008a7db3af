/*
 * Checks a request to open an account of the given request type, then gets it signed by the
 * customer and sent back through the service client. Failed checks all follow the same steps:
 * write the message to the on-screen log and the logger, restore the cursor, show a dialog and
 * return. For e-invoice and e-despatch requests, the gb/pk aliases are validated first and an
 * external application-status endpoint is queried. Next, the selected certificate's tax number is
 * matched against the selected company. On a mismatch the user may switch companies or sign in
 * again, and both paths rewrite the shared customer name and tax-number fields. After that, the
 * integrator-signed XML is fetched, signed with the chosen certificate, verified locally and
 * uploaded, and the account list is refreshed on success.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using elbelia.common;
using GIBAccountStatus = elbelia.common.Enums.GIBAccountStatus;
using elbelia.form.ui32.ERPFaturaService;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
  /// <summary>
  /// The two alias text boxes are optional and are read only for EInvoice and EDespatch. For every
  /// other request type, both aliases stay null and are passed that way to
  /// getIntegratorSignedProcessXml. The pin is passed unchanged to signXmlSerial.
  /// </summary>
  private void processAccountGeneric(ComboBox cmbprocessaccount, ComboBox cmbprocesscertificates, string pin, GibAccountRequestType gibAccountRequestType, TextBox txtprocessaliasgb = null, TextBox txtprocessaliaspk = null)
        {

            // Every exception below lands in one of the typed catch blocks at the end, and the
            // finally block restores the cursor on every exit, including the early returns.
            try
            {
                //Hesap seçili mi?
                if (cmbprocessaccount.SelectedValue == null)
                {
                    // SelectedValue is null when nothing is selected or the combo has no bound
                    // value.
                    var msg = "Hesap seçilmeli";
                    Append(msg);
                    Tools.logError(logger, msg);
                    // The default cursor is restored before the modal dialog, so the dialog does
                    // not appear while the wait cursor is shown.
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // A selected item whose value prints as an empty string is rejected the same way
                // as having no selection.
                if (string.IsNullOrEmpty(cmbprocessaccount.SelectedValue.ToString()))
                {
                    var msg = "Hesap seçilmeli";
                    Append(msg);
                    Tools.logError(logger, msg);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                //EInvoice ve EDespatch hesapları açılırken Alias kontrolü yapılmalı
                string processaliasgb = null;
                string processaliaspk = null;
                // For these two types, the gb/pk pair must pass every check below, in order,
                // before the certificate is looked at.
                if (gibAccountRequestType == GibAccountRequestType.EInvoice || gibAccountRequestType == GibAccountRequestType.EDespatch)
                {
                    // A null text box leaves its alias null, which the checks below treat the same
                    // as an empty entry.
                    processaliasgb = txtprocessaliasgb?.Text.Trim();
                    processaliaspk = txtprocessaliaspk?.Text.Trim();

                    //İkisi de girilmemişse
                    if (string.IsNullOrEmpty(processaliasgb) && string.IsNullOrEmpty(processaliaspk))
                    {
                        var msg = "Gb/Pk Etiketlerinden enaz biri verilmelidir";
                        Append(msg);
                        Tools.logError(logger, msg);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //Ikisi de sadece white space içeriyorsa
                    if (string.IsNullOrWhiteSpace(processaliasgb) && string.IsNullOrWhiteSpace(processaliaspk))
                    {
                        var msg = "Gb/Pk Etiketlerinden enaz biri verilmelidir";
                        Append(msg);
                        Tools.logError(logger, msg);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //İkisi de aynı değerdeyse
                    if (processaliasgb == processaliaspk)
                    {
                        var msg = "Gb/Pk Etiketleri aynı olamaz";
                        Append(msg);
                        Tools.logError(logger, msg);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //Aliaslar için format kontrolleri yapılmalıdır
                    if (!string.IsNullOrEmpty(processaliasgb) && !processaliasgb.ToLower().Contains("gb"))
                    {
                        var msg = "Gb Etiketi \"gb\" ifadesini içermelidir";
                        Append(msg);
                        Tools.logError(logger, msg);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Like the gb check, this runs only when a pk alias was entered, so a blank pk
                    // box skips both this test and the pattern test below.
                    if (!string.IsNullOrEmpty(processaliaspk) && !processaliaspk.ToLower().Contains("pk"))
                    {
                        var msg = "Pk Etiketi \"pk\" ifadesini içermelidir";
                        Append(msg);
                        Tools.logError(logger, msg);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    if (!string.IsNullOrEmpty(processaliasgb))
                    {
                        // The aliasRegex field is used for both aliases, so gb and pk aliases must
                        // satisfy the same pattern.
                        Match match = aliasRegex.Match(processaliasgb);
                        if (!match.Success)
                        {
                            var msg = "Gb Etiketi hatalı, doğru içerik ve formatta verilmeli (Örnek: urn:mail:defaultgb@firma.example gibi)";
                            Append(msg);
                            Tools.logError(logger, msg);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }

                    if (!string.IsNullOrEmpty(processaliaspk))
                    {
                        Match match = aliasRegex.Match(processaliaspk);
                        if (!match.Success)
                        {
                            var msg = "Pk Etiketi hatalı, doğru içerik ve formatta verilmeli (Örnek: urn:mail:defaultpk@firma.example gibi)";
                            Append(msg);
                            Tools.logError(logger, msg);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }

                    //Hesap açılışı için GIB üzerinde e fatura başvurusu yapılmış olmalı
                    try
                    {
                        // The endpoint is queried with the selected company's tax number. Only a
                        // response body containing the exact phrase tested below stops the flow.
                        // Any exception in this block, including a non-success status from
                        // EnsureSuccessStatusCode, is swallowed by the empty catch, and the flow
                        // goes on to the certificate checks.
                        HttpClient httpClient = new HttpClient();
                        HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Post, "https://ebelgebasvuru.gib.gov.tr/api/v1/efaturabasvuru/basvuruSorgula");
                        // The company is found by comparing company_id with the parsed combo
                        // value. If no company matches, vergi_no resolves to null, and
                        // string.Replace with null deletes the placeholder, so the body becomes
                        // {"vknTckn":""}.
                        StringContent stringContent = new StringContent("{\"vknTckn\":\"#VKN#\"}".Replace("#VKN#", companylist.Where(t => t.company_id == Tools.IsItNumber(cmbprocessaccount.SelectedValue.ToString())).FirstOrDefault()?.vergi_no), Encoding.UTF8, "application/json");
                        requestMessage.Content = stringContent;

                        // POST request'i gönder
                        HttpResponseMessage response = httpClient.SendAsync(requestMessage).Result;

                        // Yanıtı işle
                        response.EnsureSuccessStatusCode();
                        // Result blocks the UI thread until the request completes, both for the
                        // send and for reading the body.
                        string responseBody = response.Content.ReadAsStringAsync().Result;
                        if (responseBody.Contains("e-Fatura başvurusu yapabilirsiniz") == true)
                        {
                            var msg = "GİB sisteminde başvuru kaydınız bulunmamaktadır. Lütfen önce e-Fatura başvurusunu tamamlayınız.";
                            Append(msg);
                            Tools.logError(logger, msg);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    catch { }
                }

                //Sertifikalar seçilmiş mi?
                if (string.IsNullOrEmpty((string)cmbprocesscertificates.SelectedValue))
                {
                    var msg = "Sertifika seçilmeli";
                    Append(msg);
                    Tools.logError(logger, msg);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                //Parse certificates and fill customerTaxnumberInCertificate and customerNameInCertificate
                customerNameInCertificatex = "";
                customerTaxnumberInCertificate = "";
                // The combo's display text is parsed, not its value. Group 1 is taken as the tax
                // number and group 3 as the name. Count > 3 ensures groups 1 to 3 exist, since
                // group 0 is the whole match.
                Match m = accoutCertificateRegex.Match(cmbprocesscertificates.Text);
                if (m.Success && m.Groups.Count > 3)
                {
                    customerNameInCertificatex = m.Groups[3].Value;
                    customerTaxnumberInCertificate = m.Groups[1].Value;
                }

                Cursor.Current = Cursors.WaitCursor;

                // cid is parsed once here. The integrator-XML request and the upload at the end
                // both use it, even when a later branch switches the customer fields to another
                // company.
                int cid = Tools.IsItNumber(cmbprocessaccount.SelectedValue.ToString());
                var selectedCompany = companylist.Where(t => t.company_id == cid).FirstOrDefault();
                // If no company has this id, selectedCompany is null and this line throws
                // NullReferenceException, which is reported through the general catch as a local
                // error.
                customerNameInCustomers = selectedCompany.name; //müşteri unvanı
                customerTaxnumberInCustomers = selectedCompany.vergi_no; //Müşteri vergi numarası ya da tckn

                // A company with an empty name or tax number falls through to the final else
                // branch.
                if (!string.IsNullOrEmpty(customerNameInCustomers) && !string.IsNullOrEmpty(customerTaxnumberInCustomers))
                {
                    //kullanılacak sertifikanın geçerlilik tarihi:
                    dynamic selectedcertificate = cmbprocesscertificates.SelectedItem;
                    DateTime dtoday = DateTime.Now;
                    // The range is inclusive at both ends and uses local time. A certificate that
                    // is not yet valid also gets this "expired" message.
                    if (!(dtoday >= selectedcertificate.validFrom && dtoday <= selectedcertificate.validTo))
                    {
                        string msgex = "İmzanızın son kullanma tarihi geçmiş." + Environment.NewLine
                               + "(Geçerlilik süresi " + ((DateTime)selectedcertificate.validFrom).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " - " + ((DateTime)selectedcertificate.validTo).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + ")." + Environment.NewLine + Environment.NewLine + "Lütfen geçerli Mali-mühür veya E-imza'nızı kullandığınızdan emin olunuz, aksi halde Mali-mühür veya E-imza'nızı yenilemeniz gerekmektedir.";
                        Append(msgex);
                        Tools.logError(logger, msgex);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msgex, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //vergi_no farklı olduğunda imza(daha doğrusu serialNo) ile vergi_no uyuşmuyor
                    if (customerTaxnumberInCertificate != customerTaxnumberInCustomers)
                    {
                        string msg;
                        int selectedcid;
                        // FindString returns the first account whose display text starts with the
                        // certificate's tax number, ignoring case, or -1 if none does. It depends
                        // on account entries being listed with the tax number first.
                        int index = cmbprocessaccount.FindString(customerTaxnumberInCertificate);
                        if (index > -1) //var ise
                        {
                            // The item is read dynamically, so it must have a value member holding
                            // the company id.
                            dynamic cc = cmbprocessaccount.Items[index];
                            selectedcid = Tools.IsItNumber(cc.value.ToString());
                            selectedCompany = companylist.Where(t => t.company_id == selectedcid).FirstOrDefault();
                            msg = string.Format("Taktığınız malimühür veya e-imza, \"{1}\" vergi numaralı \"{2}\" müşterimize ait değildir.{0}{0}Ancak yetkili olduğunuz \"{3}\" vergi numaralı \"{4}\" müşterimize aittir.{0}{0}\"{3}\" vergi numaralı müşteri için işlem yapmak istiyor musunuz?", Environment.NewLine, customerTaxnumberInCustomers, customerNameInCustomers, selectedCompany.vergi_no, selectedCompany.name);
                            Append(msg);
                            Tools.logInfo(logger, msg);
                            var result = MessageBox.Show(msg, "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                msg = $"EVET seçildi, seçilen ve üzerinde işlem yapılacak müşteri vergi_no: {customerTaxnumberInCertificate}";
                                Append(msg);
                                Tools.logInfo(logger, msg);

                                // A fallback name is taken from the text between the first '-' and
                                // the next '('. For example, "A-B(C" gives "B". Text with no '-'
                                // makes Split(...)[1] throw, and the general catch reports it. The
                                // regex result below overwrites both fallbacks when it matches.
                                customerNameInCertificatex = cmbprocesscertificates.Text.Split('-')[1].Split('(')[0];
                                customerTaxnumberInCertificate = "notaxnumber"; //default degeri;
                                Match m2 = accoutCertificateRegex.Match(cmbprocesscertificates.Text);
                                if (m2.Success && m2.Groups.Count > 3)
                                {
                                    customerNameInCertificatex = m2.Groups[3].Value;
                                    customerTaxnumberInCertificate = m2.Groups[1].Value;
                                }

                                // Switching the customer fields to the found company lets the
                                // equality check further down succeed, provided that company's
                                // vergi_no equals the tax number parsed from the certificate.
                                customerNameInCustomers = selectedCompany.name;
                                customerTaxnumberInCustomers = selectedCompany.vergi_no;

                            }
                            else
                            {
                                msg = "HAYIR seçildi, işlem devam edilemez uyarısı verilecek..";
                                Append(msg);
                                Tools.logInfo(logger, msg);
                                msg = $"İmzalama işlemlerine devam edebilmek için doğru malimühür veya e-imzayı takınız{Environment.NewLine}veya{Environment.NewLine}işlem uygulamak istediğiniz \"{customerTaxnumberInCustomers}\" vergi numaralı \"{customerNameInCustomers}\" müşterimizin hesabına yetkili bir kullanıcı ile giriş yapınız.";
                                Append(msg);
                                Tools.logInfo(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else //ortak isim kullanılan bir sertifika değil
                        {
                            // This diagnostic line goes through logger.Info directly, not
                            // Tools.logInfo, and records every value that took part in the
                            // comparison.
                            msg = $"customerNameInCertificatex=\"{customerNameInCertificatex}\" customerTaxnumberInCertificate=\"{customerTaxnumberInCertificate}\" customerNameInCustomers=\"{customerNameInCustomers}\" customerTaxnumberInCustomers=\"{customerTaxnumberInCustomers}\" cmbprocessaccount.Text=\"{cmbprocessaccount.Text}\" cmbprocesscertificates.Text=\"{cmbprocesscertificates.Text}\" ";
                            Append(msg);
                            logger.Info(msg);
                            msg = $"\"{customerTaxnumberInCertificate}\" vergi numarası size mi ait?";
                            Append(msg);
                            Tools.logInfo(logger, msg);
                            var result = MessageBox.Show(msg, "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                // Any company with the selected customer's tax number blocks the
                                // change if any of its service statuses lies strictly between
                                // ActivateRequestCustomerSigning and Deactivated. A status equal
                                // to either bound does not count as open.
                                bool hasCloseAccount = companylist.Any(t => t.vergi_no == customerTaxnumberInCustomers && (t.gibstatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.gibstatus < (int)GIBAccountStatus.Deactivated || t.earchivestatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.earchivestatus < (int)GIBAccountStatus.Deactivated || t.edespatchstatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.edespatchstatus < (int)GIBAccountStatus.Deactivated || t.esevoucherstatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.esevoucherstatus < (int)GIBAccountStatus.Deactivated || t.epreceiptstatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.epreceiptstatus < (int)GIBAccountStatus.Deactivated || t.eticketstatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.eticketstatus < (int)GIBAccountStatus.Deactivated || t.edovizsstatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.edovizsstatus < (int)GIBAccountStatus.Deactivated || t.edovizsstatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.edovizsstatus < (int)GIBAccountStatus.Deactivated || t.eadisyonsstatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.eadisyonsstatus < (int)GIBAccountStatus.Deactivated || t.sigortastatus > (int)GIBAccountStatus.ActivateRequestCustomerSigning && t.sigortastatus < (int)GIBAccountStatus.Deactivated));
                                if (hasCloseAccount)
                                {
                                    msg = "GİB'de kapanmamış hesapları tespit edildi. Tüm hesapları kapatılmadan vergi numarası değişikliği yapılamaz";
                                    Append(msg);
                                    Tools.logError(logger, msg);
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }

                                msg = "EVET seçildi, ezilecek müşteri: " + customerTaxnumberInCustomers + "(" + customerNameInCustomers + ") ,  ezecek müşteri bilgisi: " + customerTaxnumberInCertificate + "(" + customerNameInCertificatex + ") ";
                                Append(msg);
                                Tools.logInfo(logger, msg);
                                // If confirmCustomerInfo returns false, nothing below runs. The
                                // customer fields are then unchanged, so the flow falls through to
                                // the mismatch error further down.
                                if (confirmCustomerInfo(out msg))
                                {

                                    try
                                    {
                                        Cursor.Current = Cursors.WaitCursor;

                                        string[] taxnumbers;
                                        // A successful sign-in reloads the list of tax numbers the
                                        // user may act for. A failure disables the tabs and asks
                                        // the user to sign in again.
                                        if (wsclient.SignIn(out taxnumbers, user, cryptedpass))
                                        {
                                            if (taxnumbers != null)
                                            {
                                                // Each entry is "taxnumber^name". For example,
                                                // "1234567890^Örnek" gives name "Örnek" and
                                                // taxnumber "1234567890". An entry without '^' makes
                                                // Split(...)[1] throw, which is caught below.
                                                customers =
                                               taxnumbers
                            .Select(t => new { taxnumber = t.Split('^')[0], name = t.Split('^')[1] })
                            .OrderBy(t => t.name).ToList<object>();


                                                // The tax-number array is built from the sorted
                                                // customer list, so it follows the name order.
                                                taxnumberOfCustomers =
                            customers.Select(t => (string)t.taxnumber).ToArray();



                                                // Logined
                                                if (taxnumberOfCustomers == null || taxnumberOfCustomers.Length == 0 || !taxnumberOfCustomers.Contains(customerTaxnumberInCertificate)) //show fatal error message
                                                {
                                                    this.Refresh();
                                                    msg = $"{customerTaxnumberInCertificate} vergi numaralı müşteri hesabına yetkiniz bulunamadı.\nLütfen temsilcinizle temasa geçiniz";
                                                    Append(msg);
                                                    Tools.logError(logger, msg);
                                                    Cursor.Current = Cursors.Default;
                                                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    return;
                                                }

                                                // selectedTaxnumber is set only when the sign-in
                                                // returned a list. When taxnumbers is null, the
                                                // check below sees whatever value the field already
                                                // held.
                                                selectedTaxnumber = customerTaxnumberInCertificate;

                                            }


                                            Append("vkn revizyonu sonrası oturum başarılı.");

                                            // The combos are rebuilt from the refreshed data
                                            // before the account and certificate are selected
                                            // again by text.
                                            refresh_combos();
                                            lbllogout.Text = "";
                                            lbllogin.Text = "giriş yeniden sağlandı";

                                            //hesaplar combosu: güncellenmiş companylistteki vknlar ile eşleşen hesaplar ayarlanıyor
                                            if (!string.IsNullOrEmpty(selectedTaxnumber))
                                            {
                                                refresh_combos();
                                                // FindString returns -1 when nothing matches, and
                                                // setting SelectedIndex to -1 clears the selection
                                                // instead of throwing.
                                                cmbprocessaccount.SelectedIndex = cmbprocessaccount.FindString(customerNameInCertificatex);

                                                //sertifikalar combosu
                                                cmbprocesscertificates.SelectedIndex = cmbprocesscertificates.FindString(customerTaxnumberInCertificate);
                                            }
                                            else //hata oluştu, gösterilip normal akış dışına çıkılıyor
                                            {
                                                this.Refresh();
                                                msg = $"kullanıcıya bağlı hesap bulunamadı, kullanıcı ve şifrenizi kontrol edin!";
                                                Append(msg);
                                                Tools.logError(logger, msg);
                                                Cursor.Current = Cursors.Default;
                                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                return;
                                            }

                                        }
                                        else
                                        {
                                            // The sign button is enabled again so the user can
                                            // retry after signing out and back in.
                                            btnsign.Enabled = true;
                                            setTabControlsAccessibility(false, 14);
                                            msg = "Sistemden çıkıp girişi tekrar deneyin!";
                                            Append(msg);
                                            Tools.logError(logger, msg);
                                            Cursor.Current = Cursors.Default;
                                            MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            return;
                                        }


                                        // The customer fields are taken from the contracts combo
                                        // after selecting by certificate name. If nothing matches,
                                        // SelectedValue is null and ToString throws, which the
                                        // catch just below reports.
                                        cmbprocesscontracts.SelectedIndex = cmbprocesscontracts.FindString(customerNameInCertificatex);
                                        customerNameInCustomers = cmbprocesscontracts.Text;
                                        customerTaxnumberInCustomers = cmbprocesscontracts.SelectedValue.ToString();

                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure during the re-sign-in disables the tabs in
                                        // the same way as a rejected sign-in, then shows the
                                        // exception message.
                                        this.Refresh();

                                        setTabControlsAccessibility(false, 14);
                                        msg = ex.Message;
                                        Append(msg);
                                        Tools.logError(logger, msg);
                                        Cursor.Current = Cursors.Default;
                                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }


                                }
                            }
                            else
                            {
                                msg = "HAYIR seçildi, işlem devam edilemez uyarısı verilecek.";
                                Append(msg);
                                Tools.logInfo(logger, msg);
                                msg = "İmzalama işlemlerine devam edebilmek için doğru malimühür veya e-imzayı kullanınız.";
                                Append(msg);
                                Tools.logInfo(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }

                    // This is reached when the numbers matched from the start, or after either the
                    // account switch or the re-sign-in path has updated the customer fields.
                    if (customerTaxnumberInCertificate == customerTaxnumberInCustomers)
                    {

                        byte[] xmlintegratorsigned = null;


                        //Entegratör imzalamadan dönen imzası bulunan isteği getir
                        xmlintegratorsigned = wsclient.getIntegratorSignedProcessXml(gibAccountRequestType, cid, customerNameInCertificatex, processaliasgb, processaliaspk);

                        if (xmlintegratorsigned != null)
                        {
                            // The re-sign-in path rebuilds and reselects the certificate combo, so
                            // the selection is checked again before its serial number is used.
                            if (cmbprocesscertificates.SelectedValue == null)
                            {
                                var msg = "Sertifika seçilmeli";
                                Append(msg);
                                Tools.logError(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            var serialNo = (string)cmbprocesscertificates.SelectedValue; // Seçtiğimiz cert

                            // The certificate is chosen by the serial number in the combo's value.
                            // On failure, only the first entry of getErrors is shown, so the
                            // result is expected to carry at least one error.
                            result rslt = signXmlSerial(System.Text.Encoding.UTF8.GetString(xmlintegratorsigned), serialNo, pin);
                            if (!rslt.success)
                            {
                                var msg = "İmzalanamadı (" + rslt.getErrors[0] + ")";
                                Append(msg);
                                Tools.logError(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            //mükellef imzalanmış hali
                            var xmlmukellefsigned = (string)rslt.returnedValue;

                            //Verify Before send
                            rslt = verifySignedXML(xmlmukellefsigned);
                            if (!rslt.success)
                            {
                                var msg = "İmza doğrulanamadı (" + rslt.getErrors[0] + ")";
                                Append(msg);
                                Tools.logError(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            byte[] bts = System.Text.Encoding.UTF8.GetBytes(xmlmukellefsigned);
                            // The signed text is encoded back to UTF-8 bytes, matching the
                            // decoding used when it was received.
                            methodresult methodresult = wsclient.putCustomerSignedProcessXml(gibAccountRequestType, cid, bts);

                            if (methodresult.resultcode == EnumResultCodes.basarili)
                            {
                                var msg = "";
                                // The EInvoice and EDespatch messages read the form's own pk alias
                                // boxes, not the txtprocessaliaspk parameter.
                                if (gibAccountRequestType == GibAccountRequestType.EInvoice)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + "," + txtprocesseinvoicealiaspk.Text + ") hesabınızın EFatura Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde EFatura servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else if (gibAccountRequestType == GibAccountRequestType.EArchive)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın EArşivFatura Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde EArşivFatura servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else if (gibAccountRequestType == GibAccountRequestType.EDespatch)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + "," + txtprocessedespatchaliaspk.Text + ") hesabınızın Eİrsaliye Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde Eİrsaliye servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else if (gibAccountRequestType == GibAccountRequestType.ETicket)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın EBilet Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde EBilet servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else if (gibAccountRequestType == GibAccountRequestType.ESEVoucher)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın ESMM Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde ESMM servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else if (gibAccountRequestType == GibAccountRequestType.EPReceipt)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın EMM Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde EMM servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else if (gibAccountRequestType == GibAccountRequestType.EExchange)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın E-Döviz Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde EMM servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else if (gibAccountRequestType == GibAccountRequestType.EAdisyon)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın E-Adisyon Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde EMM servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else if (gibAccountRequestType == GibAccountRequestType.Sigorta)
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın E-Sigorta Komisyon Açılış talebine onay verdiğiniz için teşekkür ederiz." + Environment.NewLine + Environment.NewLine + "Açılış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." + Environment.NewLine + "GİB onay verdiğinde EMM servisiniz kullanıma açılacak ve eposta yoluyla size bildirim yapılacaktır.";
                                else
                                {
                                    // The upload has already succeeded by this point. Only the
                                    // confirmation is replaced by this error, and the account
                                    // refresh is skipped.
                                    msg = "Açılış hesap tipi bulunamadı";
                                    Append(msg);
                                    Tools.logError(logger, msg);
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }

                                // The account list is refreshed before the confirmation dialog,
                                // which uses the service's resultdesc as its title.
                                refresh_accounts();

                                Append(msg);
                                Tools.logInfo(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, methodresult.resultdesc, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            else
                            {
                                // On a non-success result code, the service's own message is shown
                                // as it is.
                                var msg = methodresult.message;
                                Append(msg);
                                Tools.logError(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        else
                        {
                            // A null result from the integrator means there is no request ready
                            // for the customer to sign for this account and type.
                            var msg = "Entegratör imzalı Hesap Açılış talebi bulunamadı";
                            Append(msg);
                            Tools.logError(logger, msg);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }


                    else
                    {
                        // The error is logged together with the compared values and the groups of
                        // the first certificate match, before the short message is shown to the
                        // user.
                        var msg = string.Format("customerTaxnumberInCustomers=\"{0}\" customerTaxnumberInCertificate=\"{1}\" (string)cmbcanceleinvoices.SelectedValue=\"{2}\" cmbcanceleinvoicecertificates.Text=\"{3}\"  match.Groups=\"{4}\" ", customerTaxnumberInCustomers, customerTaxnumberInCertificate, (string)cmbcanceleinvoices.SelectedValue, cmbcanceleinvoicecertificates.Text, m.Groups.ToJSONString(1));
                        Append(msg);
                        logger.Error(msg);
                        msg = "Seçilen hesap ve sertifikanın VKN/TCKN numaraları uyuşmuyor";
                        Append(msg);
                        Tools.logError(logger, msg);
                        // No cursor reset appears here, because the finally block restores it.
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                }
                else
                {
                    // This is reached when the selected company has an empty name or tax number.
                    var msg = "İşlem yapılacak Hesap Açılış talebi seçilmeli";
                    Append(msg);
                    Tools.logError(logger, msg);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (FaultException<ERPFaturaFaultType> ex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                var msg = ex.Detail.errordesc;
                Append(msg);
                Tools.logError(logger, msg);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (CommunicationObjectFaultedException ex)
            {
                // A faulted channel cannot be used again, so the user is asked to sign in again to
                // get a working connection.
                Cursor.Current = Cursors.Default;
                this.Refresh();

                var msg = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + ex.Message + ")";
                Append(msg);
                Tools.logError(logger, msg);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (FaultException ex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                var msg = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + ex.Message + ")";
                Append(msg);
                Tools.logError(logger, msg);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception ex)
            {
                // Everything not caught above, including null references, failed casts and failed
                // splits, is reported as a local error.
                Cursor.Current = Cursors.Default;
                this.Refresh();
                var msg = "Lokal bilgisayarda hata oluştu: " + ex.Message;
                Append(msg);
                Tools.logError(logger, msg);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // This runs after every return and exception above, so the wait cursor set earlier
                // never stays on screen.
                Cursor.Current = Cursors.Default;
            }

        }

    }
}
