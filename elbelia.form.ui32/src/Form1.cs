/*
 * A WinForms window that reads account settings, builds its tabs and pairs alias text boxes, and
 * loads signing certificates through an HMECertificatePresenter from the resource managers named
 * in configuration. Loading is coordinated by the volatile status field (0 not loaded, 1 loading,
 * 2 loaded) together with a lock, so callers that arrive during a load wait for it rather than
 * starting their own. XADesSign and verifySignedXML go through waitForCertificates until status
 * reaches 2, while signXmlSerial signs at once after handing the pin to the presenter. USB plug
 * and unplug events force a fresh load. Form1_Load has to create the presenter before any load or
 * signing call, since every one of them calls into it.
 */
using elbelia.common;
using elbelia.common.Enums;
using elbelia.form.ui32.ERPFaturaService;
using ralvoNor;
using ralvoNor.transactions;
using ralvoNor.utils;
using minoDor;
using Newtonsoft.Json;
using NLog;
using NLog.Filters;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DateTime = System.DateTime;
using Timer = System.Threading.Timer;

namespace elbelia.form.ui32
{
    public partial class Form1 : Form
    {
        #region defines
        Process apiProcess;
        public List<string> logs { get; set; }
        /// <summary>
        /// These account settings are read once, from appSettings, while the form is being
        /// constructed. cryptedpass holds the result of Security.sha256 applied to the pass
        /// setting, not the setting itself.
        /// </summary>
        string vkno = ConfigurationManager.AppSettings["vkn"];
        string user = ConfigurationManager.AppSettings["user"];
        string cryptedpass = Security.sha256(ConfigurationManager.AppSettings["pass"]);
        List<dynamic> customers = null;
        List<dynamic> companylist = null;
        List<dynamic> contracts = new List<dynamic>();
        List<orderproducttype> orderproducts = new List<orderproducttype>();
        internal string customerNameInCertificatex;
        String[] taxnumberOfCustomers = null;
        internal string selectedTaxnumber = "";
        internal string customerTaxnumberInCertificate = "";
        internal String customerNameInCustomers = "";
        internal String customerTaxnumberInCustomers = "";
        internal ERPFaturaInterfaceClient wsclient = null;
        TabPage tabToSelect = null;
        DataGridViewCell lastActivationDateCell = null;
        /// <summary>
        /// Load state shared by loadCertificateInfos, waitForCertificates and the USB handlers: 0
        /// means no certificates are loaded (or the last load threw), 1 means a load is running,
        /// and 2 means a load finished. It is volatile because waiting loops poll it without taking
        /// the lock.
        /// </summary>
        volatile int status = 0;
        private List<HMECertificateInfo> hMCertificateInfoList;
        /// <summary>
        /// Opened from the executing assembly's own config file in the constructor. It is passed
        /// both to the presenter and to the configuration check at the start of every load.
        /// </summary>
        private Configuration config;
        /// <summary>
        /// Created only in Form1_Load and then reused. The USB handlers do nothing while it is
        /// still null.
        /// </summary>
        private HMECertificatePresenter presenter = null;
        /// <summary>
        /// Holds the app domain's APP_CONFIG_FILE path. dllPath holds the executing assembly's
        /// location.
        /// </summary>
        private string containerPath = "";
        private string dllPath = "";
        /// <summary>
        /// Built by appending ".config" to dllPath, so an assembly at app.exe gives app.exe.config.
        /// </summary>
        private string dllConfig = "";
        private USBControl usbcontrol = null;
        private System.ComponentModel.IContainer components = null;
        private TabPage tabpageprocessearchive;
        private Label label11;
        private ComboBox cmbprocessearchivecertificates;
        private Label label12;
        private TextBox txtprocessearchivepin;
        private Button btnprocessearchiverefresh;
        private Button btnconfirmprocessearchive;
        private Label label13;
        private ComboBox cmbprocessearchives;
        private TabPage tabpageexit;
        private Label lbllogout;
        private TabPage tabpagelog;
        private TextBox txtlog;
        private TabPage tabpagegibaccounts;
        private TextBox txtvkn;
        private Label label5;
        private Button btnaliasgetir;
        private TabPage tabpagecancelarchive;
        private Label label8;
        private ComboBox cmbcancelarchivecertificates;
        private Label label9;
        private TextBox txtcancelarchivepin;
        private Button btncancelarchiverefresh;
        private Button btnconfirmcancelarchive;
        private Label label10;
        private ComboBox cmbcancelarchives;
        private TabPage tabpageprocessarchive;
        private Button btnselectpdf;
        private Button btnprocessarchiverefresh;
        private Button btnconfirmprocessarchive;
        private Label label7;
        private ComboBox cmbprocessarchives;
        private TabPage tabpagecanceleinvoice;
        private Label label1;
        private ComboBox cmbcanceleinvoicecertificates;
        private Label label2;
        private TextBox txtcanceleinvoicepin;
        private Button btncancelrefresh;
        private Button btnconfirmcanceleinvoice;
        private Label label3;
        private ComboBox cmbcanceleinvoices;
        private TabPage tabpageprocesseinvoice;
        private Label lblSertifika;
        private ComboBox cmbprocesseinvoicecertificates;
        private Label lblpin;
        private TextBox txtprocesseinvoicepin;
        private Button btnprocessrefresh;
        private Button btnconfirmprocesseinvoice;
        private Label lblfirma;
        private ComboBox cmbprocesseinvoices;
        private TabPage tabpagegiris;
        private Label lbllogin;
        private Button btnlogin;
        private TextBox txtpass;
        private TextBox txtuser;
        private Label lblpass;
        private Label lbluser;
        private TabControl tabcontrol;
        private TabPage tabpagecancelearchive;
        private Label label14;
        private ComboBox cmbcancelearchivecertificates;
        private Label label15;
        private TextBox txtcancelearchivepin;
        private Button btncancelearchiverefresh;
        private Button btnconfirmcancelearchive;
        private Label label16;
        private ComboBox cmbcancelearchives;
        private TabPage tabpageprocessedespatch;
        private TabPage tabpagecanceledespatch;
        private Label label17;
        private ComboBox cmbprocessedespatchcertificates;
        private Label label18;
        private TextBox txtprocessedespatchpin;
        private Button btnprocessedespatchrefresh;
        private Button btnconfirmprocessedespatch;
        private Label label19;
        private ComboBox cmbprocessedespatches;
        private Label label20;
        private ComboBox cmbcanceledespatchcertificates;
        private Label label21;
        private TextBox txtcanceledespatchpin;
        private Button btncanceledespatchrefresh;
        private Button btnconfirmcanceledespatch;
        private Label label22;
        private ComboBox cmbcanceledespatches;
        private TabPage tabpageprocessesevoucher;
        private Label label23;
        private ComboBox cmbprocessesevouchercertificates;
        private Label label24;
        private TextBox txtprocessesevoucherpin;
        private Button btnprocessevoucherrefresh;
        private Button btnconfirmprocessesevoucher;
        private Label label25;
        private ComboBox cmbprocessesevouchers;
        private TabPage tabpagecancelesevoucher;
        private Label label26;
        private ComboBox cmbcancelesevouchercertificates;
        private Label label27;
        private TextBox txtcancelesevoucherpin;
        private Button btncancelesevoucherrefresh;
        private Button btnconfirmcancelesevoucher;
        private Label label28;
        private ComboBox cmbcancelesevouchers;
        private PictureBox pictureBoxShowPass;
        private PictureBox pictureBoxEInvoiceProcessPin;
        private PictureBox pictureBoxEArchiveProcessPin;
        private PictureBox pictureBoxEInvoiceCancelPin;
        private PictureBox pictureBoxEArchiveCancelPin;
        private PictureBox pictureBoxEDespatchProcessPin;
        private PictureBox pictureBoxEDespatchCancelPin;
        private PictureBox pictureBoxESEVoucherProcessPin;
        private PictureBox pictureBoxESEVoucherCancelPin;
        private TabPage tabpageprocessepreceipt;
        private PictureBox pictureBoxEPReceiptProcessPin;
        private Label label29;
        private ComboBox cmbprocessepreceiptcertificates;
        private Label label30;
        private TextBox txtprocessepreceiptpin;
        private Button btnprocessepreceiptrefresh;
        private Button btnconfirmprocessepreceipt;
        private Label label31;
        private ComboBox cmbprocessepreceipts;
        private TabPage tabpagecancelepreceipt;
        private PictureBox pictureBoxEPReceiptCancelPin;
        private Label label32;
        private ComboBox cmbcancelepreceiptcertificates;
        private Label label33;
        private TextBox txtcancelepreceiptpin;
        private Button btncancelepreceiptrefresh;
        private Button btnconfirmcancelepreceipt;
        private Label label34;
        private ComboBox cmbcancelepreceipts;
        private TabPage tabcontracts;
        private DataGridView dgviewContracts;
        private Button btnsign;
        private Button btndownload;
        private PictureBox pictureBoxContractPin;
        private Label label35;
        private TextBox txtcontractpin;
        private Label label36;
        private ComboBox cmbcontractcertificates;
        private Button btncontractrefresh;
        private Label label37;
        private ComboBox cmbprocesscontracts;
        private DataGridViewTextBoxColumn statusdesc;
        private DataGridViewTextBoxColumn customer_taxnumber;
        private DataGridViewTextBoxColumn filename;
        private DataGridViewTextBoxColumn customercontractid;
        private TabPage taborders;
        private DataGridView dgviewOrderProducts;
        private Button btnupdateorder;
        private DataGridViewTextBoxColumn order_id;
        private DataGridViewTextBoxColumn order_datetime;
        private DataGridViewTextBoxColumn confirm_datetime;
        private DataGridViewTextBoxColumn product_name;
        private DataGridViewTextBoxColumn counts;
        private DataGridViewTextBoxColumn activation_datetime;
        private DataGridViewTextBoxColumn seq;
        private DataGridViewCheckBoxColumn updatable;
        private DataGridViewCheckBoxColumn updated;
        private TextBox txtprocesseinvoicealiaspk;
        private Label lblaliaspk;
        private TextBox txtprocesseinvoicealiasgb;
        private Label lblaliasgb;
        private TextBox txtcanceleinvoicealiaspk;
        private Label label38;
        private TextBox txtcanceleinvoicealiasgb;
        private Label label39;
        private TextBox txtprocessedespatchaliaspk;
        private Label label40;
        private TextBox txtprocessedespatchaliasgb;
        private Label label41;
        private TextBox txtcanceledespatchaliaspk;
        private Label label42;
        private TextBox txtcanceledespatchaliasgb;
        private Label label43;
        private TextBox txtpdfpath;
        private TabPage tabpageprocesseticket;
        private PictureBox pictureBox1;
        private Label label44;
        private ComboBox cmbprocesseticketcertificates;
        private Label label45;
        private TextBox txtprocesseticketpin;
        private Button btnprocesseticketrefresh;
        private Button btnconfirmprocesseticket;
        private Label label46;
        private ComboBox cmbprocessetickets;
        private TabPage tabpagecanceleticket;
        private PictureBox pictureBox2;
        private Label label47;
        private ComboBox cmbcanceleticketcertificates;
        private Label label48;
        private TextBox txtcanceleticketpin;
        private Button btncanceleticketrefresh;
        private Button btnconfirmcanceleticket;
        private Label label49;
        private ComboBox cmbcanceletickets;
        private TabPage tabpageprocessedoviz;
        private PictureBox pictureBoxdoviz;
        private Label label50;
        private ComboBox cmbprocessedovizcertificates;
        private Label label51;
        private TextBox txtprocessedovizpin;
        private Button btnprocessedovizrefresh;
        private Button btnconfirmprocessedoviz;
        private Label label52;
        private ComboBox cmbprocessedovizs;
        private TabPage tabpagecanceledoviz;
        private PictureBox pictureBoxdoviz2;
        private Label label53;
        private ComboBox cmbcanceldovizcertificates;
        private Label label54;
        private TextBox txtcanceledovizpin;
        private Button btncanceldovizrefresh;
        private Button btnconfirmcanceldoviz;
        private Label label55;
        private ComboBox cmbcanceldovizs;
        private TabPage tabpageprocesseadisyon;
        private PictureBox pictureBoxadisyon;
        private Label label56;
        private ComboBox cmbprocesseadisyoncertificates;
        private Label label57;
        private TextBox txtprocesseadisyonpin;
        private Button btnprocesseadisyonrefresh;
        private Button btnconfirmprocesseadisyon;
        private Label label58;
        private ComboBox cmbprocesseadisyons;
        private TabPage tabpagecanceleadisyon;
        private PictureBox pictureBoxadisyon2;
        private Label label59;
        private ComboBox cmbcanceladisyoncertificates;
        private Label label60;
        private TextBox txtcanceleadisyonpin;
        private Button btncanceladisyonrefresh;
        private Button btnconfirmcanceladisyon;
        private Label label61;
        private ComboBox cmbcanceladisyons;
        private TabPage tabpageprocessesigorta;
        private PictureBox pictureBoxsigorta;
        private Label label62;
        private ComboBox cmbprocessesigortacertificates;
        private Label label63;
        private TextBox txtprocessesigortapin;
        private Button btnprocessesigortarefresh;
        private Button btnconfirmprocessesigorta;
        private Label label64;
        private ComboBox cmbprocessesigortas;
        private TabPage tabpagecancelesigorta;
        private PictureBox pictureBoxsigorta2;
        private Label label65;
        private ComboBox cmbcancelsigortacertificates;
        private Label label66;
        private TextBox txtcancelesigortapin;
        private Button btncancelsigortarefresh;
        private Button btnconfirmcancelsigorta;
        private Label label67;
        private ComboBox cmbcancelsigortas;
        private Button btnGibWeb;
        private Label label68;
        private Label label69;
        private Button btnpdfsign;
        private CheckBox chAlternatif;
        private LinkLabel linkwebsigningtool;
        private Button btntestsign;
        private TextBox textLog;
        /// <summary>
        /// One shared calendar. The constructor places it inside the order products grid, limits it
        /// to a single selected day, preselects today and hides it.
        /// </summary>
        public System.Windows.Forms.MonthCalendar MonthCalendar = new System.Windows.Forms.MonthCalendar();

        #endregion

        #region methods

        public Form1()
        {
            InitializeComponent();
            // InitializeComponent has to run first, because the lines below use controls that are
            // only assigned by that call.
            containerPath = AppDomain.CurrentDomain.GetData("APP_CONFIG_FILE").ToString();
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            dllPath = executingAssembly.ManifestModule.Assembly.Location;
            dllConfig = dllPath + ".config";
            config = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            // Takes this tab out of the tab control, so it is never shown even though its controls
            // still exist.
            tabcontrol.TabPages.Remove(tabpagecancelarchive);
            // The calendar becomes a child of the grid, so it is drawn over the grid's cells when
            // it is later shown.
            dgviewOrderProducts.Controls.Add(MonthCalendar);
            MonthCalendar.MaxSelectionCount = 1;
            MonthCalendar.SelectionStart = DateTime.Now.Date;
            MonthCalendar.Hide();
            btnupdateorder.Enabled = false;
            lbllogin.Text = "";
            // Each Gb/Pk alias box on the process and cancel tabs for e-invoice and e-despatch
            // gets a Tag naming its alias kind and pointing to its partner box, so the two boxes
            // of a tab are linked both ways.
            txtprocesseinvoicealiasgb.Tag = new TagObjectForAliasTextbox() { AliasType = AliasType.Gb, CounterPartAliasTextbox = txtprocesseinvoicealiaspk };
            txtprocesseinvoicealiaspk.Tag = new TagObjectForAliasTextbox() { AliasType = AliasType.Pk, CounterPartAliasTextbox = txtprocesseinvoicealiasgb };
            txtcanceleinvoicealiasgb.Tag = new TagObjectForAliasTextbox() { AliasType = AliasType.Gb, CounterPartAliasTextbox = txtcanceleinvoicealiaspk };
            txtcanceleinvoicealiaspk.Tag = new TagObjectForAliasTextbox() { AliasType = AliasType.Pk, CounterPartAliasTextbox = txtcanceleinvoicealiasgb };
            txtprocessedespatchaliasgb.Tag = new TagObjectForAliasTextbox() { AliasType = AliasType.Gb, CounterPartAliasTextbox = txtprocessedespatchaliaspk };
            txtprocessedespatchaliaspk.Tag = new TagObjectForAliasTextbox() { AliasType = AliasType.Pk, CounterPartAliasTextbox = txtprocessedespatchaliasgb };
            txtcanceledespatchaliasgb.Tag = new TagObjectForAliasTextbox() { AliasType = AliasType.Gb, CounterPartAliasTextbox = txtcanceledespatchaliaspk };
            txtcanceledespatchaliaspk.Tag = new TagObjectForAliasTextbox() { AliasType = AliasType.Pk, CounterPartAliasTextbox = txtcanceledespatchaliasgb };
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Calling Refresh after each cursor change repaints the form, so the wait cursor
                // appears while the presenter is being built.
                Cursor.Current = Cursors.WaitCursor;
                this.Refresh();
                // The presenter is created only once. Every certificate load and every signing
                // call depends on it, so nothing that touches certificates should run before this
                // point.
                if (presenter == null)
                {
                    presenter = new HMECertificatePresenter(config);
                }
                // Tab accessibility is switched off with false before anyone logs in. Setting
                // AcceptButton makes the Enter key press the login button.
                setTabControlsAccessibility(false, 14);
                Cursor.Current = Cursors.Default;
                this.Refresh();
                AcceptButton = btnlogin;
            }
            catch (Exception ex)
            {
                // A failure here restores the cursor and reports the message three ways: in the
                // form's log, through Tools.logError, and in an error box.
                Cursor.Current = Cursors.Default;
                this.Refresh();
                string message = ex.Message;
                Append(message);
                Tools.logError(logger, message, 0);
                MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning skips the focus step below, so after a failed load the user box does
                // not get focus.
                return;
            }
            txtuser.Focus();
            this.ActiveControl = txtuser;
        }

        /// <summary>
        /// Loads certificates at most once at a time. Callers wait while status is 1; when status
        /// is 2 and force is false, the call returns an empty result straight away. force resets
        /// status to 0 so that a new load happens. Errors go into the returned result, and the
        /// method itself does not throw.
        /// </summary>
        private result loadCertificateInfos(bool force = false)
        {
            var result = new result();
            // Each smart card attempt that fails is followed by a 2100 ms sleep, so 16 failed
            // attempts add up to 16 × 2100 = 33,600 ms of waiting before the smart card manager is
            // given up.
            int totalRetry = 16;
            int sleepTime = 2100;
            if (force) status = 0;
            // Polls once a second, outside the lock, until a running load leaves state 1, whether
            // it ends in 2 or in 0.
            while (status == 1) { Thread.Sleep(1000); }  // if it has been loading then wait for completing load.
            if (status == 0) // if it is really not loaded
            {
                lock (locker)
                {
                    try
                    {
                        // Status is checked again inside the lock. A caller that queued on the
                        // lock while another thread was loading finds status at 2 and skips the
                        // work.
                        if (status == 0)
                        {
                            status = 1;
                            result tmpResult = null;
                            logger.Trace(Logging.logPattern, "T", "", "loadCertificateInfos started ");
                            // The configuration is checked before Resourcemanagers is read.
                            // Resourcemanagers is then split on commas and the entries are handled
                            // in list order. Each entry must equal an ESignResourceType name
                            // exactly: "SmartCard,PfxFile" loads both, while "SmartCard, PfxFile"
                            // yields " PfxFile", which matches nothing and is skipped.
                            kamusmSign.Configurations.ConfigrationManagerBridge.checkConfigurations(config);
                            String[] resourceManagers = kamusmSign.Configurations.ConfigrationManagerBridge.Resourcemanagers.Split(',');
                            // The presenter's existing resource managers are cleared first, so a
                            // forced reload rebuilds the certificate list from scratch instead of
                            // adding duplicate managers.
                            presenter.cleanupCertificateResourceManager();
                            foreach (String resourceManager in resourceManagers)
                            {
                                if (resourceManager.Equals(ESignResourceType.SmartCard.ToString()))
                                {
                                    // A new HMSmartCardManager is built for every attempt, and the
                                    // loop stops at the first success. For example, if attempts
                                    // fail until the third succeeds, there are two 2100 ms sleeps
                                    // before it.
                                    for (int i = 0; i < totalRetry; i++)
                                    {
                                        ralvoNor.transactions.HMSmartCardManager smartManagerSmartCard = new HMSmartCardManager();
                                        tmpResult = presenter.addNewCertificateResourceManager(smartManagerSmartCard);
                                        if (tmpResult.success)
                                            break;
                                        else
                                            if (i < totalRetry)
                                            System.Threading.Thread.Sleep(sleepTime);
                                    }
                                    // Only the outcome of the last attempt is checked. Earlier
                                    // failures are not reported.
                                    if (!tmpResult.success)
                                    {
                                        result.addError("Smartcard/Hsm sertifikaları yüklenemedi");
                                        logger.Error(Logging.logPattern, "T", "", "loadCertificateInfos cannot load a " + ESignResourceType.SmartCard.ToString() + " type certificate resource manager error: " + string.Join("\n", tmpResult.getErrors));
                                    }

                                }
                                else if (resourceManager.Equals(ESignResourceType.PfxFile.ToString()))
                                {
                                    // A pfx manager gets a single attempt, with no retry.
                                    HMPfxManager pfxManager = new HMPfxManager();
                                    tmpResult = presenter.addNewCertificateResourceManager(pfxManager);
                                    if (!tmpResult.success)
                                    {
                                        result.addError("Pfx dosya sertifikaları yüklenemedi");
                                        logger.Error(Logging.logPattern, "T", "", "loadCertificateInfos cannot load a " + ESignResourceType.PfxFile.ToString() + " type certificate resource manager error: " + string.Join("\n", tmpResult.getErrors));
                                    }
                                }
                            }
                            logger.Info(Logging.logPattern, "T", "", "loadCertificateInfos successfully load ");
                            // Status becomes 2 even when a manager failed to load. Those failures
                            // are reported only through the errors in the returned result, so
                            // waiters see the load as finished either way.
                            status = 2;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only an exception puts status back to 0, which lets the next caller try
                        // again. The exception is added to the result's errors, and its full text
                        // is stored in the message.
                        status = 0;
                        var resulterr = Globals.logExceptions(ex, 0);
                        result.addError(resulterr);
                        result.message = ex.ToString();
                        logger.Error(Logging.logPattern, "T", "", ex.ToString());
                    }
                }
            }
            // Logged on every path, including after a failure or when nothing needed loading.
            logger.Info(Logging.logPattern, "T", "", "Ready");
            return result;
        }

        /// <summary>
        /// Waits until some load reaches state 2. When no load is running it starts one; if that
        /// load fails, its result is returned, else null once the certificates are loaded.
        /// </summary>
        private result waitForCertificates()
        {
            // Starts a load itself only when status is 0. While another load holds status at 1, it
            // sleeps a second and checks again.
            while (status != 2)
            {
                if (status == 0)
                {
                    var loadResult = loadCertificateInfos();
                    // If status is still 0 right after its own call, that load threw, so its
                    // result (which carries the errors) is returned instead of looping forever.
                    if (status == 0) return loadResult;
                }
                else Thread.Sleep(1000);
            }
            return null;
        }

        private result XADesSign(String xmlContentStr, String hashKey, String xpath)
        {
            logger.Trace(Logging.logPattern, "T", "", "XADesSign started");

            // Signing needs the certificate list, so this waits until some load reaches state 2.
            // When no load is running it starts one, and if that load fails its result is
            // returned.
            if (status != 2)
            {
                logger.Info(Logging.logPattern, "T", "", "certificates not loaded. waiting for loading to be completed somewhere else.");
                var loadResult = waitForCertificates();
                if (loadResult != null) return loadResult;
            }

            result result;
            // The XML text is encoded as UTF-8, and presenter.signXML receives those bytes
            // together with the certificate's hashKey and the xpath.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(xmlContentStr);
            result = presenter.signXML(bytes, hashKey, xpath);

            // On failure the presenter's result is returned unchanged, with its errors and
            // returnedValue as they came back.
            if (!result.success)
            {
                logger.Error(Logging.logPattern, "T", "", "XADesSign error:" + string.Join("\n", result.getErrors));
                return result;
            }

            result.message = "ok";
            // On success returnedValue is cast to XmlDocument, so the presenter must return one.
            // The caller gets its OuterXml string in its place, with message set to "ok".
            result.returnedValue = ((System.Xml.XmlDocument)(result.returnedValue)).OuterXml;

            logger.Trace(Logging.logPattern, "T", "", "XADesSign successfully end");
            return result;
        }

        /// <summary>
        /// Unlike XADesSign, this does not wait for certificates to load. It uses whatever managers
        /// the presenter holds at the moment of the call.
        /// </summary>
        private result signXmlSerial(String xmlContentStr, String hashKey, String pin)
        {
            logger.Trace(Logging.logPattern, "T", "", "signXmlSerial started");

            result result;
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(xmlContentStr);
            // The pin is handed to the presenter under hashKey right before signing with that same
            // key.
            presenter.setPinInfo(hashKey, pin);
            result = presenter.signXmlSerial(bytes, hashKey);

            if (!result.success)
            {
                logger.Error(Logging.logPattern, "T", "", "signXmlSerial error:" + string.Join("\n", result.getErrors));
                return result;
            }

            result.message = "ok";
            // As in XADesSign, the XmlDocument that comes back is replaced by its OuterXml string.
            result.returnedValue = ((System.Xml.XmlDocument)(result.returnedValue)).OuterXml;

            logger.Trace(Logging.logPattern, "T", "", "signXmlSerial successfully end");
            return result;
        }

        private result verifySignedXML(String xmlContentStr)
        {
            logger.Trace(Logging.logPattern, "T", "", "verifySignedXML started");

            // Waits for loading exactly like XADesSign.
            if (status != 2)
            {
                logger.Info(Logging.logPattern, "T", "", "certificates not loaded. waiting for loading to be completed somewhere else.");
                var loadResult = waitForCertificates();
                if (loadResult != null) return loadResult;
            }

            // Once certificates are available, a newly created result is returned. When the wait
            // ends in a failed load, that load's result is returned instead, as above.
            result result = new result();
            return result;
        }

        private void usbPlugged()
        {
            // Skipped until Form1_Load has created the presenter, because the load calls into it.
            // The reload runs on the calling thread, so the caller is held for the whole load,
            // including any smart card retries.
            if (presenter != null)
            {
                status = 0;
                loadCertificateInfos(true);
            }
        }

        private void usbUnplugged()
        {
            // Handled exactly like a plug-in event: the forced reload rebuilds the list, so
            // certificates on a removed device are no longer offered.
            if (presenter != null)
            {
                status = 0;
                loadCertificateInfos(true);
            }
        }
    }
    #endregion
}
