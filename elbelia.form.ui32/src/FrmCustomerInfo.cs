/*
 * When the form loads, it reads the customer's current record through the owner form's service
 * client and keeps a deep copy of it in newdata, with the tax number and name replaced by the
 * certificate's. Clicking Yes sends that copy to changeCustomerData, keyed by the old tax number.
 * The owner form supplies the client and all three customer values, so the form must be shown with
 * a Form1 as its owner.
 */
using System;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using elbelia.common;
using elbelia.form.ui32.ERPFaturaService;
using Newtonsoft.Json.Linq;

namespace elbelia.form.ui32
{
    /// <summary>
    /// Shows the selected customer's details beside the certificate's tax number and name that
    /// replace them; Yes sends the change and closes with Yes only when the service accepts it.
    /// </summary>
    public class FrmCustomerInfo : Form
    {
        private readonly TextBox txtdetail = new TextBox();
        private readonly Button btnyes = new Button();
        private readonly Button btnno = new Button();
        /// <summary>
        /// Stays null if the load fails, but the Yes button is then disabled, so the click handler
        /// never reads it while it is null.
        /// </summary>
        private JObject newdata;

        public FrmCustomerInfo()
        {
            Text = "Müşteri bilgisi değişikliği";
            ClientSize = new Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            txtdetail.Multiline = true;
            txtdetail.ReadOnly = true;
            txtdetail.ScrollBars = ScrollBars.Vertical;
            txtdetail.SetBounds(12, 12, 496, 250);
            btnyes.Name = "btnyes";
            btnyes.Text = "Evet, değiştir";
            btnyes.SetBounds(288, 276, 110, 30);
            // No DialogResult is set here, so a click does not close the form by itself; only the
            // handler's success path does.
            btnyes.Click += btnyes_Click;
            btnno.Text = "Hayır";
            btnno.SetBounds(408, 276, 100, 30);
            // Closes a modal form with No without a handler, and Escape does the same through
            // CancelButton.
            btnno.DialogResult = DialogResult.No;
            Controls.AddRange(new Control[] { txtdetail, btnyes, btnno });
            CancelButton = btnno;
            Load += FrmCustomerInfo_Load;
        }

        /// <summary>
        /// A null Owner casts to null, and an owner of another type throws InvalidCastException.
        /// Every use sits inside a try, so either failure becomes a message in the text box.
        /// </summary>
        private Form1 owner { get { return (Form1)Owner; } }

        private void FrmCustomerInfo_Load(object sender, EventArgs e)
        {
            try
            {
                var detail = JObject.Parse(owner.wsclient.getCustomerDetail(owner.customerTaxnumberInCustomers));
                // The copy lets the text box show the unchanged record while only newdata gets the
                // new values.
                newdata = (JObject)detail.DeepClone();
                // The JObject indexer replaces the property or adds it if the record lacks it.
                newdata["taxnumber"] = owner.customerTaxnumberInCertificate;
                newdata["name"] = owner.customerNameInCertificatex;
                txtdetail.Text = "Mevcut müşteri bilgisi:" + Environment.NewLine + detail.ToString() + Environment.NewLine + Environment.NewLine
                    + "Yeni vergi numarası: " + owner.customerTaxnumberInCertificate + Environment.NewLine
                    + "Yeni unvan: " + owner.customerNameInCertificatex;
            }
            catch (Exception ex)
            {
                btnyes.Enabled = false;
                // A service fault reports its own errordesc, and any other exception reports its
                // Message.
                txtdetail.Text = "Müşteri bilgisi alınamadı: " + (ex is FaultException<ERPFaturaFaultType> f ? f.Detail.errordesc : ex.Message);
            }
        }

        private void btnyes_Click(object sender, EventArgs e)
        {
            string message;
            try
            {
                var result = owner.wsclient.changeCustomerData(owner.customerTaxnumberInCustomers, newdata.ToString());
                // Any result code other than basarili falls through and shows the service's
                // message.
                if (result.resultcode == EnumResultCodes.basarili)
                {
                    // Setting DialogResult on a modal form closes it, so the return skips the
                    // failure text.
                    DialogResult = DialogResult.Yes;
                    return;
                }
                message = result.message;
            }
            catch (FaultException<ERPFaturaFaultType> ex)
            {
                message = ex.Detail.errordesc;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            // AppendText keeps the earlier text, so repeated failures stack up, and the button
            // stays enabled for a retry.
            txtdetail.AppendText(Environment.NewLine + Environment.NewLine + "Değişiklik yapılamadı: " + message);
        }
    }
}
