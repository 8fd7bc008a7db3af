/*
 * Handles the buttons on the form's archive, e-archive, despatch and voucher tabs. The first
 * handler runs a full exchange with wsclient: it fetches an integrator-signed cancel XML, signs it
 * locally with the chosen certificate and PIN through signXmlSerial, checks it with
 * verifySignedXML, and sends it back with putCustomerSignedCancelArchiveXml. The other confirm
 * handlers pass their tab's combos, PIN and a GibAccountRequestType to processAccountGeneric or
 * cancelAccountGeneric. The refresh handlers reload the combos through refresh_combos. Failures
 * are reported through Append, Tools.logError on the shared logger, and an error message box.
 */
using elbelia.common;
using minoDor;
using NLog;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using elbelia.form.ui32.ERPFaturaService;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Globalization;
using System.Text.RegularExpressions;
using ralvoNor;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Confirms a pending request for the account chosen in cmbcancelarchives. It checks both
        /// selections, derives the tax number, checks the certificate's validity dates and that the
        /// certificate matches the account, and only then fetches, signs, verifies and returns the
        /// XML. Each failed check reports and returns early, and exceptions are sorted by type in
        /// the catch blocks.
        /// </summary>
        private void btnconfirmcancelarchive_Click(object sender, EventArgs e)
        {
            // Holds the message for whichever path ends the handler; every path sets it and then
            // passes it to Append, the logger and a message box.
            string hata = "";
            //Entegratör imzalı iptal talebinin XML'ini al
            //Çıkan XML'i imzala
            //Çıkan imzalı XML'i eşitle servisine yolla
            try {
                // The cast to string lets null through, so a missing selection and an empty value
                // are both rejected here, before any split runs.
                if (string.IsNullOrEmpty((string)cmbcancelarchives.SelectedValue)) {
                    hata = "Hesap seçilmeli";
                    Append(hata);
                    Tools.logError(logger, hata);
                    MessageBox.Show(hata, "Hata", MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if (string.IsNullOrEmpty((string)cmbcancelarchivecertificates.SelectedValue))
                {
                    hata = "Sertifika seçilmeli";
                    Append(hata);
                    Tools.logError(logger, hata);
                    MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Takes the text between the first '-' and the next '(' of the certificate label,
                // so "X-1234567890(Y)" gives "1234567890". A label with no '-' throws here and
                // ends in the general local-error handler.
                string vkn = cmbcancelarchivecertificates.Text.Split('-')[1].Split('(')[0];
                // When the regex matches with more than three groups, its third capture replaces
                // the split result, so the split only serves labels that the regex does not match.
                Match match = accoutCertificateRegex.Match(cmbcancelarchivecertificates.Text);
                if (match.Success && match.Groups.Count > 3)
                {
                    vkn = match.Groups[3].Value;
                }
                // This is set only after both selections pass; finally restores the cursor on
                // every exit, including the early returns below.
                Cursor.Current = Cursors.WaitCursor;
                // SelectedValue packs three fields joined by '^', for example "T^V^A". alias[0]
                // appears only in the success message, while alias[1] and alias[2] go to both
                // service calls.
                string[] alias = ((string)cmbcancelarchives.SelectedValue).Split('^');
                if (cmbcancelarchives.SelectedValue != null && alias.Length == 3 &&
                    !string.IsNullOrEmpty(alias[0]) && !string.IsNullOrEmpty(alias[1]) && !string.IsNullOrEmpty(alias[2])) {
                    // dynamic reads validFrom and validTo from the bound item at runtime; if the
                    // item lacks either member, a binder exception lands in the general handler.
                    dynamic dynamiccertificate = this.cmbcancelarchivecertificates.SelectedItem;
                    DateTime now = DateTime.Now;
                    // Both bounds are inclusive and are compared with local time. The dates are
                    // formatted with the invariant culture so the '/' and ':' separators stay
                    // fixed.
                    if (!(now >= dynamiccertificate.validFrom && now <= dynamiccertificate.validTo)) {
                        hata = "İmzanızın son kullanma tarihi geçmiş." + Environment.NewLine + "(Geçerlilik süresi " + ((DateTime)dynamiccertificate.validFrom).ToString("dd/MM/yyyy HH:mm:ss",CultureInfo.InvariantCulture) + " - " + ((DateTime)dynamiccertificate.validTo).ToString("dd/MM/yyyy HH:mm:ss",CultureInfo.InvariantCulture) + ")." + Environment.NewLine + Environment.NewLine + "Lütfen geçerli Mali-mühür veya E-imza'nızı kullandığınızdan emin olunuz, aksi halde Mali-mühür veya E-imza'nızı yenilemeniz gerekmektedir.";
                        Append(hata);
                        Tools.logError(logger, hata);
                        MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Capture group 1 of the certificate match must equal the account's alias[1];
                    // otherwise nothing is fetched or sent, and the mismatch message is shown.
                    if (match.Groups[1].Value == alias[1]) {
                        //get xml to sign
                        byte[] xmlToSign = wsclient.getIntegratorSignedCancelArchiveXml(alias[1], alias[2], vkn);
                        //check xml
                        if (xmlToSign != null) {
                            //check selected item
                            if (cmbcancelarchivecertificates.SelectedValue == null)
                            {
                                hata = "Sertifika seçilmeli";
                                Append(hata);
                                Tools.logError(logger, hata);
                                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            //sign xml
                            string choice = (string)cmbcancelarchivecertificates.SelectedValue;
                            // Decodes the fetched bytes as UTF-8 and signs them with the
                            // certificate whose serial is the combo's value, using the PIN from
                            // the text box. On failure only the first entry of getErrors is shown.
                            result rr = signXmlSerial(System.Text.Encoding.UTF8.GetString(xmlToSign), choice, txtcancelarchivepin.Text);
                            if (!rr.success)
                            {
                                hata = "İmzalanamadı (" + rr.getErrors[0] + ")";
                                Append(hata);
                                Tools.logError(logger, hata);
                                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            // On success, returnedValue carries the signed document as a string.
                            string signedXmlStr = (string)rr.returnedValue;
                            //check signature
                            rr = verifySignedXML(signedXmlStr);
                            if (!rr.success) {
                                hata = "İmza doğrulanamadı (" + rr.getErrors[0] + ")";
                                Append(hata);
                                Tools.logError(logger, hata);
                                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            //return signed xml
                            byte[] signedXml = Encoding.UTF8.GetBytes(signedXmlStr);
                            // Re-encodes the signed text as UTF-8 and sends it with the same
                            // alias[1] and alias[2] used to fetch it. Only
                            // EnumResultCodes.basarili counts as success.
                            methodresult obje = wsclient.putCustomerSignedCancelArchiveXml(alias[1], alias[2], signedXml);
                            //error check
                            if (obje.resultcode == EnumResultCodes.basarili) {
                                //everything is fine
                                hata = alias[0] + "(" + alias[1] + "," + alias[2] + ") için EFatura Saklama Kapanış Onayı verildi";
                                Append(hata);
                                Tools.logInfo(logger, hata);
                                // The service's resultdesc becomes the dialog caption.
                                MessageBox.Show(hata, obje.resultdesc, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Reloads the account lists only after the service has accepted
                                // the signed XML.
                                refresh_accounts();
                            }
                            else {
                                //handle errors
                                hata = obje.message;
                                // Any other result code shows the service's message text as it is.
                                Append(hata);
                                Tools.logError(logger, hata);
                                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else {
                            // Reached when the service returns null, meaning there is no
                            // integrator-signed request to sign for this account pair.
                            hata = "Entegratör imzalı EFatura Saklama Kapanış talebi bulunamadı";
                            Append(hata);
                            Tools.logError(logger, hata);
                            MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else {
                        hata = "Seçilen hesap ve sertifikanın VKN/TCKN numaraları uyuşmuyor";
                        Append(hata);
                        Tools.logError(logger, hata);
                        MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else {
                    // Reached when the account value does not split into exactly three non-empty
                    // parts.
                    hata = "İşlem yapılacak EFatura Saklama Kapanış talebi seçilmeli";
                    Append(hata);
                    Tools.logError(logger, hata);
                    MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            //services errors
            catch (FaultException<ERPFaturaFaultType> faults) {
                // Typed service faults carry their own text in Detail.errordesc. This catch must
                // stay ahead of the plain FaultException one, because FaultException<T> derives
                // from it. Resetting the cursor and calling Refresh repaint the form before the
                // modal box opens.
                Cursor.Current = Cursors.Default;
                this.Refresh();
                hata = faults.Detail.errordesc;
                Append(hata);
                Tools.logError(logger, hata);
                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (CommunicationObjectFaultedException e2) {
                // A faulted channel cannot be reused, so the message asks the user to log in again
                // and appends the exception text.
                Cursor.Current = Cursors.Default;
                this.Refresh();
                hata = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + e2.Message + ")";
                Append(hata);
                Tools.logError(logger, hata);
                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (FaultException e2) {
                // Untyped faults get the same re-login message as a faulted channel.
                Cursor.Current = Cursors.Default;
                this.Refresh();
                hata = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + e2.Message + ")";
                Append(hata);
                Tools.logError(logger, hata);
                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex) {
                //exceptions
                Cursor.Current = Cursors.Default;
                this.Refresh();
                // Everything else, including index and runtime-binding errors from the steps
                // above, is reported as a local error with the exception text.
                hata = "Lokal bilgisayarda hata oluştu: " + ex.Message;
                Append(hata);
                Tools.logError(logger, hata);
                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally {
                // Runs on every exit path, so the wait cursor never outlives the early returns or
                // the catch blocks.
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Every refresh handler in this file follows this pattern: a wait cursor around
        /// refresh_combos. There is no try block, so an exception from refresh_combos skips the
        /// cursor reset here.
        /// </summary>
        private void btnprocessarchiverefresh_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            refresh_combos();
            Cursor.Current = Cursors.Default;
        }
        private void btncancelarchiverefresh_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            refresh_combos();
            Cursor.Current = Cursors.Default;
        }
        private void btnconfirmprocessearchive_Click(object sender, EventArgs e) {
            // A verbatim string keeps its line breaks and the leading spaces of each continued
            // line, and both show in the dialog text.
            string message = @"E-Arşiv açılışı yapmadan önce E-Fatura açılışınızı
                            Yaptığınızdan emin olmalısınız.Sıralama Aşağıdaki gibidir.
                            E-Fatura > E-Arşiv şeklindedir.

                            Farklı bir entegratörde açık e-fatura var ise e-arşiv
                            açılışına devam edebilirsiniz.";
            DialogResult td = MessageBox.Show(message, "Bilgi", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
            // Only Yes proceeds. No and Cancel close the dialog and send nothing.
            if(td == DialogResult.Yes) {
                try
                {
                    // Both alias text boxes are passed as null for EArchive; only the despatch
                    // handlers pass their two boxes.
                    processAccountGeneric(cmbprocessearchives, cmbprocessearchivecertificates, txtprocessearchivepin.Text, GibAccountRequestType.EArchive, null, null);
                }
                catch (CommunicationObjectFaultedException)
                {
                    // A faulted channel gets a fixed re-login message without the exception text.
                    // The cursor is still restored by finally.
                    string hata = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın";
                    Append(hata);
                    Tools.logError(logger, hata);
                    MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception e2)
                {
                    //exceptions
                    Cursor.Current = Cursors.Default;
                    this.Refresh();
                    // Other exceptions from processAccountGeneric are shown with only their own
                    // message, without the remote or local prefix used in the first handler.
                    string hata = e2.Message;
                    Append(hata);
                    Tools.logError(logger, hata);
                    MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        private void btnconfirmcancelearchive_Click(object sender, EventArgs e) {
            try
            {
                // The cancel path runs without a confirmation dialog and passes null alias boxes,
                // as the EArchive process call does.
                cancelAccountGeneric(cmbcancelearchives, cmbcancelearchivecertificates, txtcancelearchivepin.Text, GibAccountRequestType.EArchive, null, null);
            }
            catch (Exception e2)
            {
                //exceptions
                Cursor.Current = Cursors.Default;
                this.Refresh();
                string hata = e2.Message;
                Append(hata);
                Tools.logError(logger, hata);
                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void btnprocessearchiverefresh_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            refresh_combos();
            Cursor.Current = Cursors.Default;
        }
        private void btncancelearchiverefresh_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            refresh_combos();
            Cursor.Current = Cursors.Default;
        }
        private void btnconfirmprocessedespatch_Click(object sender, EventArgs e) {
            // Same layout as the archive notice, and the indentation of each continued line
            // likewise shows in the dialog.
            string message = @"E-İrsaliye açılışı yapmadan önce E-Fatura, E-Arşiv açılışınızı
                            Yaptığınızdan emin olmalısınız.Sıralama Aşağıdaki gibidir.
                            E-Fatura > E-Arşiv > E-İrsaliye şeklindedir.

                            Farklı bir entegratörde açık e-fatura,e-arşiviniz var ise e-irsaliye
                            açılışına devam edebilirsiniz.";
            DialogResult md = MessageBox.Show(message, "Bilgi", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
            if(md == DialogResult.Yes) {
                try
                {
                    // Unlike the archive calls, this passes the tab's two alias text boxes along
                    // with EDespatch.
                    processAccountGeneric(cmbprocessedespatches, cmbprocessedespatchcertificates, txtprocessedespatchpin.Text, GibAccountRequestType.EDespatch, txtprocessedespatchaliasgb, txtprocessedespatchaliaspk);
                }
                catch (Exception e2)
                {
                    //exceptions
                    Cursor.Current = Cursors.Default;
                    this.Refresh();
                    string hata = e2.Message;
                    Append(hata);
                    Tools.logError(logger, hata);
                    MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        private void btnconfirmcanceledespatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the despatch process call with the cancel tab's combos, PIN and alias
                // boxes. Any exception, including a faulted channel, is shown with only its
                // message.
                cancelAccountGeneric(cmbcanceledespatches, cmbcanceledespatchcertificates, txtcanceledespatchpin.Text, GibAccountRequestType.EDespatch, txtcanceledespatchaliasgb, txtcanceledespatchaliaspk);
            }
            catch (Exception e2)
            {
                Cursor.Current = Cursors.Default;
                this.Refresh();
                string hata = e2.Message;
                Append(hata);
                Tools.logError(logger, hata);
                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void btnprocessedespatchrefresh_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            refresh_combos();
            Cursor.Current = Cursors.Default;
        }
        private void btncanceledespatchrefresh_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            refresh_combos();
            Cursor.Current = Cursors.Default;
        }
        private void btnconfirmprocessesevoucher_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts processing without the Yes/No/Cancel prompt that the e-archive and
                // despatch process handlers show, and passes null alias boxes as the EArchive
                // calls do.
                processAccountGeneric(cmbprocessesevouchers, cmbprocessesevouchercertificates, txtprocessesevoucherpin.Text, GibAccountRequestType.ESEVoucher, null, null);
            }
            catch (Exception e2)
            {
                //exceptions
                Cursor.Current = Cursors.Default;
                this.Refresh();
                string hata = e2.Message;
                Append(hata);
                Tools.logError(logger, hata);
                MessageBox.Show(hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
