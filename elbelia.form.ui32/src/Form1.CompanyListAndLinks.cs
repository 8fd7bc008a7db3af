/*
 * Part of the main form that loads the customer account list from the web service and handles the
 * contract-signing buttons and links. The account query takes a request type as a description
 * string, an integer or an enum. The first two forms convert their input and hand off to the enum
 * form, which makes the service call, parses the JSON and reports every failure. The click
 * handlers read form controls and pass their values to signing helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using elbelia.common;
using elbelia.common.Enums;
using elbelia.form.ui32.ERPFaturaService;
using GibAccountRequestType = elbelia.form.ui32.ERPFaturaService.GibAccountRequestType;
using minoDor;
using Newtonsoft.Json;
using NLog;
using System.Diagnostics;
using ralvoNor;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        private List<object> getCompanyList(string gibAccountRequestType, int[] accountstatuses)
        {
            // The description text is turned into the enum by the FromEnumDescription extension
            // before the query is delegated.
            return getCompanyList(gibAccountRequestType.FromEnumDescription<GibAccountRequestType>(), accountstatuses);
        }
        private List<object> getCompanyList(int gibAccountRequestType, int[] accountstatuses)
        {
            // The integer is cast straight to the enum with no range check, so any number reaches
            // the service unchanged.
            return getCompanyList((GibAccountRequestType)gibAccountRequestType, accountstatuses);
        }
        /// <summary>
        /// Returns the parsed list, or null on any failure, so callers must check for null before
        /// use.
        /// </summary>
        private List<object> getCompanyList(GibAccountRequestType gibAccountRequestType, int[] accountstatuses)
        {
            List<object> accounts = null;
            try
            {
                string resultxml = null;
                // The enum goes back to an int because the service call takes the numeric request
                // type.
                resultxml = wsclient.getCompanyListJsonByInt((int)gibAccountRequestType, accountstatuses);

                // An empty reply is only logged and shown in the output pane, with no message box,
                // unlike the other failure paths.
                if (string.IsNullOrEmpty(resultxml))
                {
                    string msg = "Müşteri " + gibAccountRequestType.ToString() + " hesap bilgileri bulunamadı";
                    Append(msg);
                    Tools.logError(logger, msg, 0);
                    return null;
                }
                try
                {
                    // Newtonsoft turns each JSON object in the array into a JObject, so callers
                    // get untyped elements in the list.
                    accounts = JsonConvert.DeserializeObject<List<object>>(resultxml);
                }
                catch (Exception ex)
                {
                    string msg = "Müşteri " + gibAccountRequestType.ToString() + " hesap bilgileri ayrıştırılamadı";
                    // The raw reply goes only to the output pane, while the log and the dialog get
                    // the short message.
                    Append(msg + " (" + resultxml + ")");
                    Tools.logError(logger, msg + " " + ex.Message, 0);
                    MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                return accounts;
            }
            catch (FaultException<elbelia.form.ui32.ERPFaturaService.ERPFaturaFaultType> ex)
            {
                // The cursor is reset and the form repainted before the modal dialog, so the wait
                // cursor does not stay visible behind it.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                this.Refresh();
                string msg = ex.Detail.errordesc;
                Append(msg);
                Tools.logError(logger, msg, 0);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (CommunicationObjectFaultedException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                this.Refresh();
                string msg = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + ex.Message + ")";
                Append(msg);
                Tools.logError(logger, msg, 0);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (FaultException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                this.Refresh();
                string msg = "Uzak bağlantıda sorun oluştu, lütfen tekrar giriş yapın (" + ex.Message + ")";
                Append(msg);
                Tools.logError(logger, msg, 0);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                this.Refresh();
                string msg = "Lokal bilgisayarda hata oluştu: " + ex.Message;
                Append(msg);
                Tools.logError(logger, msg, 0);
                MessageBox.Show(msg, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// NoInlining keeps this method in its own stack frame, so GetFrame(1) returns the real
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestException()
        {
            int minsec = DateTime.Now.Millisecond;
            // The check is true when the current millisecond is even; for example 436 passes and
            // 437 does not, so the method throws on about half of its calls.
            if (minsec == (minsec / 2) * 2)
            {
                StackTrace st = new StackTrace();
                StackFrame sf = st.GetFrame(1);
                throw new Exception("*** text exception from \"" + this.GetType().Name + " -> " + sf.GetMethod().Name + "\"");
            }
        }

        private void btnselectpdf_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "Tüm Dosyalar |*.*"; /// Tüm dosyalara izin verdik
            openFileDialog1.Title = "Pdf Seçimi ";
            // The dialog result is not checked, so on Cancel FileName is an empty string and the
            // path box gets cleared.
            openFileDialog1.ShowDialog(); // Pencereyi açar
            string openFilePath = openFileDialog1.FileName; // Dosyanın yolunu openfilepath e atar
            txtpdfpath.Text = openFilePath;
        }

        private void btnGibWeb_Click(object sender, EventArgs e)
        {
            string url = "https://portal.efatura.gov.tr/efaturabasvuru/";
            Process.Start(url);

        }

        private void btnpdfsign_Click(object sender, EventArgs e)
        {
            // Only contracts up to the integrator-signed status that have content are selected for
            // signing.
            var pendingContracts = contracts.Where(t => t.status <= (int)CustomerContractStatus.SignedByIntegrator && t.content != null).ToArray();
            dynamic selectedCertificate =  cmbcontractcertificates.SelectedItem;

            foreach (var contract in pendingContracts)
            {
                string certPin = txtcontractpin.Text;
                // The PIN is checked inside the loop, so when it is blank the loop stops at the
                // first contract and shows the message once.
                if (string.IsNullOrWhiteSpace(certPin))
                {
                    MessageBox.Show("Sözleşme imzalayabilmek için imza pin parolanızı girmeniz gerekmektedir.");
                    break;
                }

                string customerNameInCertificate = "";
                try
                {
                    // The text before the first dash is taken as the customer name and also stored
                    // in a form field for use by other members.
                    customerNameInCertificate = customerNameInCertificatex = cmbcontractcertificates.Text.Split('-')[0];
                }
                catch (Exception ex)
                {
                    MessageBox.Show("İmza sertifikası okunurken hata oluştu.");
                    break;
                }
                byte[] contractPdf = (byte[])contract.content;

                var pdfSignerResult = pdfSign(contractPdf, selectedCertificate);
            }
        }

        private void linkwebsigningtool_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            Process p = new Process();
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.FileName = "https://downloads.example/webimzalama.zip";
            p.Start();
        }

        private void btntestsign_Click(object sender, EventArgs e)
        {


            logger.Trace(Logging.logPattern, "T", "", "signXmlSerial started");
           
            foreach (var info in presenter.CertiticateInfos)
            {
            }


            string xml = System.IO.File.ReadAllText(@"C:\Users\user1\Desktop\test\ornek.xml");
            byte[] content = System.Text.Encoding.UTF8.GetBytes(xml);

            // The PIN is registered under the same identifier string that is passed to the signing
            // call on the next line, so that call must come after it.
            presenter.setPinInfo("68f81192a4eb3775d2eae63ede988c76839d7ab98b6738d9eeef37acddcb38bc", "PIN_PLACEHOLDER");
            result result = presenter.signXmlSerial(content, "68f81192a4eb3775d2eae63ede988c76839d7ab98b6738d9eeef37acddcb38bc");

        }

        /// <summary>
        /// Disposes the designer-managed components container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
