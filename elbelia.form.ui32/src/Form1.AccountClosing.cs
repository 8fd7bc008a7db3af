/*
 * Closes a customer's account for one of several e-document services by building a cancellation
 * request in several steps. Every step checks its input first and stops at the first failure with
 * the same pattern: Append the message, log it, reset the cursor and show an error box. The method
 * checks the selected account, the Gb/Pk labels (e-invoice and e-despatch only) and the
 * certificate, and that the certificate's tax number matches the account's. It then fetches an
 * integrator-signed cancel XML from wsclient, signs it locally with the chosen certificate and
 * PIN, verifies the signature and uploads the signed bytes. It writes the customer name and tax
 * number fields shared with the rest of the form, and reads companylist and the two regex fields.
 */
using elbelia.common;
using elbelia.form.ui32.ERPFaturaService;
using ralvoNor;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// The caller passes the account and certificate combo boxes, the PIN and the service type,
        /// so one routine serves every account kind. The two alias text boxes are optional and are
        /// read only for EInvoice and EDespatch; for other types they may be null.
        /// </summary>
        private void cancelAccountGeneric(ComboBox cmbcancelaccount, ComboBox cmbcancelcertificates, string pin, GibAccountRequestType gibAccountRequestType, TextBox txtcancelaliasgb = null, TextBox txtcancelaliaspk =null)
        {
            // Every early return below still passes through the finally block, which restores the
            // default cursor.
            try
            {
                // The account combo's SelectedValue holds the company id as text; it is parsed
                // again further down to look up the company.
                if (string.IsNullOrEmpty((string)cmbcancelaccount.SelectedValue.ToString()))
                {
                    string msg;
                    msg = "Hesap seçilmeli";
                    Append(msg);
                    Tools.logError(logger, msg);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The labels stay null for service types that do not use aliases, and are passed
                // that way to getIntegratorSignedCancelXml.
                string gblabel = null;
                string pklabel = null;
                // Only e-invoice and e-despatch closings carry Gb/Pk alias labels, so validation
                // of them is limited to these two types.
                if (gibAccountRequestType == GibAccountRequestType.EInvoice || gibAccountRequestType == GibAccountRequestType.EDespatch)
                {
                    // The null-conditional operator lets a caller omit either text box; a missing
                    // box counts the same as an empty label.
                    gblabel = txtcancelaliasgb?.Text.Trim();
                    pklabel = txtcancelaliaspk?.Text.Trim();
                    // At least one of the two labels must be given; supplying only Gb or only Pk
                    // is accepted.
                    if (string.IsNullOrEmpty(gblabel) && string.IsNullOrEmpty(pklabel))
                    {
                        string msg;
                        msg = "Gb/Pk Etiketlerinden enaz biri verilmelidir";
                        Append(msg);
                        Tools.logError(logger, msg);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Also rejects the case where both labels contain only whitespace.
                    if (string.IsNullOrWhiteSpace(gblabel)
                        && string.IsNullOrWhiteSpace(pklabel))
                    {
                        string msg;
                        msg = "Gb/Pk Etiketlerinden enaz biri verilmelidir";
                        Append(msg);
                        Tools.logError(logger, msg);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Each label that is present must match aliasRegex, while an absent label is
                    // skipped. For example, Gb filled and Pk empty checks only the Gb value.
                    if (!string.IsNullOrEmpty(gblabel))
                    {
                        Match aliasRegexMatch = aliasRegex.Match(gblabel);
                        if (!aliasRegexMatch.Success)
                        {
                            string msg;
                            msg = "Gb Etiketi hatalı, doğru içerik ve formatta verilmeli (Örnek: urn:mail:defaultgb@integrator.example gibi)";
                            Append(msg);
                            Tools.logError(logger, msg);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    if (!string.IsNullOrEmpty(pklabel))
                    {
                        Match aliasRegexMatch = aliasRegex.Match(pklabel);
                        if (!aliasRegexMatch.Success)
                        {
                            string msg;
                            msg = "Pk Etiketi hatalı, doğru içerik ve formatta verilmeli (Örnek: urn:mail:defaultpk@integrator.example gibi)";
                            Append(msg);
                            Tools.logError(logger, msg);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                }

                // The certificate combo's SelectedValue is the certificate serial, used later to
                // pick the signing certificate.
                if (string.IsNullOrEmpty((string)cmbcancelcertificates.SelectedValue))
                {
                    string msg;
                    msg = "Sertifika seçilmeli";
                    Append(msg);
                    Tools.logError(logger, msg);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // These shared fields are cleared before parsing, so values from an earlier
                // selection cannot carry over if the regex fails to match.
                customerNameInCertificatex = "";
                customerTaxnumberInCertificate = "";
                // The certificate's display text is parsed with accoutCertificateRegex. Group 1
                // supplies the tax number and group 3 the name; Groups[0] is the whole match, so
                // Count > 3 means groups 1 through 3 exist.
                Match match = accoutCertificateRegex.Match(cmbcancelcertificates.Text);
                if (match.Success && match.Groups.Count > 3)
                {
                    customerNameInCertificatex = match.Groups[3].Value;
                    customerTaxnumberInCertificate = match.Groups[1].Value;
                }

                // The wait cursor is set only after the plain input checks, so it stays on through
                // the service calls, signing and upload.
                Cursor.Current = Cursors.WaitCursor;

                // The numeric company id picks the matching entry from companylist. It is also the
                // id sent to both service calls.
                int cid = Tools.IsItNumber(cmbcancelaccount.SelectedValue.ToString());
                var result = companylist
                    .Where(t => t.company_id == cid)
                    .FirstOrDefault();
                // The company's name and tax number from the customer list are compared with the
                // values taken from the certificate.
                customerNameInCustomers = result.name;
                customerTaxnumberInCustomers = result.vergi_no;
                // If either customer field is empty, control goes to the final else and shows the
                // "closing request must be selected" error.
                if (!string.IsNullOrEmpty(customerNameInCustomers) && !string.IsNullOrEmpty(customerTaxnumberInCustomers))
                {
                    // SelectedItem is read through dynamic, so validFrom and validTo are resolved
                    // at run time from whatever object fills the combo.
                    dynamic certitem = cmbcancelcertificates.SelectedItem;
                    DateTime now = DateTime.Now;
                    // The validity window is inclusive at both ends; a certificate whose validTo
                    // equals the current moment is still accepted.
                    if (!(now >= certitem.validFrom && now <= certitem.validTo))
                    {
                        // The message shows both bounds in a fixed dd/MM/yyyy HH:mm:ss form using
                        // the invariant culture, so it reads the same whatever the machine's
                        // locale.
                        string msg = "İmzanızın son kullanma tarihi geçmiş." +
                            Environment.NewLine +
                            "(Geçerlilik süresi " +
                            ((DateTime) certitem.validFrom).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) +
                            " - " +
                            ((DateTime) certitem.validTo).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) +
                            ")." +
                            Environment.NewLine +
                            Environment.NewLine +
                            "Lütfen geçerli Mali-mühür veya E-imza'nızı kullandığınızdan emin olunuz, aksi halde Mali-mühür veya E-imza'nızı yenilemeniz gerekmektedir.";
                        Append(msg);
                        Tools.logError(logger, msg);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // When the regex did not match, the certificate tax number is still empty and
                    // differs from a filled customer tax number, so the request stops here.
                    if (customerTaxnumberInCertificate != customerTaxnumberInCustomers)
                    {
                        // A detailed diagnostic line is written to the log first. After it comes
                        // the short user-facing message.
                        string msg = string.Format("customerTaxnumberInCustomers=\"{0}\" customerTaxnumberInCertificate=\"{1}\" (string)cmbcanceleinvoices.SelectedValue=\"{2}\" cmbcanceleinvoicecertificates.Text=\"{3}\"  match.Groups=\"{4}\" "
                        , customerTaxnumberInCustomers
                        , customerTaxnumberInCertificate
                        , (string)cmbcanceleinvoices.SelectedValue
                        , cmbcanceleinvoicecertificates.Text
                        , match.Groups.ToJSONString(1)
                        );
                        Append(msg);
                        // This logs the diagnostic text directly through logger rather than
                        // Tools.logError, and it shows no message box; only the second message is
                        // shown to the user.
                        logger.Error(msg);

                        msg = "Seçilen hesap ve sertifikanın VKN/TCKN numaraları uyuşmuyor";
                        Append(msg);
                        Tools.logError(logger, msg);
                        MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (customerTaxnumberInCertificate == customerTaxnumberInCustomers)
                    {
                        byte[] sendBytes = null;
                        // The service returns cancel XML already signed by the integrator for this
                        // service type, company, certificate name and labels. A null result means
                        // no such request was produced, which leads to the else branch further
                        // down.
                        sendBytes = wsclient.getIntegratorSignedCancelXml(gibAccountRequestType, cid, customerNameInCertificatex, gblabel, pklabel);
                        if (sendBytes != null)
                        {
                            if (cmbcancelcertificates.SelectedValue == null)
                            {
                                string msg = "Sertifika seçilmeli";
                                Append(msg);
                                Tools.logError(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The serial identifies which certificate signXmlSerial uses together
                            // with the PIN.
                            string serial = (string)cmbcancelcertificates.SelectedValue;

                            // The service bytes are decoded as UTF-8 before signing. The result
                            // object reports success, a list of errors and the signed XML as
                            // returnedValue.
                            var signedresult = signXmlSerial(Encoding.UTF8.GetString(sendBytes), serial, pin);
                            if (!signedresult.success)
                            {
                                // Only the first reported error is shown to the user.
                                string msg = "İmzalanamadı (" + signedresult.getErrors[0] + ")";
                                Append(msg);
                                Tools.logError(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The signed document comes back untyped and is cast to string before
                            // it is verified.
                            string returningXMLString = (string)signedresult.returnedValue;

                            // The same result variable is reused for verification, so a signature
                            // that cannot be verified locally is never uploaded.
                            signedresult = verifySignedXML(returningXMLString);

                            if (!signedresult.success)
                            {
                                string msg = "İmza doğrulanamadı (" + signedresult.getErrors[0] + ")";
                                Append(msg);
                                Tools.logError(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The verified XML is encoded back to UTF-8 to match the decoding used
                            // before signing. Those bytes are what the server receives.
                            byte[] signedbytes = Encoding.UTF8.GetBytes(returningXMLString);
                            // The upload uses the same service type and company id as the fetch,
                            // so the server can pair the customer signature with its own request.
                            methodresult result1 = wsclient.putCustomerSignedCancelXml(gibAccountRequestType, cid, signedbytes);

                            // Only the basarili result code counts as success; any other code
                            // shows result1.message as an error.
                            if (result1.resultcode == EnumResultCodes.basarili)
                            {
                                string msg = "";
                                // The success text is chosen by service type. Only the EInvoice
                                // and EDespatch texts include the company's gibalias; the other
                                // types show just the name and tax number.
                                if(gibAccountRequestType == GibAccountRequestType.EInvoice)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + "," + result.gibalias + ") hesabınızın EFatura Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde EFatura servisiniz kullanıma kapanacaktır.";
                                }
                                else if (gibAccountRequestType == GibAccountRequestType.EArchive)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın EArşivFatura Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde EArşivFatura servisiniz kullanıma kapanacaktır.";
                                }
                                else if (gibAccountRequestType == GibAccountRequestType.EDespatch)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + "," + result.gibalias + ") hesabınızın Eİrsaliye Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde Eİrsaliye servisiniz kullanıma kapanacaktır.";
                                }
                                else if (gibAccountRequestType == GibAccountRequestType.ETicket)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın EBilet Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde EBilet servisiniz kullanıma kapanacaktır.";
                                }
                                else if (gibAccountRequestType == GibAccountRequestType.ESEVoucher)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın ESMM Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde ESMM servisiniz kullanıma kapanacaktır.";
                                }
                                else if (gibAccountRequestType == GibAccountRequestType.EPReceipt)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın EMM Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde EMM servisiniz kullanıma kapanacaktır.";
                                }
                                else if (gibAccountRequestType == GibAccountRequestType.EExchange)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın EDOVIZ Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde EDOVIZ servisiniz kullanıma kapanacaktır.";
                                }
                                else if (gibAccountRequestType == GibAccountRequestType.EAdisyon)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın E-Adisyon Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde E-Adisyon servisiniz kullanıma kapanacaktır.";
                                }
                                else if (gibAccountRequestType == GibAccountRequestType.Sigorta)
                                {
                                    msg = customerNameInCertificatex + "(" + customerTaxnumberInCustomers + ") hesabınızın E-Sigorta Komisyon Kapanış talebiniz alınmıştır." +
                                        Environment.NewLine +
                                        Environment.NewLine +
                                        "Kapanış talebiniz Gelir İdaresi Başkanlığına (GİB) iletilmektedir." +
                                        Environment.NewLine +
                                        "GİB onay verdiğinde E-Sigorta Komisyon servisiniz kullanıma kapanacaktır.";
                                }
                                else
                                {
                                    // An unknown type gets here after the server already accepted
                                    // the upload. The error is shown and the method returns before
                                    // refresh_accounts runs.
                                    msg = $"Kapanış hesap tipi bulunamadı";
                                    Append(msg);
                                    Tools.logError(logger, msg);
                                    Cursor.Current = Cursors.Default;
                                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                
                                // refresh_accounts runs before the confirmation box, so whatever
                                // it updates is done before the user dismisses the dialog.
                                refresh_accounts();


                                Append(msg);
                                Tools.logInfo(logger, msg);
                                Cursor.Current = Cursors.Default;
                                // The dialog caption comes from the server's result description,
                                // not from a fixed title.
                                MessageBox.Show(msg, result1.resultdesc, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // A non-success upload shows the server-supplied message, logged
                                // as an error.
                                string msg = result1.message;
                                Append(msg);
                                Tools.logError(logger, msg);
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                        }
                        else
                        {
                            // Reached when getIntegratorSignedCancelXml returns null, so nothing
                            // was signed or uploaded.
                            string msg = "Entegratör imzalı Hesap Kapanış talebi bulunamadı";
                            Append(msg);
                            Tools.logError(logger, msg);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }
                }
                else
                {
                    // Reached when the selected company has no name or no tax number in
                    // companylist.
                    string msg = "İşlem yapılacak Hesap Kapanış talebi seçilmeli";
                    Append(msg);
                    Tools.logError(logger, msg);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (FaultException<ERPFaturaFaultType> fex)
            {
                Cursor.Current = Cursors.Default;
                // Refresh repaints the form so the cursor and any partial updates show before the
                // modal box blocks.
                this.Refresh();
                string msg = fex.Detail.errordesc;
                Append(msg);
                Tools.logError(logger, msg);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (CommunicationObjectFaultedException coex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                string msg = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + coex.Message + ")";
                Append(msg);
                Tools.logError(logger, msg);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FaultException fex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                string msg = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + fex.Message + ")";
                Append(msg);
                Tools.logError(logger, msg);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                string msg = "Lokal bilgisayarda hata oluştu: " + ex.Message;
                Append(msg);
                Tools.logError(logger, msg);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

    }
}
