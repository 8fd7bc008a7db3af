/*
 * Signs the customer's pending electronic contracts with a chosen certificate and uploads each
 * signed PDF to the service. The click handler first filters the contracts and checks the
 * certificate's validity period. It then compares the tax number read from the certificate text
 * with the one read from the selected customer. When the two differ, it can switch the selected
 * customer or sign in again to refresh the customer list. Form fields carry the parsed names and
 * tax numbers between these branches and the final comparison, which alone decides whether signing
 * runs. Each failure appends the message, logs it, restores the cursor, shows a dialog and
 * returns.
 */
using elbelia.form.ui32.ERPFaturaService;
using elbelia.common;
using elbelia.common.Enums;
using Microsoft.Win32;
using NLog;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs every step on the UI thread, so dialogs and service calls block the form until they
        /// finish. Each early exit resets the cursor itself, and the finally block also does so for
        /// the exits inside the try.
        /// </summary>
        private void btnsign_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Keeps contracts whose status is at or below SignedByIntegrator and which carry
            // content, since only those bytes can be signed. This array is taken once here; later
            // GetContracts reloads do not change what the signing loop walks.
            var sex = contracts
                .Where(t => t.status <= (int)CustomerContractStatus.SignedByIntegrator && t.content != null)
                .ToArray();
            // An empty set leads to the message about wet-signed contract types and stops before
            // any certificate is checked.
            if (sex.Count() == 0)
            {
                var str = "Sözleşme tipiniz ıslak imzalı olduğundan, bu menüyü tamam tuşlayarak portal imzalamaya geçebilirsiniz.";
                Append(str);
                elbelia.common.Tools.logError(logger, str);
                Cursor.Current = Cursors.Default;
                MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Casts SelectedValue to string, so a missing selection (null) and an empty value both
            // count as no certificate chosen.
            if (string.IsNullOrEmpty((string)cmbcontractcertificates.SelectedValue))
            {
                var str = "Sertifika seçilmeli";
                Append(str);
                elbelia.common.Tools.logError(logger, str);
                Cursor.Current = Cursors.Default;
                MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Read as dynamic, the item must expose validFrom, validTo and serialno at run time; a
            // missing member fails only when it is first used.
            dynamic cert = cmbcontractcertificates.SelectedItem;

            var now = DateTime.Now;
            // Both ends of the window are inclusive. For example, with validTo at 10:00:00, a
            // click at exactly 10:00:00 passes and one at 10:00:01 is rejected.
            if (!(now >= cert.validFrom && now <= cert.validTo))
            {
                var str = "İmzanızın son kullanma tarihi geçmiş" + Environment.NewLine +
                    "(Geçerlilik süresi " + ((DateTime)cert.validFrom).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " - " + ((DateTime)cert.validTo).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + ")." +
                    Environment.NewLine + Environment.NewLine + "Lütfen geçerli Mali-mühür veya E-imza'nızı kullandığınızdan emin olunuz, aksi halde Mali-mühür veya E-imza'nızı yenilemeniz gerekmektedir.";
                Append(str);
                elbelia.common.Tools.logError(logger, str);
                Cursor.Current = Cursors.Default;
                MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Clearing the certificate-side values first means a failed regex match leaves
                // them empty rather than holding values from an earlier click.
                customerNameInCertificatex = "";
                customerTaxnumberInCertificate = "";
                // In the certificate text, group 1 is the tax number and group 3 the name.
                Match match = accoutCertificateRegex.Match(cmbcontractcertificates.Text);
                if (match.Success && match.Groups.Count > 3)
                {
                    customerNameInCertificatex = match.Groups[3].Value;
                    customerTaxnumberInCertificate = match.Groups[1].Value;
                }
                // The customer regex uses the opposite order: group 1 is the name and group 3 the
                // tax number. These fields are not cleared first, so a failed match keeps their
                // previous values.
                match = customerRegex.Match(cmbprocesscontracts.Text);
                if (match.Success && match.Groups.Count > 3)
                {
                    customerNameInCustomers = match.Groups[1].Value;
                    customerTaxnumberInCustomers = match.Groups[3].Value;
                }
                if (customerTaxnumberInCertificate != customerTaxnumberInCustomers)
                {
                    // Looks for the certificate's tax number among the customers this user may act
                    // for. A hit means the user can switch to that customer; a miss leads to the
                    // confirmation and sign-in path below.
                    var customer = customers.Where(t => t.taxnumber == customerTaxnumberInCertificate).FirstOrDefault();
                    if (customer != null)//taktiği malimühür veya eimza seçili olan müşteriye ait değil, ancak yetkili olduğu bir başka müşterime ait
                    {
                        var loginagain = "Taktığınız malimühür veya e-imza, \"" + customerTaxnumberInCustomers + "\" vergi numaralı \"" + customerNameInCustomers + "\" müşterimize ait değildir." + Environment.NewLine + Environment.NewLine
                            + "Ancak yetkili olduğunuz \"" + customer.taxnumber + "\" vergi numaralı \"" + customer.name + "\" müşterimize aittir." + Environment.NewLine + Environment.NewLine
                            + "\"" + customer.taxnumber + "\" vergi numaralı müşteri için işlem yapmak istiyor musunuz?";
                        Append(loginagain);
                        elbelia.common.Tools.logInfo(logger, loginagain);
                        var dialogResult = MessageBox.Show(loginagain, "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            loginagain = "EVET seçildi, seçilen ve üzerinde işlem yapılacak müşteri vergi_no: " + customerTaxnumberInCertificate;
                            Append(loginagain);
                            elbelia.common.Tools.logInfo(logger, loginagain);
                            // FindString returns the first item whose text begins with the given
                            // string, or -1, which clears the selection.
                            cmbprocesscontracts.SelectedIndex = cmbprocesscontracts.FindString(customerNameInCertificatex);
                            // Fallback name, taken as the text between the first '-' and the next
                            // '('. For example, "A-B(C)" gives "B". The placeholder tax number
                            // cannot equal a real one, so if the regex below fails, the comparison
                            // before signing fails too.
                            customerNameInCertificatex = cmbcontractcertificates.Text.Split('-')[1].Split('(')[0];
                            customerTaxnumberInCertificate = "notaxnumber";
                            match = accoutCertificateRegex.Match(cmbcontractcertificates.Text);
                            if (match.Success && match.Groups.Count > 3)
                            {
                                customerNameInCertificatex = match.Groups[3].Value;
                                customerTaxnumberInCertificate = match.Groups[1].Value;
                            }
                            // Takes the customer values from the newly selected combo item itself,
                            // not from the regex, so they match what the combo now shows.
                            customerNameInCustomers = cmbprocesscontracts.Text;
                            customerTaxnumberInCustomers = cmbprocesscontracts.SelectedValue.ToString();
                        }
                        else
                        {
                            loginagain = "HAYIR seçildi, işlem devam edilemez uyarısı verilecek.";
                            Append(loginagain);
                            elbelia.common.Tools.logInfo(logger, loginagain);
                            // Lists the two ways forward: insert the matching seal or signature,
                            // or sign in with a user who is authorized for the selected customer.
                            loginagain = string.Format("İmzalama işlemlerine devam edebilmek için doğru malimühür veya e-imzayı takınız{0}veya{0}" +
                                    "işlem uygulamak istediğiniz \"{1}\" vergi numaralı \"{2}\" müşterimizin hesabına yetkili bir kullanıcı ile giriş yapınız.",
                                Environment.NewLine, customerTaxnumberInCustomers, customerNameInCustomers);
                            Append(loginagain);
                            elbelia.common.Tools.logInfo(logger, loginagain);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(loginagain, "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;

                        }
                    }
                    else
                    {
                        // Writes the compared tax numbers, the combo contents and the match groups
                        // to the log, for tracing why the two sides differed.
                        var str = string.Format("match.Groups[1].Value=\"{0}\" cmbprocesseinvoices.SelectedValue=\"{1}\" cmbprocesseinvoicecertificates.Text=\"{2}\" cmbprocesseinvoicecertificates.Text=\"{3}\"  match.Groups=\"{4}\" ",
                            customerTaxnumberInCertificate,
                            customerTaxnumberInCustomers,
                            cmbprocesscontracts.SelectedValue.ToString(),
                            cmbcontractcertificates.Text,
                            match.Groups.ToJSONString(1)
                            );
                        Append(str);
                        logger.Info(str);
                        str = string.Format("\"{0}\" vergi numarası size mi ait?", customerTaxnumberInCertificate);
                        Append(str);
                        elbelia.common.Tools.logInfo(logger, str);
                        var dialogResult = MessageBox.Show(str, "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            str = "EVET seçildi, ezilecek müşteri: " + customerTaxnumberInCustomers + "(" + customerNameInCustomers + ") ,  ezecek müşteri bilgisi: " + customerTaxnumberInCertificate + "(" + customerNameInCertificatex + ") ";
                            Append(str);
                            elbelia.common.Tools.logInfo(logger, str);
                            Cursor.Current = Cursors.Default;
                            // The cursor is set to normal before this call and back to waiting
                            // after it, so the normal cursor shows while the call runs. If it
                            // returns false, nothing is changed here, the tax numbers still
                            // differ, and the comparison below reports the mismatch.
                            bool confirmCustomerInfoResult = confirmCustomerInfo(out str);
                            Cursor.Current = Cursors.WaitCursor;
                            if (confirmCustomerInfoResult)
                            {
                                try
                                {
                                    // Signs in again with the stored user and encrypted password.
                                    // The out array holds the tax numbers of the customers this
                                    // user may act for.
                                    if (wsclient.SignIn(out string[] customerTaxnumbers, user, cryptedpass))
                                    {
                                        if (customerTaxnumbers != null)
                                        {
                                            // Each entry is split on '^', with index 0 as the tax
                                            // number and index 1 as the name. For example,
                                            // "111^Beta" becomes name "Beta" and tax number "111".
                                            // The list is ordered by name for the combos.
                                            customers = customerTaxnumbers.Select(t => new { name = t.Split('^')[1], taxnumber = t.Split('^')[0] }).OrderBy(t => t.name).ToList<dynamic>();
                                            taxnumberOfCustomers = customers.Select(t => (string)t.taxnumber).ToArray();
                                            // Refuses to continue unless the fresh list contains
                                            // the certificate's tax number, so a switch only
                                            // happens to a customer the service authorizes.
                                            if (taxnumberOfCustomers == null || taxnumberOfCustomers.Length == 0 || !taxnumberOfCustomers.Contains(customerTaxnumberInCertificate))
                                            {
                                                this.Refresh();
                                                str = customerTaxnumberInCertificate + " vergi numaralı müşteri hesabına yetkiniz bulunamadı.\nLütfen temsilcinizle temasa geçiniz";
                                                Append(str);
                                                elbelia.common.Tools.logError(logger, str);
                                                Cursor.Current = Cursors.Default;
                                                MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }
                                            // selectedTaxnumber is the tax number later sent with
                                            // each upload. If the service returned no array, it
                                            // keeps its earlier value.
                                            selectedTaxnumber = customerTaxnumberInCertificate;
                                        }
                                        Append("vkn revizyonu sonrası oturum başarılı.");

                                        refresh_combos();
                                        lbllogout.Text = "";
                                        lbllogin.Text = "giriş yeniden sağlandı";
                                        // With a tax number set, contracts and orders are reloaded
                                        // and the combos are filled twice: once before the reload
                                        // and once after. Both selections are then set again by
                                        // prefix match on the certificate's name and tax number.
                                        if (!string.IsNullOrEmpty(selectedTaxnumber))
                                        {
                                            GetContracts(true);
                                            GetOrders(true);

                                            refresh_combos();
                                            cmbprocesscontracts.SelectedIndex = cmbprocesscontracts.FindString(customerNameInCertificatex);
                                            cmbcontractcertificates.SelectedIndex = cmbcontractcertificates.FindString(customerTaxnumberInCertificate);
                                        }
                                        else
                                        {
                                            this.Refresh();
                                            str = "kullanıcıya bağlı hesap bulunamadı, kullanıcı ve şifrenizi kontrol edin!";
                                            Append(str);
                                            elbelia.common.Tools.logError(logger, str);
                                            Cursor.Current = Cursors.Default;
                                            MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // A failed sign-in re-enables the sign button and calls
                                        // setTabControlsAccessibility(false) before telling the
                                        // user to log out and in again.
                                        btnsign.Enabled = true;
                                        setTabControlsAccessibility(false);
                                        str = "Sistemden çıkıp girişi tekrar deneyin!";
                                        Append(str);
                                        elbelia.common.Tools.logError(logger, str);
                                        Cursor.Current = Cursors.Default;
                                        MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Cursor.Current = Cursors.Default;
                                    this.Refresh();
                                    setTabControlsAccessibility(false);
                                    str = ex.Message;
                                    Append(str);
                                    elbelia.common.Tools.logError(logger, str);
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                finally
                                {
                                }

                                // Re-reads the customer values from the combo after the switch, so
                                // the comparison below uses the customer that is now selected.
                                cmbprocesscontracts.SelectedIndex = cmbprocesscontracts.FindString(customerNameInCertificatex);
                                customerNameInCustomers = cmbprocesscontracts.Text;
                                customerTaxnumberInCustomers = cmbprocesscontracts.SelectedValue.ToString();
                            }
                        }
                        else
                        {
                            str = "HAYIR seçildi, işlem devam edilemez uyarısı verilecek.";
                            Append(str);
                            elbelia.common.Tools.logInfo(logger, str);
                            str = "İmzalama işlemlerine devam edebilmek için doğru malimühür veya e-imzayı kullanınız.";
                            Append(str);
                            elbelia.common.Tools.logInfo(logger, str);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(str, "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }

                // Signing runs only when both tax numbers agree, whether they matched at first or
                // after one of the branches above realigned them.
                if (customerTaxnumberInCertificate == customerTaxnumberInCustomers)
                {
                    foreach (var sx in sex)
                    {
                        // pdfSign returns the signed bytes, or null when it could not produce
                        // them. Null stops the loop, and contracts uploaded in earlier passes stay
                        // uploaded.
                        var signedcontractpdfbytes = pdfSign((byte[])sx.content, cert);
                        if (signedcontractpdfbytes == null)
                        {
                            var str = "e-Sözleşme İmzalanamadı ( imzalı belge alınamadı )";
                            Append(str);
                            elbelia.common.Tools.logError(logger, str);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Each upload sends the selected customer's tax number, the contract id
                        // and the certificate serial number with the signed bytes. Any result code
                        // other than basarili stops the loop with the service message.
                        var rslt =
                            wsclient.putIntegratorSignedContractPdf(
                                selectedTaxnumber,
                                (int)sx.customercontractid,
                                (string)cert.serialno, signedcontractpdfbytes);
                        if (rslt.resultcode != EnumResultCodes.basarili)
                        {
                            string str = "e-Sözleşme İmzalanamadı (" + rslt.message + ")";
                            Append(str);
                            elbelia.common.Tools.logError(logger, str);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }
                        // GetContracts(true) is called after every upload, but the loop keeps
                        // walking the array taken at the start.
                        GetContracts(true);

                    }
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("İmzalama tamamlandı.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Same diagnostic dump as above, written at error level because this path ends
                    // the operation without signing.
                    var str = string.Format("match.Groups[1].Value=\"{0}\" cmbprocesseinvoices.SelectedValue=\"{1}\" cmbprocesseinvoicecertificates.Text=\"{2}\" cmbprocesseinvoicecertificates.Text=\"{3}\"  match.Groups=\"{4}\" ",
                        customerTaxnumberInCertificate,
                        customerTaxnumberInCustomers,
                        cmbprocesscontracts.SelectedValue.ToString(),
                        cmbcontractcertificates.Text,
                        match.Groups.ToJSONString(1)
                        );
                    Append(str);
                    logger.Error(str);
                    str = "Seçilen müşteri ve sertifikanın VKN/TCKN numaraları uyuşmuyor";
                    Append(str);
                    elbelia.common.Tools.logError(logger, str);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (FaultException<ERPFaturaFaultType> fex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                var str = fex.Detail.errordesc;
                Append(str);
                elbelia.common.Tools.logError(logger, str);
                MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (CommunicationObjectFaultedException comex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                var str = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + comex.Message + ")";
                Append(str);
                elbelia.common.Tools.logError(logger, str);
                MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (FaultException ex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                var str = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + ex.Message + ")";
                Append(str);
                elbelia.common.Tools.logError(logger, str);
                MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                var str = "Lokal bilgisayarda hata oluştu: " + ex.Message;
                Append(str);
                elbelia.common.Tools.logError(logger, str);
                MessageBox.Show(str, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Restores the cursor on every path out of the try, including the returns inside
                // it.
                Cursor.Current = Cursors.Default;
            }
        }
    }

}
