namespace elbelia.form.ui32
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabcontrol = new System.Windows.Forms.TabControl();
            this.tabpagegiris = new System.Windows.Forms.TabPage();
            this.lbluser = new System.Windows.Forms.Label();
            this.txtuser = new System.Windows.Forms.TextBox();
            this.lblpass = new System.Windows.Forms.Label();
            this.txtpass = new System.Windows.Forms.TextBox();
            this.pictureBoxShowPass = new System.Windows.Forms.PictureBox();
            this.btnlogin = new System.Windows.Forms.Button();
            this.lbllogin = new System.Windows.Forms.Label();
            this.tabpageprocesseinvoice = new System.Windows.Forms.TabPage();
            this.lblfirma = new System.Windows.Forms.Label();
            this.cmbprocesseinvoices = new System.Windows.Forms.ComboBox();
            this.lblSertifika = new System.Windows.Forms.Label();
            this.cmbprocesseinvoicecertificates = new System.Windows.Forms.ComboBox();
            this.lblpin = new System.Windows.Forms.Label();
            this.txtprocesseinvoicepin = new System.Windows.Forms.TextBox();
            this.pictureBoxEInvoiceProcessPin = new System.Windows.Forms.PictureBox();
            this.lblaliasgb = new System.Windows.Forms.Label();
            this.txtprocesseinvoicealiasgb = new System.Windows.Forms.TextBox();
            this.lblaliaspk = new System.Windows.Forms.Label();
            this.txtprocesseinvoicealiaspk = new System.Windows.Forms.TextBox();
            this.btnconfirmprocesseinvoice = new System.Windows.Forms.Button();
            this.btnprocessrefresh = new System.Windows.Forms.Button();
            this.btnGibWeb = new System.Windows.Forms.Button();
            this.tabpagecanceleinvoice = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbcanceleinvoices = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbcanceleinvoicecertificates = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtcanceleinvoicepin = new System.Windows.Forms.TextBox();
            this.pictureBoxEInvoiceCancelPin = new System.Windows.Forms.PictureBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtcanceleinvoicealiasgb = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtcanceleinvoicealiaspk = new System.Windows.Forms.TextBox();
            this.btnconfirmcanceleinvoice = new System.Windows.Forms.Button();
            this.btncancelrefresh = new System.Windows.Forms.Button();
            this.tabpageprocessearchive = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbprocessearchives = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbprocessearchivecertificates = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtprocessearchivepin = new System.Windows.Forms.TextBox();
            this.pictureBoxEArchiveProcessPin = new System.Windows.Forms.PictureBox();
            this.btnconfirmprocessearchive = new System.Windows.Forms.Button();
            this.btnprocessearchiverefresh = new System.Windows.Forms.Button();
            this.tabpagecancelearchive = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbcancelearchives = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbcancelearchivecertificates = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtcancelearchivepin = new System.Windows.Forms.TextBox();
            this.pictureBoxEArchiveCancelPin = new System.Windows.Forms.PictureBox();
            this.btnconfirmcancelearchive = new System.Windows.Forms.Button();
            this.btncancelearchiverefresh = new System.Windows.Forms.Button();
            this.tabpageprocessedespatch = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbprocessedespatches = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbprocessedespatchcertificates = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtprocessedespatchpin = new System.Windows.Forms.TextBox();
            this.pictureBoxEDespatchProcessPin = new System.Windows.Forms.PictureBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtprocessedespatchaliasgb = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtprocessedespatchaliaspk = new System.Windows.Forms.TextBox();
            this.btnconfirmprocessedespatch = new System.Windows.Forms.Button();
            this.btnprocessedespatchrefresh = new System.Windows.Forms.Button();
            this.tabpagecanceledespatch = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbcanceledespatches = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbcanceledespatchcertificates = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtcanceledespatchpin = new System.Windows.Forms.TextBox();
            this.pictureBoxEDespatchCancelPin = new System.Windows.Forms.PictureBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtcanceledespatchaliasgb = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtcanceledespatchaliaspk = new System.Windows.Forms.TextBox();
            this.btnconfirmcanceledespatch = new System.Windows.Forms.Button();
            this.btncanceledespatchrefresh = new System.Windows.Forms.Button();
            this.tabpageprocessesevoucher = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbprocessesevouchers = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbprocessesevouchercertificates = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtprocessesevoucherpin = new System.Windows.Forms.TextBox();
            this.pictureBoxESEVoucherProcessPin = new System.Windows.Forms.PictureBox();
            this.btnconfirmprocessesevoucher = new System.Windows.Forms.Button();
            this.btnprocessevoucherrefresh = new System.Windows.Forms.Button();
            this.tabpagecancelesevoucher = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbcancelesevouchers = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbcancelesevouchercertificates = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtcancelesevoucherpin = new System.Windows.Forms.TextBox();
            this.pictureBoxESEVoucherCancelPin = new System.Windows.Forms.PictureBox();
            this.btnconfirmcancelesevoucher = new System.Windows.Forms.Button();
            this.btncancelesevoucherrefresh = new System.Windows.Forms.Button();
            this.tabpageprocessepreceipt = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbprocessepreceipts = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbprocessepreceiptcertificates = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtprocessepreceiptpin = new System.Windows.Forms.TextBox();
            this.pictureBoxEPReceiptProcessPin = new System.Windows.Forms.PictureBox();
            this.btnconfirmprocessepreceipt = new System.Windows.Forms.Button();
            this.btnprocessepreceiptrefresh = new System.Windows.Forms.Button();
            this.tabpagecancelepreceipt = new System.Windows.Forms.TabPage();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbcancelepreceipts = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbcancelepreceiptcertificates = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtcancelepreceiptpin = new System.Windows.Forms.TextBox();
            this.pictureBoxEPReceiptCancelPin = new System.Windows.Forms.PictureBox();
            this.btnconfirmcancelepreceipt = new System.Windows.Forms.Button();
            this.btncancelepreceiptrefresh = new System.Windows.Forms.Button();
            this.tabpageprocesseticket = new System.Windows.Forms.TabPage();
            this.label46 = new System.Windows.Forms.Label();
            this.cmbprocessetickets = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbprocesseticketcertificates = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtprocesseticketpin = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnconfirmprocesseticket = new System.Windows.Forms.Button();
            this.btnprocesseticketrefresh = new System.Windows.Forms.Button();
            this.tabpagecanceleticket = new System.Windows.Forms.TabPage();
            this.label49 = new System.Windows.Forms.Label();
            this.cmbcanceletickets = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cmbcanceleticketcertificates = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtcanceleticketpin = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnconfirmcanceleticket = new System.Windows.Forms.Button();
            this.btncanceleticketrefresh = new System.Windows.Forms.Button();
            this.tabpageprocessedoviz = new System.Windows.Forms.TabPage();
            this.label52 = new System.Windows.Forms.Label();
            this.cmbprocessedovizs = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.cmbprocessedovizcertificates = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtprocessedovizpin = new System.Windows.Forms.TextBox();
            this.pictureBoxdoviz = new System.Windows.Forms.PictureBox();
            this.btnconfirmprocessedoviz = new System.Windows.Forms.Button();
            this.btnprocessedovizrefresh = new System.Windows.Forms.Button();
            this.tabpagecanceledoviz = new System.Windows.Forms.TabPage();
            this.label55 = new System.Windows.Forms.Label();
            this.cmbcanceldovizs = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cmbcanceldovizcertificates = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtcanceledovizpin = new System.Windows.Forms.TextBox();
            this.pictureBoxdoviz2 = new System.Windows.Forms.PictureBox();
            this.btnconfirmcanceldoviz = new System.Windows.Forms.Button();
            this.btncanceldovizrefresh = new System.Windows.Forms.Button();
            this.tabpageprocesseadisyon = new System.Windows.Forms.TabPage();
            this.label58 = new System.Windows.Forms.Label();
            this.cmbprocesseadisyons = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cmbprocesseadisyoncertificates = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtprocesseadisyonpin = new System.Windows.Forms.TextBox();
            this.pictureBoxadisyon = new System.Windows.Forms.PictureBox();
            this.btnconfirmprocesseadisyon = new System.Windows.Forms.Button();
            this.btnprocesseadisyonrefresh = new System.Windows.Forms.Button();
            this.tabpagecanceleadisyon = new System.Windows.Forms.TabPage();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbcanceladisyons = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cmbcanceladisyoncertificates = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtcanceleadisyonpin = new System.Windows.Forms.TextBox();
            this.pictureBoxadisyon2 = new System.Windows.Forms.PictureBox();
            this.btnconfirmcanceladisyon = new System.Windows.Forms.Button();
            this.btncanceladisyonrefresh = new System.Windows.Forms.Button();
            this.tabpageprocessesigorta = new System.Windows.Forms.TabPage();
            this.label64 = new System.Windows.Forms.Label();
            this.cmbprocessesigortas = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.cmbprocessesigortacertificates = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtprocessesigortapin = new System.Windows.Forms.TextBox();
            this.pictureBoxsigorta = new System.Windows.Forms.PictureBox();
            this.btnconfirmprocessesigorta = new System.Windows.Forms.Button();
            this.btnprocessesigortarefresh = new System.Windows.Forms.Button();
            this.tabpagecancelesigorta = new System.Windows.Forms.TabPage();
            this.label67 = new System.Windows.Forms.Label();
            this.cmbcancelsigortas = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cmbcancelsigortacertificates = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtcancelesigortapin = new System.Windows.Forms.TextBox();
            this.pictureBoxsigorta2 = new System.Windows.Forms.PictureBox();
            this.btnconfirmcancelsigorta = new System.Windows.Forms.Button();
            this.btncancelsigortarefresh = new System.Windows.Forms.Button();
            this.tabpageprocessarchive = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbprocessarchives = new System.Windows.Forms.ComboBox();
            this.btnprocessarchiverefresh = new System.Windows.Forms.Button();
            this.btnselectpdf = new System.Windows.Forms.Button();
            this.txtpdfpath = new System.Windows.Forms.TextBox();
            this.btnconfirmprocessarchive = new System.Windows.Forms.Button();
            this.tabpagecancelarchive = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbcancelarchives = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbcancelarchivecertificates = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtcancelarchivepin = new System.Windows.Forms.TextBox();
            this.btnconfirmcancelarchive = new System.Windows.Forms.Button();
            this.btncancelarchiverefresh = new System.Windows.Forms.Button();
            this.tabcontracts = new System.Windows.Forms.TabPage();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbprocesscontracts = new System.Windows.Forms.ComboBox();
            this.btncontractrefresh = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbcontractcertificates = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtcontractpin = new System.Windows.Forms.TextBox();
            this.pictureBoxContractPin = new System.Windows.Forms.PictureBox();
            this.btnsign = new System.Windows.Forms.Button();
            this.btndownload = new System.Windows.Forms.Button();
            this.btnpdfsign = new System.Windows.Forms.Button();
            this.btntestsign = new System.Windows.Forms.Button();
            this.chAlternatif = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.linkwebsigningtool = new System.Windows.Forms.LinkLabel();
            this.label69 = new System.Windows.Forms.Label();
            this.dgviewContracts = new System.Windows.Forms.DataGridView();
            this.taborders = new System.Windows.Forms.TabPage();
            this.btnupdateorder = new System.Windows.Forms.Button();
            this.dgviewOrderProducts = new System.Windows.Forms.DataGridView();
            this.tabpagegibaccounts = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.txtvkn = new System.Windows.Forms.TextBox();
            this.btnaliasgetir = new System.Windows.Forms.Button();
            this.textLog = new System.Windows.Forms.TextBox();
            this.tabpagelog = new System.Windows.Forms.TabPage();
            this.txtlog = new System.Windows.Forms.TextBox();
            this.tabpageexit = new System.Windows.Forms.TabPage();
            this.lbllogout = new System.Windows.Forms.Label();
            this.customercontractid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customer_taxnumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusdesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.order_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.order_datetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirm_datetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.counts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activation_datetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updatable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.updated = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabcontrol.SuspendLayout();
            this.tabpagegiris.SuspendLayout();
            this.tabpageprocesseinvoice.SuspendLayout();
            this.tabpagecanceleinvoice.SuspendLayout();
            this.tabpageprocessearchive.SuspendLayout();
            this.tabpagecancelearchive.SuspendLayout();
            this.tabpageprocessedespatch.SuspendLayout();
            this.tabpagecanceledespatch.SuspendLayout();
            this.tabpageprocessesevoucher.SuspendLayout();
            this.tabpagecancelesevoucher.SuspendLayout();
            this.tabpageprocessepreceipt.SuspendLayout();
            this.tabpagecancelepreceipt.SuspendLayout();
            this.tabpageprocesseticket.SuspendLayout();
            this.tabpagecanceleticket.SuspendLayout();
            this.tabpageprocessedoviz.SuspendLayout();
            this.tabpagecanceledoviz.SuspendLayout();
            this.tabpageprocesseadisyon.SuspendLayout();
            this.tabpagecanceleadisyon.SuspendLayout();
            this.tabpageprocessesigorta.SuspendLayout();
            this.tabpagecancelesigorta.SuspendLayout();
            this.tabpageprocessarchive.SuspendLayout();
            this.tabpagecancelarchive.SuspendLayout();
            this.tabcontracts.SuspendLayout();
            this.taborders.SuspendLayout();
            this.tabpagegibaccounts.SuspendLayout();
            this.tabpagelog.SuspendLayout();
            this.tabpageexit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEInvoiceProcessPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEInvoiceCancelPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEArchiveProcessPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEArchiveCancelPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEDespatchProcessPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEDespatchCancelPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxESEVoucherProcessPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxESEVoucherCancelPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEPReceiptProcessPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEPReceiptCancelPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdoviz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdoviz2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxadisyon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxadisyon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxsigorta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxsigorta2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContractPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgviewContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgviewOrderProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // tabcontrol
            // 
            this.tabcontrol.Controls.Add(this.tabpagegiris);
            this.tabcontrol.Controls.Add(this.tabpageprocesseinvoice);
            this.tabcontrol.Controls.Add(this.tabpagecanceleinvoice);
            this.tabcontrol.Controls.Add(this.tabpageprocessearchive);
            this.tabcontrol.Controls.Add(this.tabpagecancelearchive);
            this.tabcontrol.Controls.Add(this.tabpageprocessedespatch);
            this.tabcontrol.Controls.Add(this.tabpagecanceledespatch);
            this.tabcontrol.Controls.Add(this.tabpageprocessesevoucher);
            this.tabcontrol.Controls.Add(this.tabpagecancelesevoucher);
            this.tabcontrol.Controls.Add(this.tabpageprocessepreceipt);
            this.tabcontrol.Controls.Add(this.tabpagecancelepreceipt);
            this.tabcontrol.Controls.Add(this.tabpageprocesseticket);
            this.tabcontrol.Controls.Add(this.tabpagecanceleticket);
            this.tabcontrol.Controls.Add(this.tabpageprocessedoviz);
            this.tabcontrol.Controls.Add(this.tabpagecanceledoviz);
            this.tabcontrol.Controls.Add(this.tabpageprocesseadisyon);
            this.tabcontrol.Controls.Add(this.tabpagecanceleadisyon);
            this.tabcontrol.Controls.Add(this.tabpageprocessesigorta);
            this.tabcontrol.Controls.Add(this.tabpagecancelesigorta);
            this.tabcontrol.Controls.Add(this.tabpageprocessarchive);
            this.tabcontrol.Controls.Add(this.tabpagecancelarchive);
            this.tabcontrol.Controls.Add(this.tabcontracts);
            this.tabcontrol.Controls.Add(this.taborders);
            this.tabcontrol.Controls.Add(this.tabpagegibaccounts);
            this.tabcontrol.Controls.Add(this.tabpagelog);
            this.tabcontrol.Controls.Add(this.tabpageexit);
            this.tabcontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcontrol.Location = new System.Drawing.Point(0, 0);
            this.tabcontrol.Multiline = true;
            this.tabcontrol.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabcontrol.Name = "tabcontrol";
            this.tabcontrol.SelectedIndex = 0;
            this.tabcontrol.Size = new System.Drawing.Size(820, 560);
            this.tabcontrol.TabIndex = 0;
            this.tabcontrol.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseClick);
            // 
            // tabpagegiris
            // 
            this.tabpagegiris.Controls.Add(this.lbluser);
            this.tabpagegiris.Controls.Add(this.txtuser);
            this.tabpagegiris.Controls.Add(this.lblpass);
            this.tabpagegiris.Controls.Add(this.txtpass);
            this.tabpagegiris.Controls.Add(this.pictureBoxShowPass);
            this.tabpagegiris.Controls.Add(this.btnlogin);
            this.tabpagegiris.Controls.Add(this.lbllogin);
            this.tabpagegiris.Location = new System.Drawing.Point(4, 58);
            this.tabpagegiris.Name = "tabpagegiris";
            this.tabpagegiris.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagegiris.Size = new System.Drawing.Size(812, 498);
            this.tabpagegiris.TabIndex = 0;
            this.tabpagegiris.Text = "Giriş";
            this.tabpagegiris.UseVisualStyleBackColor = true;
            // 
            // lbluser
            // 
            this.lbluser.AutoSize = true;
            this.lbluser.Location = new System.Drawing.Point(20, 23);
            this.lbluser.Name = "lbluser";
            this.lbluser.Size = new System.Drawing.Size(91, 13);
            this.lbluser.TabIndex = 0;
            this.lbluser.Text = "Kullanıcı adı";
            // 
            // txtuser
            // 
            this.txtuser.Location = new System.Drawing.Point(140, 20);
            this.txtuser.Name = "txtuser";
            this.txtuser.Size = new System.Drawing.Size(200, 20);
            this.txtuser.TabIndex = 1;
            // 
            // lblpass
            // 
            this.lblpass.AutoSize = true;
            this.lblpass.Location = new System.Drawing.Point(20, 58);
            this.lblpass.Name = "lblpass";
            this.lblpass.Size = new System.Drawing.Size(35, 13);
            this.lblpass.TabIndex = 2;
            this.lblpass.Text = "Şifre";
            // 
            // txtpass
            // 
            this.txtpass.Location = new System.Drawing.Point(140, 55);
            this.txtpass.Name = "txtpass";
            this.txtpass.PasswordChar = '*';
            this.txtpass.Size = new System.Drawing.Size(200, 20);
            this.txtpass.TabIndex = 3;
            // 
            // pictureBoxShowPass
            // 
            this.pictureBoxShowPass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxShowPass.ImageLocation = "passhide.png";
            this.pictureBoxShowPass.Location = new System.Drawing.Point(346, 53);
            this.pictureBoxShowPass.Name = "pictureBoxShowPass";
            this.pictureBoxShowPass.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxShowPass.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxShowPass.TabIndex = 4;
            this.pictureBoxShowPass.TabStop = false;
            this.pictureBoxShowPass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxShowPass_MouseDown);
            this.pictureBoxShowPass.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxShowPass_MouseUp);
            // 
            // btnlogin
            // 
            this.btnlogin.Location = new System.Drawing.Point(140, 90);
            this.btnlogin.Name = "btnlogin";
            this.btnlogin.Size = new System.Drawing.Size(100, 28);
            this.btnlogin.TabIndex = 5;
            this.btnlogin.Text = "Giriş";
            this.btnlogin.UseVisualStyleBackColor = true;
            this.btnlogin.Click += new System.EventHandler(this.btnlogin_Click);
            // 
            // lbllogin
            // 
            this.lbllogin.AutoSize = true;
            this.lbllogin.Location = new System.Drawing.Point(140, 128);
            this.lbllogin.Name = "lbllogin";
            this.lbllogin.Size = new System.Drawing.Size(1, 13);
            this.lbllogin.TabIndex = 6;
            this.lbllogin.Text = "";
            // 
            // tabpageprocesseinvoice
            // 
            this.tabpageprocesseinvoice.Controls.Add(this.lblfirma);
            this.tabpageprocesseinvoice.Controls.Add(this.cmbprocesseinvoices);
            this.tabpageprocesseinvoice.Controls.Add(this.lblSertifika);
            this.tabpageprocesseinvoice.Controls.Add(this.cmbprocesseinvoicecertificates);
            this.tabpageprocesseinvoice.Controls.Add(this.lblpin);
            this.tabpageprocesseinvoice.Controls.Add(this.txtprocesseinvoicepin);
            this.tabpageprocesseinvoice.Controls.Add(this.pictureBoxEInvoiceProcessPin);
            this.tabpageprocesseinvoice.Controls.Add(this.lblaliasgb);
            this.tabpageprocesseinvoice.Controls.Add(this.txtprocesseinvoicealiasgb);
            this.tabpageprocesseinvoice.Controls.Add(this.lblaliaspk);
            this.tabpageprocesseinvoice.Controls.Add(this.txtprocesseinvoicealiaspk);
            this.tabpageprocesseinvoice.Controls.Add(this.btnconfirmprocesseinvoice);
            this.tabpageprocesseinvoice.Controls.Add(this.btnprocessrefresh);
            this.tabpageprocesseinvoice.Controls.Add(this.btnGibWeb);
            this.tabpageprocesseinvoice.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocesseinvoice.Name = "tabpageprocesseinvoice";
            this.tabpageprocesseinvoice.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocesseinvoice.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocesseinvoice.TabIndex = 1;
            this.tabpageprocesseinvoice.Text = "e-Fatura Açılış";
            this.tabpageprocesseinvoice.UseVisualStyleBackColor = true;
            // 
            // lblfirma
            // 
            this.lblfirma.AutoSize = true;
            this.lblfirma.Location = new System.Drawing.Point(20, 23);
            this.lblfirma.Name = "lblfirma";
            this.lblfirma.Size = new System.Drawing.Size(35, 13);
            this.lblfirma.TabIndex = 0;
            this.lblfirma.Text = "Firma";
            // 
            // cmbprocesseinvoices
            // 
            this.cmbprocesseinvoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocesseinvoices.FormattingEnabled = true;
            this.cmbprocesseinvoices.Location = new System.Drawing.Point(140, 20);
            this.cmbprocesseinvoices.Name = "cmbprocesseinvoices";
            this.cmbprocesseinvoices.Size = new System.Drawing.Size(450, 21);
            this.cmbprocesseinvoices.TabIndex = 1;
            this.cmbprocesseinvoices.SelectedIndexChanged += new System.EventHandler(this.cmbprocesseinvoices_SelectedIndexChanged);
            // 
            // lblSertifika
            // 
            this.lblSertifika.AutoSize = true;
            this.lblSertifika.Location = new System.Drawing.Point(20, 58);
            this.lblSertifika.Name = "lblSertifika";
            this.lblSertifika.Size = new System.Drawing.Size(63, 13);
            this.lblSertifika.TabIndex = 2;
            this.lblSertifika.Text = "Sertifika";
            // 
            // cmbprocesseinvoicecertificates
            // 
            this.cmbprocesseinvoicecertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocesseinvoicecertificates.FormattingEnabled = true;
            this.cmbprocesseinvoicecertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocesseinvoicecertificates.Name = "cmbprocesseinvoicecertificates";
            this.cmbprocesseinvoicecertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocesseinvoicecertificates.TabIndex = 3;
            // 
            // lblpin
            // 
            this.lblpin.AutoSize = true;
            this.lblpin.Location = new System.Drawing.Point(20, 93);
            this.lblpin.Name = "lblpin";
            this.lblpin.Size = new System.Drawing.Size(21, 13);
            this.lblpin.TabIndex = 4;
            this.lblpin.Text = "PIN";
            // 
            // txtprocesseinvoicepin
            // 
            this.txtprocesseinvoicepin.Location = new System.Drawing.Point(140, 90);
            this.txtprocesseinvoicepin.Name = "txtprocesseinvoicepin";
            this.txtprocesseinvoicepin.PasswordChar = '*';
            this.txtprocesseinvoicepin.Size = new System.Drawing.Size(150, 20);
            this.txtprocesseinvoicepin.TabIndex = 5;
            // 
            // pictureBoxEInvoiceProcessPin
            // 
            this.pictureBoxEInvoiceProcessPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEInvoiceProcessPin.ImageLocation = "passhide.png";
            this.pictureBoxEInvoiceProcessPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxEInvoiceProcessPin.Name = "pictureBoxEInvoiceProcessPin";
            this.pictureBoxEInvoiceProcessPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEInvoiceProcessPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEInvoiceProcessPin.TabIndex = 6;
            this.pictureBoxEInvoiceProcessPin.TabStop = false;
            this.pictureBoxEInvoiceProcessPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEInvoiceProcessPin_MouseDown);
            this.pictureBoxEInvoiceProcessPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEInvoiceProcessPin_MouseUp);
            // 
            // lblaliasgb
            // 
            this.lblaliasgb.AutoSize = true;
            this.lblaliasgb.Location = new System.Drawing.Point(20, 128);
            this.lblaliasgb.Name = "lblaliasgb";
            this.lblaliasgb.Size = new System.Drawing.Size(70, 13);
            this.lblaliasgb.TabIndex = 7;
            this.lblaliasgb.Text = "GB etiketi";
            // 
            // txtprocesseinvoicealiasgb
            // 
            this.txtprocesseinvoicealiasgb.Location = new System.Drawing.Point(140, 125);
            this.txtprocesseinvoicealiasgb.Name = "txtprocesseinvoicealiasgb";
            this.txtprocesseinvoicealiasgb.Size = new System.Drawing.Size(450, 20);
            this.txtprocesseinvoicealiasgb.TabIndex = 8;
            // 
            // lblaliaspk
            // 
            this.lblaliaspk.AutoSize = true;
            this.lblaliaspk.Location = new System.Drawing.Point(20, 163);
            this.lblaliaspk.Name = "lblaliaspk";
            this.lblaliaspk.Size = new System.Drawing.Size(70, 13);
            this.lblaliaspk.TabIndex = 9;
            this.lblaliaspk.Text = "PK etiketi";
            // 
            // txtprocesseinvoicealiaspk
            // 
            this.txtprocesseinvoicealiaspk.Location = new System.Drawing.Point(140, 160);
            this.txtprocesseinvoicealiaspk.Name = "txtprocesseinvoicealiaspk";
            this.txtprocesseinvoicealiaspk.Size = new System.Drawing.Size(450, 20);
            this.txtprocesseinvoicealiaspk.TabIndex = 10;
            // 
            // btnconfirmprocesseinvoice
            // 
            this.btnconfirmprocesseinvoice.Location = new System.Drawing.Point(140, 195);
            this.btnconfirmprocesseinvoice.Name = "btnconfirmprocesseinvoice";
            this.btnconfirmprocesseinvoice.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocesseinvoice.TabIndex = 11;
            this.btnconfirmprocesseinvoice.Text = "Onayla";
            this.btnconfirmprocesseinvoice.UseVisualStyleBackColor = true;
            this.btnconfirmprocesseinvoice.Click += new System.EventHandler(this.btnconfirmprocesseinvoice_Click);
            // 
            // btnprocessrefresh
            // 
            this.btnprocessrefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocessrefresh.Name = "btnprocessrefresh";
            this.btnprocessrefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocessrefresh.TabIndex = 12;
            this.btnprocessrefresh.Text = "Yenile";
            this.btnprocessrefresh.UseVisualStyleBackColor = true;
            this.btnprocessrefresh.Click += new System.EventHandler(this.btnprocessrefresh_Click);
            // 
            // btnGibWeb
            // 
            this.btnGibWeb.Location = new System.Drawing.Point(250, 195);
            this.btnGibWeb.Name = "btnGibWeb";
            this.btnGibWeb.Size = new System.Drawing.Size(200, 28);
            this.btnGibWeb.TabIndex = 13;
            this.btnGibWeb.Text = "GİB e-Fatura başvuru sayfası";
            this.btnGibWeb.UseVisualStyleBackColor = true;
            this.btnGibWeb.Click += new System.EventHandler(this.btnGibWeb_Click);
            // 
            // tabpagecanceleinvoice
            // 
            this.tabpagecanceleinvoice.Controls.Add(this.label3);
            this.tabpagecanceleinvoice.Controls.Add(this.cmbcanceleinvoices);
            this.tabpagecanceleinvoice.Controls.Add(this.label1);
            this.tabpagecanceleinvoice.Controls.Add(this.cmbcanceleinvoicecertificates);
            this.tabpagecanceleinvoice.Controls.Add(this.label2);
            this.tabpagecanceleinvoice.Controls.Add(this.txtcanceleinvoicepin);
            this.tabpagecanceleinvoice.Controls.Add(this.pictureBoxEInvoiceCancelPin);
            this.tabpagecanceleinvoice.Controls.Add(this.label39);
            this.tabpagecanceleinvoice.Controls.Add(this.txtcanceleinvoicealiasgb);
            this.tabpagecanceleinvoice.Controls.Add(this.label38);
            this.tabpagecanceleinvoice.Controls.Add(this.txtcanceleinvoicealiaspk);
            this.tabpagecanceleinvoice.Controls.Add(this.btnconfirmcanceleinvoice);
            this.tabpagecanceleinvoice.Controls.Add(this.btncancelrefresh);
            this.tabpagecanceleinvoice.Location = new System.Drawing.Point(4, 58);
            this.tabpagecanceleinvoice.Name = "tabpagecanceleinvoice";
            this.tabpagecanceleinvoice.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecanceleinvoice.Size = new System.Drawing.Size(812, 498);
            this.tabpagecanceleinvoice.TabIndex = 2;
            this.tabpagecanceleinvoice.Text = "e-Fatura Kapanış";
            this.tabpagecanceleinvoice.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Firma";
            // 
            // cmbcanceleinvoices
            // 
            this.cmbcanceleinvoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceleinvoices.FormattingEnabled = true;
            this.cmbcanceleinvoices.Location = new System.Drawing.Point(140, 20);
            this.cmbcanceleinvoices.Name = "cmbcanceleinvoices";
            this.cmbcanceleinvoices.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceleinvoices.TabIndex = 1;
            this.cmbcanceleinvoices.SelectedIndexChanged += new System.EventHandler(this.cmbcanceleinvoices_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Sertifika";
            // 
            // cmbcanceleinvoicecertificates
            // 
            this.cmbcanceleinvoicecertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceleinvoicecertificates.FormattingEnabled = true;
            this.cmbcanceleinvoicecertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcanceleinvoicecertificates.Name = "cmbcanceleinvoicecertificates";
            this.cmbcanceleinvoicecertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceleinvoicecertificates.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "PIN";
            // 
            // txtcanceleinvoicepin
            // 
            this.txtcanceleinvoicepin.Location = new System.Drawing.Point(140, 90);
            this.txtcanceleinvoicepin.Name = "txtcanceleinvoicepin";
            this.txtcanceleinvoicepin.PasswordChar = '*';
            this.txtcanceleinvoicepin.Size = new System.Drawing.Size(150, 20);
            this.txtcanceleinvoicepin.TabIndex = 5;
            // 
            // pictureBoxEInvoiceCancelPin
            // 
            this.pictureBoxEInvoiceCancelPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEInvoiceCancelPin.ImageLocation = "passhide.png";
            this.pictureBoxEInvoiceCancelPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxEInvoiceCancelPin.Name = "pictureBoxEInvoiceCancelPin";
            this.pictureBoxEInvoiceCancelPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEInvoiceCancelPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEInvoiceCancelPin.TabIndex = 6;
            this.pictureBoxEInvoiceCancelPin.TabStop = false;
            this.pictureBoxEInvoiceCancelPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEInvoiceCancelPin_MouseDown);
            this.pictureBoxEInvoiceCancelPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEInvoiceCancelPin_MouseUp);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(20, 128);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 13);
            this.label39.TabIndex = 7;
            this.label39.Text = "GB etiketi";
            // 
            // txtcanceleinvoicealiasgb
            // 
            this.txtcanceleinvoicealiasgb.Location = new System.Drawing.Point(140, 125);
            this.txtcanceleinvoicealiasgb.Name = "txtcanceleinvoicealiasgb";
            this.txtcanceleinvoicealiasgb.Size = new System.Drawing.Size(450, 20);
            this.txtcanceleinvoicealiasgb.TabIndex = 8;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(20, 163);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(70, 13);
            this.label38.TabIndex = 9;
            this.label38.Text = "PK etiketi";
            // 
            // txtcanceleinvoicealiaspk
            // 
            this.txtcanceleinvoicealiaspk.Location = new System.Drawing.Point(140, 160);
            this.txtcanceleinvoicealiaspk.Name = "txtcanceleinvoicealiaspk";
            this.txtcanceleinvoicealiaspk.Size = new System.Drawing.Size(450, 20);
            this.txtcanceleinvoicealiaspk.TabIndex = 10;
            // 
            // btnconfirmcanceleinvoice
            // 
            this.btnconfirmcanceleinvoice.Location = new System.Drawing.Point(140, 195);
            this.btnconfirmcanceleinvoice.Name = "btnconfirmcanceleinvoice";
            this.btnconfirmcanceleinvoice.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcanceleinvoice.TabIndex = 11;
            this.btnconfirmcanceleinvoice.Text = "Onayla";
            this.btnconfirmcanceleinvoice.UseVisualStyleBackColor = true;
            this.btnconfirmcanceleinvoice.Click += new System.EventHandler(this.btnconfirmcanceleinvoice_Click);
            // 
            // btncancelrefresh
            // 
            this.btncancelrefresh.Location = new System.Drawing.Point(600, 18);
            this.btncancelrefresh.Name = "btncancelrefresh";
            this.btncancelrefresh.Size = new System.Drawing.Size(100, 25);
            this.btncancelrefresh.TabIndex = 12;
            this.btncancelrefresh.Text = "Yenile";
            this.btncancelrefresh.UseVisualStyleBackColor = true;
            this.btncancelrefresh.Click += new System.EventHandler(this.btncancelrefresh_Click);
            // 
            // tabpageprocessearchive
            // 
            this.tabpageprocessearchive.Controls.Add(this.label13);
            this.tabpageprocessearchive.Controls.Add(this.cmbprocessearchives);
            this.tabpageprocessearchive.Controls.Add(this.label11);
            this.tabpageprocessearchive.Controls.Add(this.cmbprocessearchivecertificates);
            this.tabpageprocessearchive.Controls.Add(this.label12);
            this.tabpageprocessearchive.Controls.Add(this.txtprocessearchivepin);
            this.tabpageprocessearchive.Controls.Add(this.pictureBoxEArchiveProcessPin);
            this.tabpageprocessearchive.Controls.Add(this.btnconfirmprocessearchive);
            this.tabpageprocessearchive.Controls.Add(this.btnprocessearchiverefresh);
            this.tabpageprocessearchive.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocessearchive.Name = "tabpageprocessearchive";
            this.tabpageprocessearchive.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocessearchive.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocessearchive.TabIndex = 3;
            this.tabpageprocessearchive.Text = "e-Arşiv Açılış";
            this.tabpageprocessearchive.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Firma";
            // 
            // cmbprocessearchives
            // 
            this.cmbprocessearchives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessearchives.FormattingEnabled = true;
            this.cmbprocessearchives.Location = new System.Drawing.Point(140, 20);
            this.cmbprocessearchives.Name = "cmbprocessearchives";
            this.cmbprocessearchives.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessearchives.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 58);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Sertifika";
            // 
            // cmbprocessearchivecertificates
            // 
            this.cmbprocessearchivecertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessearchivecertificates.FormattingEnabled = true;
            this.cmbprocessearchivecertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocessearchivecertificates.Name = "cmbprocessearchivecertificates";
            this.cmbprocessearchivecertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessearchivecertificates.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 93);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "PIN";
            // 
            // txtprocessearchivepin
            // 
            this.txtprocessearchivepin.Location = new System.Drawing.Point(140, 90);
            this.txtprocessearchivepin.Name = "txtprocessearchivepin";
            this.txtprocessearchivepin.PasswordChar = '*';
            this.txtprocessearchivepin.Size = new System.Drawing.Size(150, 20);
            this.txtprocessearchivepin.TabIndex = 5;
            // 
            // pictureBoxEArchiveProcessPin
            // 
            this.pictureBoxEArchiveProcessPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEArchiveProcessPin.ImageLocation = "passhide.png";
            this.pictureBoxEArchiveProcessPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxEArchiveProcessPin.Name = "pictureBoxEArchiveProcessPin";
            this.pictureBoxEArchiveProcessPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEArchiveProcessPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEArchiveProcessPin.TabIndex = 6;
            this.pictureBoxEArchiveProcessPin.TabStop = false;
            this.pictureBoxEArchiveProcessPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEArchiveProcessPin_MouseDown);
            this.pictureBoxEArchiveProcessPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEArchiveProcessPin_MouseUp);
            // 
            // btnconfirmprocessearchive
            // 
            this.btnconfirmprocessearchive.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmprocessearchive.Name = "btnconfirmprocessearchive";
            this.btnconfirmprocessearchive.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocessearchive.TabIndex = 7;
            this.btnconfirmprocessearchive.Text = "Onayla";
            this.btnconfirmprocessearchive.UseVisualStyleBackColor = true;
            this.btnconfirmprocessearchive.Click += new System.EventHandler(this.btnconfirmprocessearchive_Click);
            // 
            // btnprocessearchiverefresh
            // 
            this.btnprocessearchiverefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocessearchiverefresh.Name = "btnprocessearchiverefresh";
            this.btnprocessearchiverefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocessearchiverefresh.TabIndex = 8;
            this.btnprocessearchiverefresh.Text = "Yenile";
            this.btnprocessearchiverefresh.UseVisualStyleBackColor = true;
            this.btnprocessearchiverefresh.Click += new System.EventHandler(this.btnprocessearchiverefresh_Click);
            // 
            // tabpagecancelearchive
            // 
            this.tabpagecancelearchive.Controls.Add(this.label16);
            this.tabpagecancelearchive.Controls.Add(this.cmbcancelearchives);
            this.tabpagecancelearchive.Controls.Add(this.label14);
            this.tabpagecancelearchive.Controls.Add(this.cmbcancelearchivecertificates);
            this.tabpagecancelearchive.Controls.Add(this.label15);
            this.tabpagecancelearchive.Controls.Add(this.txtcancelearchivepin);
            this.tabpagecancelearchive.Controls.Add(this.pictureBoxEArchiveCancelPin);
            this.tabpagecancelearchive.Controls.Add(this.btnconfirmcancelearchive);
            this.tabpagecancelearchive.Controls.Add(this.btncancelearchiverefresh);
            this.tabpagecancelearchive.Location = new System.Drawing.Point(4, 58);
            this.tabpagecancelearchive.Name = "tabpagecancelearchive";
            this.tabpagecancelearchive.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecancelearchive.Size = new System.Drawing.Size(812, 498);
            this.tabpagecancelearchive.TabIndex = 4;
            this.tabpagecancelearchive.Text = "e-Arşiv Kapanış";
            this.tabpagecancelearchive.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Firma";
            // 
            // cmbcancelearchives
            // 
            this.cmbcancelearchives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelearchives.FormattingEnabled = true;
            this.cmbcancelearchives.Location = new System.Drawing.Point(140, 20);
            this.cmbcancelearchives.Name = "cmbcancelearchives";
            this.cmbcancelearchives.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelearchives.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Sertifika";
            // 
            // cmbcancelearchivecertificates
            // 
            this.cmbcancelearchivecertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelearchivecertificates.FormattingEnabled = true;
            this.cmbcancelearchivecertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcancelearchivecertificates.Name = "cmbcancelearchivecertificates";
            this.cmbcancelearchivecertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelearchivecertificates.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 93);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "PIN";
            // 
            // txtcancelearchivepin
            // 
            this.txtcancelearchivepin.Location = new System.Drawing.Point(140, 90);
            this.txtcancelearchivepin.Name = "txtcancelearchivepin";
            this.txtcancelearchivepin.PasswordChar = '*';
            this.txtcancelearchivepin.Size = new System.Drawing.Size(150, 20);
            this.txtcancelearchivepin.TabIndex = 5;
            // 
            // pictureBoxEArchiveCancelPin
            // 
            this.pictureBoxEArchiveCancelPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEArchiveCancelPin.ImageLocation = "passhide.png";
            this.pictureBoxEArchiveCancelPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxEArchiveCancelPin.Name = "pictureBoxEArchiveCancelPin";
            this.pictureBoxEArchiveCancelPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEArchiveCancelPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEArchiveCancelPin.TabIndex = 6;
            this.pictureBoxEArchiveCancelPin.TabStop = false;
            this.pictureBoxEArchiveCancelPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEArchiveCancelPin_MouseDown);
            this.pictureBoxEArchiveCancelPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEArchiveCancelPin_MouseUp);
            // 
            // btnconfirmcancelearchive
            // 
            this.btnconfirmcancelearchive.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmcancelearchive.Name = "btnconfirmcancelearchive";
            this.btnconfirmcancelearchive.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcancelearchive.TabIndex = 7;
            this.btnconfirmcancelearchive.Text = "Onayla";
            this.btnconfirmcancelearchive.UseVisualStyleBackColor = true;
            this.btnconfirmcancelearchive.Click += new System.EventHandler(this.btnconfirmcancelearchive_Click);
            // 
            // btncancelearchiverefresh
            // 
            this.btncancelearchiverefresh.Location = new System.Drawing.Point(600, 18);
            this.btncancelearchiverefresh.Name = "btncancelearchiverefresh";
            this.btncancelearchiverefresh.Size = new System.Drawing.Size(100, 25);
            this.btncancelearchiverefresh.TabIndex = 8;
            this.btncancelearchiverefresh.Text = "Yenile";
            this.btncancelearchiverefresh.UseVisualStyleBackColor = true;
            this.btncancelearchiverefresh.Click += new System.EventHandler(this.btncancelearchiverefresh_Click);
            // 
            // tabpageprocessedespatch
            // 
            this.tabpageprocessedespatch.Controls.Add(this.label19);
            this.tabpageprocessedespatch.Controls.Add(this.cmbprocessedespatches);
            this.tabpageprocessedespatch.Controls.Add(this.label17);
            this.tabpageprocessedespatch.Controls.Add(this.cmbprocessedespatchcertificates);
            this.tabpageprocessedespatch.Controls.Add(this.label18);
            this.tabpageprocessedespatch.Controls.Add(this.txtprocessedespatchpin);
            this.tabpageprocessedespatch.Controls.Add(this.pictureBoxEDespatchProcessPin);
            this.tabpageprocessedespatch.Controls.Add(this.label41);
            this.tabpageprocessedespatch.Controls.Add(this.txtprocessedespatchaliasgb);
            this.tabpageprocessedespatch.Controls.Add(this.label40);
            this.tabpageprocessedespatch.Controls.Add(this.txtprocessedespatchaliaspk);
            this.tabpageprocessedespatch.Controls.Add(this.btnconfirmprocessedespatch);
            this.tabpageprocessedespatch.Controls.Add(this.btnprocessedespatchrefresh);
            this.tabpageprocessedespatch.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocessedespatch.Name = "tabpageprocessedespatch";
            this.tabpageprocessedespatch.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocessedespatch.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocessedespatch.TabIndex = 5;
            this.tabpageprocessedespatch.Text = "e-İrsaliye Açılış";
            this.tabpageprocessedespatch.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 23);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Firma";
            // 
            // cmbprocessedespatches
            // 
            this.cmbprocessedespatches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessedespatches.FormattingEnabled = true;
            this.cmbprocessedespatches.Location = new System.Drawing.Point(140, 20);
            this.cmbprocessedespatches.Name = "cmbprocessedespatches";
            this.cmbprocessedespatches.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessedespatches.TabIndex = 1;
            this.cmbprocessedespatches.SelectedIndexChanged += new System.EventHandler(this.cmbprocessedespatches_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Sertifika";
            // 
            // cmbprocessedespatchcertificates
            // 
            this.cmbprocessedespatchcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessedespatchcertificates.FormattingEnabled = true;
            this.cmbprocessedespatchcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocessedespatchcertificates.Name = "cmbprocessedespatchcertificates";
            this.cmbprocessedespatchcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessedespatchcertificates.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 93);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(21, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "PIN";
            // 
            // txtprocessedespatchpin
            // 
            this.txtprocessedespatchpin.Location = new System.Drawing.Point(140, 90);
            this.txtprocessedespatchpin.Name = "txtprocessedespatchpin";
            this.txtprocessedespatchpin.PasswordChar = '*';
            this.txtprocessedespatchpin.Size = new System.Drawing.Size(150, 20);
            this.txtprocessedespatchpin.TabIndex = 5;
            // 
            // pictureBoxEDespatchProcessPin
            // 
            this.pictureBoxEDespatchProcessPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEDespatchProcessPin.ImageLocation = "passhide.png";
            this.pictureBoxEDespatchProcessPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxEDespatchProcessPin.Name = "pictureBoxEDespatchProcessPin";
            this.pictureBoxEDespatchProcessPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEDespatchProcessPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEDespatchProcessPin.TabIndex = 6;
            this.pictureBoxEDespatchProcessPin.TabStop = false;
            this.pictureBoxEDespatchProcessPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEDespatchProcessPin_MouseDown);
            this.pictureBoxEDespatchProcessPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEDespatchProcessPin_MouseUp);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(20, 128);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(70, 13);
            this.label41.TabIndex = 7;
            this.label41.Text = "GB etiketi";
            // 
            // txtprocessedespatchaliasgb
            // 
            this.txtprocessedespatchaliasgb.Location = new System.Drawing.Point(140, 125);
            this.txtprocessedespatchaliasgb.Name = "txtprocessedespatchaliasgb";
            this.txtprocessedespatchaliasgb.Size = new System.Drawing.Size(450, 20);
            this.txtprocessedespatchaliasgb.TabIndex = 8;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(20, 163);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(70, 13);
            this.label40.TabIndex = 9;
            this.label40.Text = "PK etiketi";
            // 
            // txtprocessedespatchaliaspk
            // 
            this.txtprocessedespatchaliaspk.Location = new System.Drawing.Point(140, 160);
            this.txtprocessedespatchaliaspk.Name = "txtprocessedespatchaliaspk";
            this.txtprocessedespatchaliaspk.Size = new System.Drawing.Size(450, 20);
            this.txtprocessedespatchaliaspk.TabIndex = 10;
            // 
            // btnconfirmprocessedespatch
            // 
            this.btnconfirmprocessedespatch.Location = new System.Drawing.Point(140, 195);
            this.btnconfirmprocessedespatch.Name = "btnconfirmprocessedespatch";
            this.btnconfirmprocessedespatch.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocessedespatch.TabIndex = 11;
            this.btnconfirmprocessedespatch.Text = "Onayla";
            this.btnconfirmprocessedespatch.UseVisualStyleBackColor = true;
            this.btnconfirmprocessedespatch.Click += new System.EventHandler(this.btnconfirmprocessedespatch_Click);
            // 
            // btnprocessedespatchrefresh
            // 
            this.btnprocessedespatchrefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocessedespatchrefresh.Name = "btnprocessedespatchrefresh";
            this.btnprocessedespatchrefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocessedespatchrefresh.TabIndex = 12;
            this.btnprocessedespatchrefresh.Text = "Yenile";
            this.btnprocessedespatchrefresh.UseVisualStyleBackColor = true;
            this.btnprocessedespatchrefresh.Click += new System.EventHandler(this.btnprocessedespatchrefresh_Click);
            // 
            // tabpagecanceledespatch
            // 
            this.tabpagecanceledespatch.Controls.Add(this.label22);
            this.tabpagecanceledespatch.Controls.Add(this.cmbcanceledespatches);
            this.tabpagecanceledespatch.Controls.Add(this.label20);
            this.tabpagecanceledespatch.Controls.Add(this.cmbcanceledespatchcertificates);
            this.tabpagecanceledespatch.Controls.Add(this.label21);
            this.tabpagecanceledespatch.Controls.Add(this.txtcanceledespatchpin);
            this.tabpagecanceledespatch.Controls.Add(this.pictureBoxEDespatchCancelPin);
            this.tabpagecanceledespatch.Controls.Add(this.label43);
            this.tabpagecanceledespatch.Controls.Add(this.txtcanceledespatchaliasgb);
            this.tabpagecanceledespatch.Controls.Add(this.label42);
            this.tabpagecanceledespatch.Controls.Add(this.txtcanceledespatchaliaspk);
            this.tabpagecanceledespatch.Controls.Add(this.btnconfirmcanceledespatch);
            this.tabpagecanceledespatch.Controls.Add(this.btncanceledespatchrefresh);
            this.tabpagecanceledespatch.Location = new System.Drawing.Point(4, 58);
            this.tabpagecanceledespatch.Name = "tabpagecanceledespatch";
            this.tabpagecanceledespatch.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecanceledespatch.Size = new System.Drawing.Size(812, 498);
            this.tabpagecanceledespatch.TabIndex = 6;
            this.tabpagecanceledespatch.Text = "e-İrsaliye Kapanış";
            this.tabpagecanceledespatch.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Firma";
            // 
            // cmbcanceledespatches
            // 
            this.cmbcanceledespatches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceledespatches.FormattingEnabled = true;
            this.cmbcanceledespatches.Location = new System.Drawing.Point(140, 20);
            this.cmbcanceledespatches.Name = "cmbcanceledespatches";
            this.cmbcanceledespatches.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceledespatches.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(20, 58);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Sertifika";
            // 
            // cmbcanceledespatchcertificates
            // 
            this.cmbcanceledespatchcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceledespatchcertificates.FormattingEnabled = true;
            this.cmbcanceledespatchcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcanceledespatchcertificates.Name = "cmbcanceledespatchcertificates";
            this.cmbcanceledespatchcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceledespatchcertificates.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 93);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(21, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "PIN";
            // 
            // txtcanceledespatchpin
            // 
            this.txtcanceledespatchpin.Location = new System.Drawing.Point(140, 90);
            this.txtcanceledespatchpin.Name = "txtcanceledespatchpin";
            this.txtcanceledespatchpin.PasswordChar = '*';
            this.txtcanceledespatchpin.Size = new System.Drawing.Size(150, 20);
            this.txtcanceledespatchpin.TabIndex = 5;
            // 
            // pictureBoxEDespatchCancelPin
            // 
            this.pictureBoxEDespatchCancelPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEDespatchCancelPin.ImageLocation = "passhide.png";
            this.pictureBoxEDespatchCancelPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxEDespatchCancelPin.Name = "pictureBoxEDespatchCancelPin";
            this.pictureBoxEDespatchCancelPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEDespatchCancelPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEDespatchCancelPin.TabIndex = 6;
            this.pictureBoxEDespatchCancelPin.TabStop = false;
            this.pictureBoxEDespatchCancelPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEDespatchCancelPin_MouseDown);
            this.pictureBoxEDespatchCancelPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEDespatchCancelPin_MouseUp);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 128);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(70, 13);
            this.label43.TabIndex = 7;
            this.label43.Text = "GB etiketi";
            // 
            // txtcanceledespatchaliasgb
            // 
            this.txtcanceledespatchaliasgb.Location = new System.Drawing.Point(140, 125);
            this.txtcanceledespatchaliasgb.Name = "txtcanceledespatchaliasgb";
            this.txtcanceledespatchaliasgb.Size = new System.Drawing.Size(450, 20);
            this.txtcanceledespatchaliasgb.TabIndex = 8;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(20, 163);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(70, 13);
            this.label42.TabIndex = 9;
            this.label42.Text = "PK etiketi";
            // 
            // txtcanceledespatchaliaspk
            // 
            this.txtcanceledespatchaliaspk.Location = new System.Drawing.Point(140, 160);
            this.txtcanceledespatchaliaspk.Name = "txtcanceledespatchaliaspk";
            this.txtcanceledespatchaliaspk.Size = new System.Drawing.Size(450, 20);
            this.txtcanceledespatchaliaspk.TabIndex = 10;
            // 
            // btnconfirmcanceledespatch
            // 
            this.btnconfirmcanceledespatch.Location = new System.Drawing.Point(140, 195);
            this.btnconfirmcanceledespatch.Name = "btnconfirmcanceledespatch";
            this.btnconfirmcanceledespatch.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcanceledespatch.TabIndex = 11;
            this.btnconfirmcanceledespatch.Text = "Onayla";
            this.btnconfirmcanceledespatch.UseVisualStyleBackColor = true;
            this.btnconfirmcanceledespatch.Click += new System.EventHandler(this.btnconfirmcanceledespatch_Click);
            // 
            // btncanceledespatchrefresh
            // 
            this.btncanceledespatchrefresh.Location = new System.Drawing.Point(600, 18);
            this.btncanceledespatchrefresh.Name = "btncanceledespatchrefresh";
            this.btncanceledespatchrefresh.Size = new System.Drawing.Size(100, 25);
            this.btncanceledespatchrefresh.TabIndex = 12;
            this.btncanceledespatchrefresh.Text = "Yenile";
            this.btncanceledespatchrefresh.UseVisualStyleBackColor = true;
            this.btncanceledespatchrefresh.Click += new System.EventHandler(this.btncanceledespatchrefresh_Click);
            // 
            // tabpageprocessesevoucher
            // 
            this.tabpageprocessesevoucher.Controls.Add(this.label25);
            this.tabpageprocessesevoucher.Controls.Add(this.cmbprocessesevouchers);
            this.tabpageprocessesevoucher.Controls.Add(this.label23);
            this.tabpageprocessesevoucher.Controls.Add(this.cmbprocessesevouchercertificates);
            this.tabpageprocessesevoucher.Controls.Add(this.label24);
            this.tabpageprocessesevoucher.Controls.Add(this.txtprocessesevoucherpin);
            this.tabpageprocessesevoucher.Controls.Add(this.pictureBoxESEVoucherProcessPin);
            this.tabpageprocessesevoucher.Controls.Add(this.btnconfirmprocessesevoucher);
            this.tabpageprocessesevoucher.Controls.Add(this.btnprocessevoucherrefresh);
            this.tabpageprocessesevoucher.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocessesevoucher.Name = "tabpageprocessesevoucher";
            this.tabpageprocessesevoucher.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocessesevoucher.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocessesevoucher.TabIndex = 7;
            this.tabpageprocessesevoucher.Text = "e-SMM Açılış";
            this.tabpageprocessesevoucher.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(20, 23);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Firma";
            // 
            // cmbprocessesevouchers
            // 
            this.cmbprocessesevouchers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessesevouchers.FormattingEnabled = true;
            this.cmbprocessesevouchers.Location = new System.Drawing.Point(140, 20);
            this.cmbprocessesevouchers.Name = "cmbprocessesevouchers";
            this.cmbprocessesevouchers.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessesevouchers.TabIndex = 1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 58);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Sertifika";
            // 
            // cmbprocessesevouchercertificates
            // 
            this.cmbprocessesevouchercertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessesevouchercertificates.FormattingEnabled = true;
            this.cmbprocessesevouchercertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocessesevouchercertificates.Name = "cmbprocessesevouchercertificates";
            this.cmbprocessesevouchercertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessesevouchercertificates.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 93);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(21, 13);
            this.label24.TabIndex = 4;
            this.label24.Text = "PIN";
            // 
            // txtprocessesevoucherpin
            // 
            this.txtprocessesevoucherpin.Location = new System.Drawing.Point(140, 90);
            this.txtprocessesevoucherpin.Name = "txtprocessesevoucherpin";
            this.txtprocessesevoucherpin.PasswordChar = '*';
            this.txtprocessesevoucherpin.Size = new System.Drawing.Size(150, 20);
            this.txtprocessesevoucherpin.TabIndex = 5;
            // 
            // pictureBoxESEVoucherProcessPin
            // 
            this.pictureBoxESEVoucherProcessPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxESEVoucherProcessPin.ImageLocation = "passhide.png";
            this.pictureBoxESEVoucherProcessPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxESEVoucherProcessPin.Name = "pictureBoxESEVoucherProcessPin";
            this.pictureBoxESEVoucherProcessPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxESEVoucherProcessPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxESEVoucherProcessPin.TabIndex = 6;
            this.pictureBoxESEVoucherProcessPin.TabStop = false;
            this.pictureBoxESEVoucherProcessPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxESEVoucherProcessPin_MouseDown);
            this.pictureBoxESEVoucherProcessPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxESEVoucherProcessPin_MouseUp);
            // 
            // btnconfirmprocessesevoucher
            // 
            this.btnconfirmprocessesevoucher.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmprocessesevoucher.Name = "btnconfirmprocessesevoucher";
            this.btnconfirmprocessesevoucher.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocessesevoucher.TabIndex = 7;
            this.btnconfirmprocessesevoucher.Text = "Onayla";
            this.btnconfirmprocessesevoucher.UseVisualStyleBackColor = true;
            this.btnconfirmprocessesevoucher.Click += new System.EventHandler(this.btnconfirmprocessesevoucher_Click);
            // 
            // btnprocessevoucherrefresh
            // 
            this.btnprocessevoucherrefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocessevoucherrefresh.Name = "btnprocessevoucherrefresh";
            this.btnprocessevoucherrefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocessevoucherrefresh.TabIndex = 8;
            this.btnprocessevoucherrefresh.Text = "Yenile";
            this.btnprocessevoucherrefresh.UseVisualStyleBackColor = true;
            this.btnprocessevoucherrefresh.Click += new System.EventHandler(this.btnprocessesevoucherrefresh_Click);
            // 
            // tabpagecancelesevoucher
            // 
            this.tabpagecancelesevoucher.Controls.Add(this.label28);
            this.tabpagecancelesevoucher.Controls.Add(this.cmbcancelesevouchers);
            this.tabpagecancelesevoucher.Controls.Add(this.label26);
            this.tabpagecancelesevoucher.Controls.Add(this.cmbcancelesevouchercertificates);
            this.tabpagecancelesevoucher.Controls.Add(this.label27);
            this.tabpagecancelesevoucher.Controls.Add(this.txtcancelesevoucherpin);
            this.tabpagecancelesevoucher.Controls.Add(this.pictureBoxESEVoucherCancelPin);
            this.tabpagecancelesevoucher.Controls.Add(this.btnconfirmcancelesevoucher);
            this.tabpagecancelesevoucher.Controls.Add(this.btncancelesevoucherrefresh);
            this.tabpagecancelesevoucher.Location = new System.Drawing.Point(4, 58);
            this.tabpagecancelesevoucher.Name = "tabpagecancelesevoucher";
            this.tabpagecancelesevoucher.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecancelesevoucher.Size = new System.Drawing.Size(812, 498);
            this.tabpagecancelesevoucher.TabIndex = 8;
            this.tabpagecancelesevoucher.Text = "e-SMM Kapanış";
            this.tabpagecancelesevoucher.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 23);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(35, 13);
            this.label28.TabIndex = 0;
            this.label28.Text = "Firma";
            // 
            // cmbcancelesevouchers
            // 
            this.cmbcancelesevouchers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelesevouchers.FormattingEnabled = true;
            this.cmbcancelesevouchers.Location = new System.Drawing.Point(140, 20);
            this.cmbcancelesevouchers.Name = "cmbcancelesevouchers";
            this.cmbcancelesevouchers.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelesevouchers.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 58);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(63, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Sertifika";
            // 
            // cmbcancelesevouchercertificates
            // 
            this.cmbcancelesevouchercertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelesevouchercertificates.FormattingEnabled = true;
            this.cmbcancelesevouchercertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcancelesevouchercertificates.Name = "cmbcancelesevouchercertificates";
            this.cmbcancelesevouchercertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelesevouchercertificates.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(20, 93);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(21, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "PIN";
            // 
            // txtcancelesevoucherpin
            // 
            this.txtcancelesevoucherpin.Location = new System.Drawing.Point(140, 90);
            this.txtcancelesevoucherpin.Name = "txtcancelesevoucherpin";
            this.txtcancelesevoucherpin.PasswordChar = '*';
            this.txtcancelesevoucherpin.Size = new System.Drawing.Size(150, 20);
            this.txtcancelesevoucherpin.TabIndex = 5;
            // 
            // pictureBoxESEVoucherCancelPin
            // 
            this.pictureBoxESEVoucherCancelPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxESEVoucherCancelPin.ImageLocation = "passhide.png";
            this.pictureBoxESEVoucherCancelPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxESEVoucherCancelPin.Name = "pictureBoxESEVoucherCancelPin";
            this.pictureBoxESEVoucherCancelPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxESEVoucherCancelPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxESEVoucherCancelPin.TabIndex = 6;
            this.pictureBoxESEVoucherCancelPin.TabStop = false;
            this.pictureBoxESEVoucherCancelPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxESEVoucherCancelPin_MouseDown);
            this.pictureBoxESEVoucherCancelPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxESEVoucherCancelPin_MouseUp);
            // 
            // btnconfirmcancelesevoucher
            // 
            this.btnconfirmcancelesevoucher.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmcancelesevoucher.Name = "btnconfirmcancelesevoucher";
            this.btnconfirmcancelesevoucher.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcancelesevoucher.TabIndex = 7;
            this.btnconfirmcancelesevoucher.Text = "Onayla";
            this.btnconfirmcancelesevoucher.UseVisualStyleBackColor = true;
            this.btnconfirmcancelesevoucher.Click += new System.EventHandler(this.btnconfirmcancelesevoucher_Click);
            // 
            // btncancelesevoucherrefresh
            // 
            this.btncancelesevoucherrefresh.Location = new System.Drawing.Point(600, 18);
            this.btncancelesevoucherrefresh.Name = "btncancelesevoucherrefresh";
            this.btncancelesevoucherrefresh.Size = new System.Drawing.Size(100, 25);
            this.btncancelesevoucherrefresh.TabIndex = 8;
            this.btncancelesevoucherrefresh.Text = "Yenile";
            this.btncancelesevoucherrefresh.UseVisualStyleBackColor = true;
            this.btncancelesevoucherrefresh.Click += new System.EventHandler(this.btncancelesevoucherrefresh_Click);
            // 
            // tabpageprocessepreceipt
            // 
            this.tabpageprocessepreceipt.Controls.Add(this.label31);
            this.tabpageprocessepreceipt.Controls.Add(this.cmbprocessepreceipts);
            this.tabpageprocessepreceipt.Controls.Add(this.label29);
            this.tabpageprocessepreceipt.Controls.Add(this.cmbprocessepreceiptcertificates);
            this.tabpageprocessepreceipt.Controls.Add(this.label30);
            this.tabpageprocessepreceipt.Controls.Add(this.txtprocessepreceiptpin);
            this.tabpageprocessepreceipt.Controls.Add(this.pictureBoxEPReceiptProcessPin);
            this.tabpageprocessepreceipt.Controls.Add(this.btnconfirmprocessepreceipt);
            this.tabpageprocessepreceipt.Controls.Add(this.btnprocessepreceiptrefresh);
            this.tabpageprocessepreceipt.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocessepreceipt.Name = "tabpageprocessepreceipt";
            this.tabpageprocessepreceipt.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocessepreceipt.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocessepreceipt.TabIndex = 9;
            this.tabpageprocessepreceipt.Text = "e-MM Açılış";
            this.tabpageprocessepreceipt.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(20, 23);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(35, 13);
            this.label31.TabIndex = 0;
            this.label31.Text = "Firma";
            // 
            // cmbprocessepreceipts
            // 
            this.cmbprocessepreceipts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessepreceipts.FormattingEnabled = true;
            this.cmbprocessepreceipts.Location = new System.Drawing.Point(140, 20);
            this.cmbprocessepreceipts.Name = "cmbprocessepreceipts";
            this.cmbprocessepreceipts.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessepreceipts.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(20, 58);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(63, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "Sertifika";
            // 
            // cmbprocessepreceiptcertificates
            // 
            this.cmbprocessepreceiptcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessepreceiptcertificates.FormattingEnabled = true;
            this.cmbprocessepreceiptcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocessepreceiptcertificates.Name = "cmbprocessepreceiptcertificates";
            this.cmbprocessepreceiptcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessepreceiptcertificates.TabIndex = 3;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(20, 93);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(21, 13);
            this.label30.TabIndex = 4;
            this.label30.Text = "PIN";
            // 
            // txtprocessepreceiptpin
            // 
            this.txtprocessepreceiptpin.Location = new System.Drawing.Point(140, 90);
            this.txtprocessepreceiptpin.Name = "txtprocessepreceiptpin";
            this.txtprocessepreceiptpin.PasswordChar = '*';
            this.txtprocessepreceiptpin.Size = new System.Drawing.Size(150, 20);
            this.txtprocessepreceiptpin.TabIndex = 5;
            // 
            // pictureBoxEPReceiptProcessPin
            // 
            this.pictureBoxEPReceiptProcessPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEPReceiptProcessPin.ImageLocation = "passhide.png";
            this.pictureBoxEPReceiptProcessPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxEPReceiptProcessPin.Name = "pictureBoxEPReceiptProcessPin";
            this.pictureBoxEPReceiptProcessPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEPReceiptProcessPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEPReceiptProcessPin.TabIndex = 6;
            this.pictureBoxEPReceiptProcessPin.TabStop = false;
            this.pictureBoxEPReceiptProcessPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEPReceiptProcessPin_MouseDown);
            this.pictureBoxEPReceiptProcessPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEPReceiptProcessPin_MouseUp);
            // 
            // btnconfirmprocessepreceipt
            // 
            this.btnconfirmprocessepreceipt.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmprocessepreceipt.Name = "btnconfirmprocessepreceipt";
            this.btnconfirmprocessepreceipt.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocessepreceipt.TabIndex = 7;
            this.btnconfirmprocessepreceipt.Text = "Onayla";
            this.btnconfirmprocessepreceipt.UseVisualStyleBackColor = true;
            this.btnconfirmprocessepreceipt.Click += new System.EventHandler(this.btnconfirmprocessepreceipt_Click);
            // 
            // btnprocessepreceiptrefresh
            // 
            this.btnprocessepreceiptrefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocessepreceiptrefresh.Name = "btnprocessepreceiptrefresh";
            this.btnprocessepreceiptrefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocessepreceiptrefresh.TabIndex = 8;
            this.btnprocessepreceiptrefresh.Text = "Yenile";
            this.btnprocessepreceiptrefresh.UseVisualStyleBackColor = true;
            this.btnprocessepreceiptrefresh.Click += new System.EventHandler(this.btnprocessepreceiptrefresh_Click);
            // 
            // tabpagecancelepreceipt
            // 
            this.tabpagecancelepreceipt.Controls.Add(this.label34);
            this.tabpagecancelepreceipt.Controls.Add(this.cmbcancelepreceipts);
            this.tabpagecancelepreceipt.Controls.Add(this.label32);
            this.tabpagecancelepreceipt.Controls.Add(this.cmbcancelepreceiptcertificates);
            this.tabpagecancelepreceipt.Controls.Add(this.label33);
            this.tabpagecancelepreceipt.Controls.Add(this.txtcancelepreceiptpin);
            this.tabpagecancelepreceipt.Controls.Add(this.pictureBoxEPReceiptCancelPin);
            this.tabpagecancelepreceipt.Controls.Add(this.btnconfirmcancelepreceipt);
            this.tabpagecancelepreceipt.Controls.Add(this.btncancelepreceiptrefresh);
            this.tabpagecancelepreceipt.Location = new System.Drawing.Point(4, 58);
            this.tabpagecancelepreceipt.Name = "tabpagecancelepreceipt";
            this.tabpagecancelepreceipt.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecancelepreceipt.Size = new System.Drawing.Size(812, 498);
            this.tabpagecancelepreceipt.TabIndex = 10;
            this.tabpagecancelepreceipt.Text = "e-MM Kapanış";
            this.tabpagecancelepreceipt.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(20, 23);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 13);
            this.label34.TabIndex = 0;
            this.label34.Text = "Firma";
            // 
            // cmbcancelepreceipts
            // 
            this.cmbcancelepreceipts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelepreceipts.FormattingEnabled = true;
            this.cmbcancelepreceipts.Location = new System.Drawing.Point(140, 20);
            this.cmbcancelepreceipts.Name = "cmbcancelepreceipts";
            this.cmbcancelepreceipts.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelepreceipts.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 58);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 13);
            this.label32.TabIndex = 2;
            this.label32.Text = "Sertifika";
            // 
            // cmbcancelepreceiptcertificates
            // 
            this.cmbcancelepreceiptcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelepreceiptcertificates.FormattingEnabled = true;
            this.cmbcancelepreceiptcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcancelepreceiptcertificates.Name = "cmbcancelepreceiptcertificates";
            this.cmbcancelepreceiptcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelepreceiptcertificates.TabIndex = 3;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(20, 93);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(21, 13);
            this.label33.TabIndex = 4;
            this.label33.Text = "PIN";
            // 
            // txtcancelepreceiptpin
            // 
            this.txtcancelepreceiptpin.Location = new System.Drawing.Point(140, 90);
            this.txtcancelepreceiptpin.Name = "txtcancelepreceiptpin";
            this.txtcancelepreceiptpin.PasswordChar = '*';
            this.txtcancelepreceiptpin.Size = new System.Drawing.Size(150, 20);
            this.txtcancelepreceiptpin.TabIndex = 5;
            // 
            // pictureBoxEPReceiptCancelPin
            // 
            this.pictureBoxEPReceiptCancelPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEPReceiptCancelPin.ImageLocation = "passhide.png";
            this.pictureBoxEPReceiptCancelPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxEPReceiptCancelPin.Name = "pictureBoxEPReceiptCancelPin";
            this.pictureBoxEPReceiptCancelPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEPReceiptCancelPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEPReceiptCancelPin.TabIndex = 6;
            this.pictureBoxEPReceiptCancelPin.TabStop = false;
            this.pictureBoxEPReceiptCancelPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEPReceiptCancelPin_MouseDown);
            this.pictureBoxEPReceiptCancelPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEPReceiptCancelPin_MouseUp);
            // 
            // btnconfirmcancelepreceipt
            // 
            this.btnconfirmcancelepreceipt.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmcancelepreceipt.Name = "btnconfirmcancelepreceipt";
            this.btnconfirmcancelepreceipt.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcancelepreceipt.TabIndex = 7;
            this.btnconfirmcancelepreceipt.Text = "Onayla";
            this.btnconfirmcancelepreceipt.UseVisualStyleBackColor = true;
            this.btnconfirmcancelepreceipt.Click += new System.EventHandler(this.btnconfirmcancelepreceipt_Click);
            // 
            // btncancelepreceiptrefresh
            // 
            this.btncancelepreceiptrefresh.Location = new System.Drawing.Point(600, 18);
            this.btncancelepreceiptrefresh.Name = "btncancelepreceiptrefresh";
            this.btncancelepreceiptrefresh.Size = new System.Drawing.Size(100, 25);
            this.btncancelepreceiptrefresh.TabIndex = 8;
            this.btncancelepreceiptrefresh.Text = "Yenile";
            this.btncancelepreceiptrefresh.UseVisualStyleBackColor = true;
            this.btncancelepreceiptrefresh.Click += new System.EventHandler(this.btncancelepreceiptrefresh_Click);
            // 
            // tabpageprocesseticket
            // 
            this.tabpageprocesseticket.Controls.Add(this.label46);
            this.tabpageprocesseticket.Controls.Add(this.cmbprocessetickets);
            this.tabpageprocesseticket.Controls.Add(this.label44);
            this.tabpageprocesseticket.Controls.Add(this.cmbprocesseticketcertificates);
            this.tabpageprocesseticket.Controls.Add(this.label45);
            this.tabpageprocesseticket.Controls.Add(this.txtprocesseticketpin);
            this.tabpageprocesseticket.Controls.Add(this.pictureBox1);
            this.tabpageprocesseticket.Controls.Add(this.btnconfirmprocesseticket);
            this.tabpageprocesseticket.Controls.Add(this.btnprocesseticketrefresh);
            this.tabpageprocesseticket.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocesseticket.Name = "tabpageprocesseticket";
            this.tabpageprocesseticket.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocesseticket.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocesseticket.TabIndex = 11;
            this.tabpageprocesseticket.Text = "e-Bilet Açılış";
            this.tabpageprocesseticket.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 23);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(35, 13);
            this.label46.TabIndex = 0;
            this.label46.Text = "Firma";
            // 
            // cmbprocessetickets
            // 
            this.cmbprocessetickets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessetickets.FormattingEnabled = true;
            this.cmbprocessetickets.Location = new System.Drawing.Point(140, 20);
            this.cmbprocessetickets.Name = "cmbprocessetickets";
            this.cmbprocessetickets.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessetickets.TabIndex = 1;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(20, 58);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(63, 13);
            this.label44.TabIndex = 2;
            this.label44.Text = "Sertifika";
            // 
            // cmbprocesseticketcertificates
            // 
            this.cmbprocesseticketcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocesseticketcertificates.FormattingEnabled = true;
            this.cmbprocesseticketcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocesseticketcertificates.Name = "cmbprocesseticketcertificates";
            this.cmbprocesseticketcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocesseticketcertificates.TabIndex = 3;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(20, 93);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(21, 13);
            this.label45.TabIndex = 4;
            this.label45.Text = "PIN";
            // 
            // txtprocesseticketpin
            // 
            this.txtprocesseticketpin.Location = new System.Drawing.Point(140, 90);
            this.txtprocesseticketpin.Name = "txtprocesseticketpin";
            this.txtprocesseticketpin.PasswordChar = '*';
            this.txtprocesseticketpin.Size = new System.Drawing.Size(150, 20);
            this.txtprocesseticketpin.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(296, 88);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // btnconfirmprocesseticket
            // 
            this.btnconfirmprocesseticket.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmprocesseticket.Name = "btnconfirmprocesseticket";
            this.btnconfirmprocesseticket.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocesseticket.TabIndex = 7;
            this.btnconfirmprocesseticket.Text = "Onayla";
            this.btnconfirmprocesseticket.UseVisualStyleBackColor = true;
            this.btnconfirmprocesseticket.Click += new System.EventHandler(this.btnconfirmprocesseticket_Click);
            // 
            // btnprocesseticketrefresh
            // 
            this.btnprocesseticketrefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocesseticketrefresh.Name = "btnprocesseticketrefresh";
            this.btnprocesseticketrefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocesseticketrefresh.TabIndex = 8;
            this.btnprocesseticketrefresh.Text = "Yenile";
            this.btnprocesseticketrefresh.UseVisualStyleBackColor = true;
            this.btnprocesseticketrefresh.Click += new System.EventHandler(this.btnprocesseticketrefresh_Click);
            // 
            // tabpagecanceleticket
            // 
            this.tabpagecanceleticket.Controls.Add(this.label49);
            this.tabpagecanceleticket.Controls.Add(this.cmbcanceletickets);
            this.tabpagecanceleticket.Controls.Add(this.label47);
            this.tabpagecanceleticket.Controls.Add(this.cmbcanceleticketcertificates);
            this.tabpagecanceleticket.Controls.Add(this.label48);
            this.tabpagecanceleticket.Controls.Add(this.txtcanceleticketpin);
            this.tabpagecanceleticket.Controls.Add(this.pictureBox2);
            this.tabpagecanceleticket.Controls.Add(this.btnconfirmcanceleticket);
            this.tabpagecanceleticket.Controls.Add(this.btncanceleticketrefresh);
            this.tabpagecanceleticket.Location = new System.Drawing.Point(4, 58);
            this.tabpagecanceleticket.Name = "tabpagecanceleticket";
            this.tabpagecanceleticket.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecanceleticket.Size = new System.Drawing.Size(812, 498);
            this.tabpagecanceleticket.TabIndex = 12;
            this.tabpagecanceleticket.Text = "e-Bilet Kapanış";
            this.tabpagecanceleticket.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(20, 23);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(35, 13);
            this.label49.TabIndex = 0;
            this.label49.Text = "Firma";
            // 
            // cmbcanceletickets
            // 
            this.cmbcanceletickets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceletickets.FormattingEnabled = true;
            this.cmbcanceletickets.Location = new System.Drawing.Point(140, 20);
            this.cmbcanceletickets.Name = "cmbcanceletickets";
            this.cmbcanceletickets.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceletickets.TabIndex = 1;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 58);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(63, 13);
            this.label47.TabIndex = 2;
            this.label47.Text = "Sertifika";
            // 
            // cmbcanceleticketcertificates
            // 
            this.cmbcanceleticketcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceleticketcertificates.FormattingEnabled = true;
            this.cmbcanceleticketcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcanceleticketcertificates.Name = "cmbcanceleticketcertificates";
            this.cmbcanceleticketcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceleticketcertificates.TabIndex = 3;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(20, 93);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(21, 13);
            this.label48.TabIndex = 4;
            this.label48.Text = "PIN";
            // 
            // txtcanceleticketpin
            // 
            this.txtcanceleticketpin.Location = new System.Drawing.Point(140, 90);
            this.txtcanceleticketpin.Name = "txtcanceleticketpin";
            this.txtcanceleticketpin.PasswordChar = '*';
            this.txtcanceleticketpin.Size = new System.Drawing.Size(150, 20);
            this.txtcanceleticketpin.TabIndex = 5;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(296, 88);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // btnconfirmcanceleticket
            // 
            this.btnconfirmcanceleticket.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmcanceleticket.Name = "btnconfirmcanceleticket";
            this.btnconfirmcanceleticket.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcanceleticket.TabIndex = 7;
            this.btnconfirmcanceleticket.Text = "Onayla";
            this.btnconfirmcanceleticket.UseVisualStyleBackColor = true;
            this.btnconfirmcanceleticket.Click += new System.EventHandler(this.btnconfirmcanceleticket_Click);
            // 
            // btncanceleticketrefresh
            // 
            this.btncanceleticketrefresh.Location = new System.Drawing.Point(600, 18);
            this.btncanceleticketrefresh.Name = "btncanceleticketrefresh";
            this.btncanceleticketrefresh.Size = new System.Drawing.Size(100, 25);
            this.btncanceleticketrefresh.TabIndex = 8;
            this.btncanceleticketrefresh.Text = "Yenile";
            this.btncanceleticketrefresh.UseVisualStyleBackColor = true;
            this.btncanceleticketrefresh.Click += new System.EventHandler(this.btncanceleticketrefresh_Click);
            // 
            // tabpageprocessedoviz
            // 
            this.tabpageprocessedoviz.Controls.Add(this.label52);
            this.tabpageprocessedoviz.Controls.Add(this.cmbprocessedovizs);
            this.tabpageprocessedoviz.Controls.Add(this.label50);
            this.tabpageprocessedoviz.Controls.Add(this.cmbprocessedovizcertificates);
            this.tabpageprocessedoviz.Controls.Add(this.label51);
            this.tabpageprocessedoviz.Controls.Add(this.txtprocessedovizpin);
            this.tabpageprocessedoviz.Controls.Add(this.pictureBoxdoviz);
            this.tabpageprocessedoviz.Controls.Add(this.btnconfirmprocessedoviz);
            this.tabpageprocessedoviz.Controls.Add(this.btnprocessedovizrefresh);
            this.tabpageprocessedoviz.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocessedoviz.Name = "tabpageprocessedoviz";
            this.tabpageprocessedoviz.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocessedoviz.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocessedoviz.TabIndex = 13;
            this.tabpageprocessedoviz.Text = "e-Döviz Açılış";
            this.tabpageprocessedoviz.UseVisualStyleBackColor = true;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(20, 23);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(35, 13);
            this.label52.TabIndex = 0;
            this.label52.Text = "Firma";
            // 
            // cmbprocessedovizs
            // 
            this.cmbprocessedovizs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessedovizs.FormattingEnabled = true;
            this.cmbprocessedovizs.Location = new System.Drawing.Point(140, 20);
            this.cmbprocessedovizs.Name = "cmbprocessedovizs";
            this.cmbprocessedovizs.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessedovizs.TabIndex = 1;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(20, 58);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(63, 13);
            this.label50.TabIndex = 2;
            this.label50.Text = "Sertifika";
            // 
            // cmbprocessedovizcertificates
            // 
            this.cmbprocessedovizcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessedovizcertificates.FormattingEnabled = true;
            this.cmbprocessedovizcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocessedovizcertificates.Name = "cmbprocessedovizcertificates";
            this.cmbprocessedovizcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessedovizcertificates.TabIndex = 3;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(20, 93);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(21, 13);
            this.label51.TabIndex = 4;
            this.label51.Text = "PIN";
            // 
            // txtprocessedovizpin
            // 
            this.txtprocessedovizpin.Location = new System.Drawing.Point(140, 90);
            this.txtprocessedovizpin.Name = "txtprocessedovizpin";
            this.txtprocessedovizpin.PasswordChar = '*';
            this.txtprocessedovizpin.Size = new System.Drawing.Size(150, 20);
            this.txtprocessedovizpin.TabIndex = 5;
            // 
            // pictureBoxdoviz
            // 
            this.pictureBoxdoviz.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxdoviz.Name = "pictureBoxdoviz";
            this.pictureBoxdoviz.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxdoviz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxdoviz.TabIndex = 6;
            this.pictureBoxdoviz.TabStop = false;
            // 
            // btnconfirmprocessedoviz
            // 
            this.btnconfirmprocessedoviz.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmprocessedoviz.Name = "btnconfirmprocessedoviz";
            this.btnconfirmprocessedoviz.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocessedoviz.TabIndex = 7;
            this.btnconfirmprocessedoviz.Text = "Onayla";
            this.btnconfirmprocessedoviz.UseVisualStyleBackColor = true;
            this.btnconfirmprocessedoviz.Click += new System.EventHandler(this.btnconfirmprocessedoviz_Click);
            // 
            // btnprocessedovizrefresh
            // 
            this.btnprocessedovizrefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocessedovizrefresh.Name = "btnprocessedovizrefresh";
            this.btnprocessedovizrefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocessedovizrefresh.TabIndex = 8;
            this.btnprocessedovizrefresh.Text = "Yenile";
            this.btnprocessedovizrefresh.UseVisualStyleBackColor = true;
            this.btnprocessedovizrefresh.Click += new System.EventHandler(this.btnprocessrefresh_Click);
            // 
            // tabpagecanceledoviz
            // 
            this.tabpagecanceledoviz.Controls.Add(this.label55);
            this.tabpagecanceledoviz.Controls.Add(this.cmbcanceldovizs);
            this.tabpagecanceledoviz.Controls.Add(this.label53);
            this.tabpagecanceledoviz.Controls.Add(this.cmbcanceldovizcertificates);
            this.tabpagecanceledoviz.Controls.Add(this.label54);
            this.tabpagecanceledoviz.Controls.Add(this.txtcanceledovizpin);
            this.tabpagecanceledoviz.Controls.Add(this.pictureBoxdoviz2);
            this.tabpagecanceledoviz.Controls.Add(this.btnconfirmcanceldoviz);
            this.tabpagecanceledoviz.Controls.Add(this.btncanceldovizrefresh);
            this.tabpagecanceledoviz.Location = new System.Drawing.Point(4, 58);
            this.tabpagecanceledoviz.Name = "tabpagecanceledoviz";
            this.tabpagecanceledoviz.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecanceledoviz.Size = new System.Drawing.Size(812, 498);
            this.tabpagecanceledoviz.TabIndex = 14;
            this.tabpagecanceledoviz.Text = "e-Döviz Kapanış";
            this.tabpagecanceledoviz.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(20, 23);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(35, 13);
            this.label55.TabIndex = 0;
            this.label55.Text = "Firma";
            // 
            // cmbcanceldovizs
            // 
            this.cmbcanceldovizs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceldovizs.FormattingEnabled = true;
            this.cmbcanceldovizs.Location = new System.Drawing.Point(140, 20);
            this.cmbcanceldovizs.Name = "cmbcanceldovizs";
            this.cmbcanceldovizs.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceldovizs.TabIndex = 1;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(20, 58);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(63, 13);
            this.label53.TabIndex = 2;
            this.label53.Text = "Sertifika";
            // 
            // cmbcanceldovizcertificates
            // 
            this.cmbcanceldovizcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceldovizcertificates.FormattingEnabled = true;
            this.cmbcanceldovizcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcanceldovizcertificates.Name = "cmbcanceldovizcertificates";
            this.cmbcanceldovizcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceldovizcertificates.TabIndex = 3;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(20, 93);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(21, 13);
            this.label54.TabIndex = 4;
            this.label54.Text = "PIN";
            // 
            // txtcanceledovizpin
            // 
            this.txtcanceledovizpin.Location = new System.Drawing.Point(140, 90);
            this.txtcanceledovizpin.Name = "txtcanceledovizpin";
            this.txtcanceledovizpin.PasswordChar = '*';
            this.txtcanceledovizpin.Size = new System.Drawing.Size(150, 20);
            this.txtcanceledovizpin.TabIndex = 5;
            // 
            // pictureBoxdoviz2
            // 
            this.pictureBoxdoviz2.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxdoviz2.Name = "pictureBoxdoviz2";
            this.pictureBoxdoviz2.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxdoviz2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxdoviz2.TabIndex = 6;
            this.pictureBoxdoviz2.TabStop = false;
            // 
            // btnconfirmcanceldoviz
            // 
            this.btnconfirmcanceldoviz.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmcanceldoviz.Name = "btnconfirmcanceldoviz";
            this.btnconfirmcanceldoviz.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcanceldoviz.TabIndex = 7;
            this.btnconfirmcanceldoviz.Text = "Onayla";
            this.btnconfirmcanceldoviz.UseVisualStyleBackColor = true;
            this.btnconfirmcanceldoviz.Click += new System.EventHandler(this.btnconfirmcanceledoviz_Click);
            // 
            // btncanceldovizrefresh
            // 
            this.btncanceldovizrefresh.Location = new System.Drawing.Point(600, 18);
            this.btncanceldovizrefresh.Name = "btncanceldovizrefresh";
            this.btncanceldovizrefresh.Size = new System.Drawing.Size(100, 25);
            this.btncanceldovizrefresh.TabIndex = 8;
            this.btncanceldovizrefresh.Text = "Yenile";
            this.btncanceldovizrefresh.UseVisualStyleBackColor = true;
            this.btncanceldovizrefresh.Click += new System.EventHandler(this.btnprocessrefresh_Click);
            // 
            // tabpageprocesseadisyon
            // 
            this.tabpageprocesseadisyon.Controls.Add(this.label58);
            this.tabpageprocesseadisyon.Controls.Add(this.cmbprocesseadisyons);
            this.tabpageprocesseadisyon.Controls.Add(this.label56);
            this.tabpageprocesseadisyon.Controls.Add(this.cmbprocesseadisyoncertificates);
            this.tabpageprocesseadisyon.Controls.Add(this.label57);
            this.tabpageprocesseadisyon.Controls.Add(this.txtprocesseadisyonpin);
            this.tabpageprocesseadisyon.Controls.Add(this.pictureBoxadisyon);
            this.tabpageprocesseadisyon.Controls.Add(this.btnconfirmprocesseadisyon);
            this.tabpageprocesseadisyon.Controls.Add(this.btnprocesseadisyonrefresh);
            this.tabpageprocesseadisyon.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocesseadisyon.Name = "tabpageprocesseadisyon";
            this.tabpageprocesseadisyon.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocesseadisyon.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocesseadisyon.TabIndex = 15;
            this.tabpageprocesseadisyon.Text = "e-Adisyon Açılış";
            this.tabpageprocesseadisyon.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(20, 23);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(35, 13);
            this.label58.TabIndex = 0;
            this.label58.Text = "Firma";
            // 
            // cmbprocesseadisyons
            // 
            this.cmbprocesseadisyons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocesseadisyons.FormattingEnabled = true;
            this.cmbprocesseadisyons.Location = new System.Drawing.Point(140, 20);
            this.cmbprocesseadisyons.Name = "cmbprocesseadisyons";
            this.cmbprocesseadisyons.Size = new System.Drawing.Size(450, 21);
            this.cmbprocesseadisyons.TabIndex = 1;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(20, 58);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(63, 13);
            this.label56.TabIndex = 2;
            this.label56.Text = "Sertifika";
            // 
            // cmbprocesseadisyoncertificates
            // 
            this.cmbprocesseadisyoncertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocesseadisyoncertificates.FormattingEnabled = true;
            this.cmbprocesseadisyoncertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocesseadisyoncertificates.Name = "cmbprocesseadisyoncertificates";
            this.cmbprocesseadisyoncertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocesseadisyoncertificates.TabIndex = 3;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(20, 93);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(21, 13);
            this.label57.TabIndex = 4;
            this.label57.Text = "PIN";
            // 
            // txtprocesseadisyonpin
            // 
            this.txtprocesseadisyonpin.Location = new System.Drawing.Point(140, 90);
            this.txtprocesseadisyonpin.Name = "txtprocesseadisyonpin";
            this.txtprocesseadisyonpin.PasswordChar = '*';
            this.txtprocesseadisyonpin.Size = new System.Drawing.Size(150, 20);
            this.txtprocesseadisyonpin.TabIndex = 5;
            // 
            // pictureBoxadisyon
            // 
            this.pictureBoxadisyon.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxadisyon.Name = "pictureBoxadisyon";
            this.pictureBoxadisyon.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxadisyon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxadisyon.TabIndex = 6;
            this.pictureBoxadisyon.TabStop = false;
            // 
            // btnconfirmprocesseadisyon
            // 
            this.btnconfirmprocesseadisyon.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmprocesseadisyon.Name = "btnconfirmprocesseadisyon";
            this.btnconfirmprocesseadisyon.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocesseadisyon.TabIndex = 7;
            this.btnconfirmprocesseadisyon.Text = "Onayla";
            this.btnconfirmprocesseadisyon.UseVisualStyleBackColor = true;
            this.btnconfirmprocesseadisyon.Click += new System.EventHandler(this.btnconfirmprocesseadisyon_Click);
            // 
            // btnprocesseadisyonrefresh
            // 
            this.btnprocesseadisyonrefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocesseadisyonrefresh.Name = "btnprocesseadisyonrefresh";
            this.btnprocesseadisyonrefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocesseadisyonrefresh.TabIndex = 8;
            this.btnprocesseadisyonrefresh.Text = "Yenile";
            this.btnprocesseadisyonrefresh.UseVisualStyleBackColor = true;
            this.btnprocesseadisyonrefresh.Click += new System.EventHandler(this.btnprocessrefresh_Click);
            // 
            // tabpagecanceleadisyon
            // 
            this.tabpagecanceleadisyon.Controls.Add(this.label61);
            this.tabpagecanceleadisyon.Controls.Add(this.cmbcanceladisyons);
            this.tabpagecanceleadisyon.Controls.Add(this.label59);
            this.tabpagecanceleadisyon.Controls.Add(this.cmbcanceladisyoncertificates);
            this.tabpagecanceleadisyon.Controls.Add(this.label60);
            this.tabpagecanceleadisyon.Controls.Add(this.txtcanceleadisyonpin);
            this.tabpagecanceleadisyon.Controls.Add(this.pictureBoxadisyon2);
            this.tabpagecanceleadisyon.Controls.Add(this.btnconfirmcanceladisyon);
            this.tabpagecanceleadisyon.Controls.Add(this.btncanceladisyonrefresh);
            this.tabpagecanceleadisyon.Location = new System.Drawing.Point(4, 58);
            this.tabpagecanceleadisyon.Name = "tabpagecanceleadisyon";
            this.tabpagecanceleadisyon.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecanceleadisyon.Size = new System.Drawing.Size(812, 498);
            this.tabpagecanceleadisyon.TabIndex = 16;
            this.tabpagecanceleadisyon.Text = "e-Adisyon Kapanış";
            this.tabpagecanceleadisyon.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(20, 23);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(35, 13);
            this.label61.TabIndex = 0;
            this.label61.Text = "Firma";
            // 
            // cmbcanceladisyons
            // 
            this.cmbcanceladisyons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceladisyons.FormattingEnabled = true;
            this.cmbcanceladisyons.Location = new System.Drawing.Point(140, 20);
            this.cmbcanceladisyons.Name = "cmbcanceladisyons";
            this.cmbcanceladisyons.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceladisyons.TabIndex = 1;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(20, 58);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(63, 13);
            this.label59.TabIndex = 2;
            this.label59.Text = "Sertifika";
            // 
            // cmbcanceladisyoncertificates
            // 
            this.cmbcanceladisyoncertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcanceladisyoncertificates.FormattingEnabled = true;
            this.cmbcanceladisyoncertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcanceladisyoncertificates.Name = "cmbcanceladisyoncertificates";
            this.cmbcanceladisyoncertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcanceladisyoncertificates.TabIndex = 3;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(20, 93);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(21, 13);
            this.label60.TabIndex = 4;
            this.label60.Text = "PIN";
            // 
            // txtcanceleadisyonpin
            // 
            this.txtcanceleadisyonpin.Location = new System.Drawing.Point(140, 90);
            this.txtcanceleadisyonpin.Name = "txtcanceleadisyonpin";
            this.txtcanceleadisyonpin.PasswordChar = '*';
            this.txtcanceleadisyonpin.Size = new System.Drawing.Size(150, 20);
            this.txtcanceleadisyonpin.TabIndex = 5;
            // 
            // pictureBoxadisyon2
            // 
            this.pictureBoxadisyon2.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxadisyon2.Name = "pictureBoxadisyon2";
            this.pictureBoxadisyon2.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxadisyon2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxadisyon2.TabIndex = 6;
            this.pictureBoxadisyon2.TabStop = false;
            // 
            // btnconfirmcanceladisyon
            // 
            this.btnconfirmcanceladisyon.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmcanceladisyon.Name = "btnconfirmcanceladisyon";
            this.btnconfirmcanceladisyon.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcanceladisyon.TabIndex = 7;
            this.btnconfirmcanceladisyon.Text = "Onayla";
            this.btnconfirmcanceladisyon.UseVisualStyleBackColor = true;
            this.btnconfirmcanceladisyon.Click += new System.EventHandler(this.btnconfirmcanceleadisyon_Click);
            // 
            // btncanceladisyonrefresh
            // 
            this.btncanceladisyonrefresh.Location = new System.Drawing.Point(600, 18);
            this.btncanceladisyonrefresh.Name = "btncanceladisyonrefresh";
            this.btncanceladisyonrefresh.Size = new System.Drawing.Size(100, 25);
            this.btncanceladisyonrefresh.TabIndex = 8;
            this.btncanceladisyonrefresh.Text = "Yenile";
            this.btncanceladisyonrefresh.UseVisualStyleBackColor = true;
            this.btncanceladisyonrefresh.Click += new System.EventHandler(this.btncanceleadisyonrefresh_Click);
            // 
            // tabpageprocessesigorta
            // 
            this.tabpageprocessesigorta.Controls.Add(this.label64);
            this.tabpageprocessesigorta.Controls.Add(this.cmbprocessesigortas);
            this.tabpageprocessesigorta.Controls.Add(this.label62);
            this.tabpageprocessesigorta.Controls.Add(this.cmbprocessesigortacertificates);
            this.tabpageprocessesigorta.Controls.Add(this.label63);
            this.tabpageprocessesigorta.Controls.Add(this.txtprocessesigortapin);
            this.tabpageprocessesigorta.Controls.Add(this.pictureBoxsigorta);
            this.tabpageprocessesigorta.Controls.Add(this.btnconfirmprocessesigorta);
            this.tabpageprocessesigorta.Controls.Add(this.btnprocessesigortarefresh);
            this.tabpageprocessesigorta.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocessesigorta.Name = "tabpageprocessesigorta";
            this.tabpageprocessesigorta.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocessesigorta.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocessesigorta.TabIndex = 17;
            this.tabpageprocessesigorta.Text = "Sigorta Açılış";
            this.tabpageprocessesigorta.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(20, 23);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(35, 13);
            this.label64.TabIndex = 0;
            this.label64.Text = "Firma";
            // 
            // cmbprocessesigortas
            // 
            this.cmbprocessesigortas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessesigortas.FormattingEnabled = true;
            this.cmbprocessesigortas.Location = new System.Drawing.Point(140, 20);
            this.cmbprocessesigortas.Name = "cmbprocessesigortas";
            this.cmbprocessesigortas.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessesigortas.TabIndex = 1;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(20, 58);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(63, 13);
            this.label62.TabIndex = 2;
            this.label62.Text = "Sertifika";
            // 
            // cmbprocessesigortacertificates
            // 
            this.cmbprocessesigortacertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessesigortacertificates.FormattingEnabled = true;
            this.cmbprocessesigortacertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbprocessesigortacertificates.Name = "cmbprocessesigortacertificates";
            this.cmbprocessesigortacertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessesigortacertificates.TabIndex = 3;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(20, 93);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(21, 13);
            this.label63.TabIndex = 4;
            this.label63.Text = "PIN";
            // 
            // txtprocessesigortapin
            // 
            this.txtprocessesigortapin.Location = new System.Drawing.Point(140, 90);
            this.txtprocessesigortapin.Name = "txtprocessesigortapin";
            this.txtprocessesigortapin.PasswordChar = '*';
            this.txtprocessesigortapin.Size = new System.Drawing.Size(150, 20);
            this.txtprocessesigortapin.TabIndex = 5;
            // 
            // pictureBoxsigorta
            // 
            this.pictureBoxsigorta.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxsigorta.Name = "pictureBoxsigorta";
            this.pictureBoxsigorta.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxsigorta.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxsigorta.TabIndex = 6;
            this.pictureBoxsigorta.TabStop = false;
            // 
            // btnconfirmprocessesigorta
            // 
            this.btnconfirmprocessesigorta.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmprocessesigorta.Name = "btnconfirmprocessesigorta";
            this.btnconfirmprocessesigorta.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocessesigorta.TabIndex = 7;
            this.btnconfirmprocessesigorta.Text = "Onayla";
            this.btnconfirmprocessesigorta.UseVisualStyleBackColor = true;
            this.btnconfirmprocessesigorta.Click += new System.EventHandler(this.btnconfirmprocessesigorta_Click);
            // 
            // btnprocessesigortarefresh
            // 
            this.btnprocessesigortarefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocessesigortarefresh.Name = "btnprocessesigortarefresh";
            this.btnprocessesigortarefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocessesigortarefresh.TabIndex = 8;
            this.btnprocessesigortarefresh.Text = "Yenile";
            this.btnprocessesigortarefresh.UseVisualStyleBackColor = true;
            this.btnprocessesigortarefresh.Click += new System.EventHandler(this.btnprocessrefresh_Click);
            // 
            // tabpagecancelesigorta
            // 
            this.tabpagecancelesigorta.Controls.Add(this.label67);
            this.tabpagecancelesigorta.Controls.Add(this.cmbcancelsigortas);
            this.tabpagecancelesigorta.Controls.Add(this.label65);
            this.tabpagecancelesigorta.Controls.Add(this.cmbcancelsigortacertificates);
            this.tabpagecancelesigorta.Controls.Add(this.label66);
            this.tabpagecancelesigorta.Controls.Add(this.txtcancelesigortapin);
            this.tabpagecancelesigorta.Controls.Add(this.pictureBoxsigorta2);
            this.tabpagecancelesigorta.Controls.Add(this.btnconfirmcancelsigorta);
            this.tabpagecancelesigorta.Controls.Add(this.btncancelsigortarefresh);
            this.tabpagecancelesigorta.Location = new System.Drawing.Point(4, 58);
            this.tabpagecancelesigorta.Name = "tabpagecancelesigorta";
            this.tabpagecancelesigorta.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecancelesigorta.Size = new System.Drawing.Size(812, 498);
            this.tabpagecancelesigorta.TabIndex = 18;
            this.tabpagecancelesigorta.Text = "Sigorta Kapanış";
            this.tabpagecancelesigorta.UseVisualStyleBackColor = true;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(20, 23);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(35, 13);
            this.label67.TabIndex = 0;
            this.label67.Text = "Firma";
            // 
            // cmbcancelsigortas
            // 
            this.cmbcancelsigortas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelsigortas.FormattingEnabled = true;
            this.cmbcancelsigortas.Location = new System.Drawing.Point(140, 20);
            this.cmbcancelsigortas.Name = "cmbcancelsigortas";
            this.cmbcancelsigortas.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelsigortas.TabIndex = 1;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(20, 58);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(63, 13);
            this.label65.TabIndex = 2;
            this.label65.Text = "Sertifika";
            // 
            // cmbcancelsigortacertificates
            // 
            this.cmbcancelsigortacertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelsigortacertificates.FormattingEnabled = true;
            this.cmbcancelsigortacertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcancelsigortacertificates.Name = "cmbcancelsigortacertificates";
            this.cmbcancelsigortacertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelsigortacertificates.TabIndex = 3;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(20, 93);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(21, 13);
            this.label66.TabIndex = 4;
            this.label66.Text = "PIN";
            // 
            // txtcancelesigortapin
            // 
            this.txtcancelesigortapin.Location = new System.Drawing.Point(140, 90);
            this.txtcancelesigortapin.Name = "txtcancelesigortapin";
            this.txtcancelesigortapin.PasswordChar = '*';
            this.txtcancelesigortapin.Size = new System.Drawing.Size(150, 20);
            this.txtcancelesigortapin.TabIndex = 5;
            // 
            // pictureBoxsigorta2
            // 
            this.pictureBoxsigorta2.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxsigorta2.Name = "pictureBoxsigorta2";
            this.pictureBoxsigorta2.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxsigorta2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxsigorta2.TabIndex = 6;
            this.pictureBoxsigorta2.TabStop = false;
            // 
            // btnconfirmcancelsigorta
            // 
            this.btnconfirmcancelsigorta.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmcancelsigorta.Name = "btnconfirmcancelsigorta";
            this.btnconfirmcancelsigorta.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcancelsigorta.TabIndex = 7;
            this.btnconfirmcancelsigorta.Text = "Onayla";
            this.btnconfirmcancelsigorta.UseVisualStyleBackColor = true;
            this.btnconfirmcancelsigorta.Click += new System.EventHandler(this.btnconfirmcancelesigorta_Click);
            // 
            // btncancelsigortarefresh
            // 
            this.btncancelsigortarefresh.Location = new System.Drawing.Point(600, 18);
            this.btncancelsigortarefresh.Name = "btncancelsigortarefresh";
            this.btncancelsigortarefresh.Size = new System.Drawing.Size(100, 25);
            this.btncancelsigortarefresh.TabIndex = 8;
            this.btncancelsigortarefresh.Text = "Yenile";
            this.btncancelsigortarefresh.UseVisualStyleBackColor = true;
            this.btncancelsigortarefresh.Click += new System.EventHandler(this.btncancelesigortarefresh_Click);
            // 
            // tabpageprocessarchive
            // 
            this.tabpageprocessarchive.Controls.Add(this.label7);
            this.tabpageprocessarchive.Controls.Add(this.cmbprocessarchives);
            this.tabpageprocessarchive.Controls.Add(this.btnprocessarchiverefresh);
            this.tabpageprocessarchive.Controls.Add(this.btnselectpdf);
            this.tabpageprocessarchive.Controls.Add(this.txtpdfpath);
            this.tabpageprocessarchive.Controls.Add(this.btnconfirmprocessarchive);
            this.tabpageprocessarchive.Location = new System.Drawing.Point(4, 58);
            this.tabpageprocessarchive.Name = "tabpageprocessarchive";
            this.tabpageprocessarchive.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageprocessarchive.Size = new System.Drawing.Size(812, 498);
            this.tabpageprocessarchive.TabIndex = 19;
            this.tabpageprocessarchive.Text = "e-Defter Açılış";
            this.tabpageprocessarchive.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Firma";
            // 
            // cmbprocessarchives
            // 
            this.cmbprocessarchives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocessarchives.FormattingEnabled = true;
            this.cmbprocessarchives.Location = new System.Drawing.Point(140, 20);
            this.cmbprocessarchives.Name = "cmbprocessarchives";
            this.cmbprocessarchives.Size = new System.Drawing.Size(450, 21);
            this.cmbprocessarchives.TabIndex = 1;
            // 
            // btnprocessarchiverefresh
            // 
            this.btnprocessarchiverefresh.Location = new System.Drawing.Point(600, 18);
            this.btnprocessarchiverefresh.Name = "btnprocessarchiverefresh";
            this.btnprocessarchiverefresh.Size = new System.Drawing.Size(100, 25);
            this.btnprocessarchiverefresh.TabIndex = 2;
            this.btnprocessarchiverefresh.Text = "Yenile";
            this.btnprocessarchiverefresh.UseVisualStyleBackColor = true;
            this.btnprocessarchiverefresh.Click += new System.EventHandler(this.btnprocessarchiverefresh_Click);
            // 
            // btnselectpdf
            // 
            this.btnselectpdf.Location = new System.Drawing.Point(20, 53);
            this.btnselectpdf.Name = "btnselectpdf";
            this.btnselectpdf.Size = new System.Drawing.Size(110, 24);
            this.btnselectpdf.TabIndex = 3;
            this.btnselectpdf.Text = "PDF seç...";
            this.btnselectpdf.UseVisualStyleBackColor = true;
            this.btnselectpdf.Click += new System.EventHandler(this.btnselectpdf_Click);
            // 
            // txtpdfpath
            // 
            this.txtpdfpath.Location = new System.Drawing.Point(140, 55);
            this.txtpdfpath.Name = "txtpdfpath";
            this.txtpdfpath.ReadOnly = true;
            this.txtpdfpath.Size = new System.Drawing.Size(450, 20);
            this.txtpdfpath.TabIndex = 4;
            // 
            // btnconfirmprocessarchive
            // 
            this.btnconfirmprocessarchive.Location = new System.Drawing.Point(140, 90);
            this.btnconfirmprocessarchive.Name = "btnconfirmprocessarchive";
            this.btnconfirmprocessarchive.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmprocessarchive.TabIndex = 5;
            this.btnconfirmprocessarchive.Text = "Onayla";
            this.btnconfirmprocessarchive.UseVisualStyleBackColor = true;
            this.btnconfirmprocessarchive.Click += new System.EventHandler(this.btnconfirmprocessarchive_Click);
            // 
            // tabpagecancelarchive
            // 
            this.tabpagecancelarchive.Controls.Add(this.label10);
            this.tabpagecancelarchive.Controls.Add(this.cmbcancelarchives);
            this.tabpagecancelarchive.Controls.Add(this.label8);
            this.tabpagecancelarchive.Controls.Add(this.cmbcancelarchivecertificates);
            this.tabpagecancelarchive.Controls.Add(this.label9);
            this.tabpagecancelarchive.Controls.Add(this.txtcancelarchivepin);
            this.tabpagecancelarchive.Controls.Add(this.btnconfirmcancelarchive);
            this.tabpagecancelarchive.Controls.Add(this.btncancelarchiverefresh);
            this.tabpagecancelarchive.Location = new System.Drawing.Point(4, 58);
            this.tabpagecancelarchive.Name = "tabpagecancelarchive";
            this.tabpagecancelarchive.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagecancelarchive.Size = new System.Drawing.Size(812, 498);
            this.tabpagecancelarchive.TabIndex = 20;
            this.tabpagecancelarchive.Text = "e-Defter Kapanış";
            this.tabpagecancelarchive.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Firma";
            // 
            // cmbcancelarchives
            // 
            this.cmbcancelarchives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelarchives.FormattingEnabled = true;
            this.cmbcancelarchives.Location = new System.Drawing.Point(140, 20);
            this.cmbcancelarchives.Name = "cmbcancelarchives";
            this.cmbcancelarchives.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelarchives.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Sertifika";
            // 
            // cmbcancelarchivecertificates
            // 
            this.cmbcancelarchivecertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcancelarchivecertificates.FormattingEnabled = true;
            this.cmbcancelarchivecertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcancelarchivecertificates.Name = "cmbcancelarchivecertificates";
            this.cmbcancelarchivecertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcancelarchivecertificates.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 93);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "PIN";
            // 
            // txtcancelarchivepin
            // 
            this.txtcancelarchivepin.Location = new System.Drawing.Point(140, 90);
            this.txtcancelarchivepin.Name = "txtcancelarchivepin";
            this.txtcancelarchivepin.PasswordChar = '*';
            this.txtcancelarchivepin.Size = new System.Drawing.Size(150, 20);
            this.txtcancelarchivepin.TabIndex = 5;
            // 
            // btnconfirmcancelarchive
            // 
            this.btnconfirmcancelarchive.Location = new System.Drawing.Point(140, 125);
            this.btnconfirmcancelarchive.Name = "btnconfirmcancelarchive";
            this.btnconfirmcancelarchive.Size = new System.Drawing.Size(100, 28);
            this.btnconfirmcancelarchive.TabIndex = 6;
            this.btnconfirmcancelarchive.Text = "Onayla";
            this.btnconfirmcancelarchive.UseVisualStyleBackColor = true;
            this.btnconfirmcancelarchive.Click += new System.EventHandler(this.btnconfirmcancelarchive_Click);
            // 
            // btncancelarchiverefresh
            // 
            this.btncancelarchiverefresh.Location = new System.Drawing.Point(600, 18);
            this.btncancelarchiverefresh.Name = "btncancelarchiverefresh";
            this.btncancelarchiverefresh.Size = new System.Drawing.Size(100, 25);
            this.btncancelarchiverefresh.TabIndex = 7;
            this.btncancelarchiverefresh.Text = "Yenile";
            this.btncancelarchiverefresh.UseVisualStyleBackColor = true;
            this.btncancelarchiverefresh.Click += new System.EventHandler(this.btncancelarchiverefresh_Click);
            // 
            // tabcontracts
            // 
            this.tabcontracts.Controls.Add(this.label37);
            this.tabcontracts.Controls.Add(this.cmbprocesscontracts);
            this.tabcontracts.Controls.Add(this.btncontractrefresh);
            this.tabcontracts.Controls.Add(this.label36);
            this.tabcontracts.Controls.Add(this.cmbcontractcertificates);
            this.tabcontracts.Controls.Add(this.label35);
            this.tabcontracts.Controls.Add(this.txtcontractpin);
            this.tabcontracts.Controls.Add(this.pictureBoxContractPin);
            this.tabcontracts.Controls.Add(this.btnsign);
            this.tabcontracts.Controls.Add(this.btndownload);
            this.tabcontracts.Controls.Add(this.btnpdfsign);
            this.tabcontracts.Controls.Add(this.btntestsign);
            this.tabcontracts.Controls.Add(this.chAlternatif);
            this.tabcontracts.Controls.Add(this.label68);
            this.tabcontracts.Controls.Add(this.linkwebsigningtool);
            this.tabcontracts.Controls.Add(this.label69);
            this.tabcontracts.Controls.Add(this.dgviewContracts);
            this.tabcontracts.Location = new System.Drawing.Point(4, 58);
            this.tabcontracts.Name = "tabcontracts";
            this.tabcontracts.Padding = new System.Windows.Forms.Padding(3);
            this.tabcontracts.Size = new System.Drawing.Size(812, 498);
            this.tabcontracts.TabIndex = 21;
            this.tabcontracts.Text = "Sözleşmeler";
            this.tabcontracts.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 23);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(49, 13);
            this.label37.TabIndex = 0;
            this.label37.Text = "Müşteri";
            // 
            // cmbprocesscontracts
            // 
            this.cmbprocesscontracts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbprocesscontracts.FormattingEnabled = true;
            this.cmbprocesscontracts.Location = new System.Drawing.Point(140, 20);
            this.cmbprocesscontracts.Name = "cmbprocesscontracts";
            this.cmbprocesscontracts.Size = new System.Drawing.Size(450, 21);
            this.cmbprocesscontracts.TabIndex = 1;
            this.cmbprocesscontracts.SelectedIndexChanged += new System.EventHandler(this.cmbprocesscontracts_SelectedIndexChanged);
            // 
            // btncontractrefresh
            // 
            this.btncontractrefresh.Location = new System.Drawing.Point(600, 18);
            this.btncontractrefresh.Name = "btncontractrefresh";
            this.btncontractrefresh.Size = new System.Drawing.Size(100, 25);
            this.btncontractrefresh.TabIndex = 2;
            this.btncontractrefresh.Text = "Yenile";
            this.btncontractrefresh.UseVisualStyleBackColor = true;
            this.btncontractrefresh.Click += new System.EventHandler(this.btncontractrefresh_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(20, 58);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(63, 13);
            this.label36.TabIndex = 3;
            this.label36.Text = "Sertifika";
            // 
            // cmbcontractcertificates
            // 
            this.cmbcontractcertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcontractcertificates.FormattingEnabled = true;
            this.cmbcontractcertificates.Location = new System.Drawing.Point(140, 55);
            this.cmbcontractcertificates.Name = "cmbcontractcertificates";
            this.cmbcontractcertificates.Size = new System.Drawing.Size(450, 21);
            this.cmbcontractcertificates.TabIndex = 4;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(20, 93);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(21, 13);
            this.label35.TabIndex = 5;
            this.label35.Text = "PIN";
            // 
            // txtcontractpin
            // 
            this.txtcontractpin.Location = new System.Drawing.Point(140, 90);
            this.txtcontractpin.Name = "txtcontractpin";
            this.txtcontractpin.PasswordChar = '*';
            this.txtcontractpin.Size = new System.Drawing.Size(150, 20);
            this.txtcontractpin.TabIndex = 6;
            // 
            // pictureBoxContractPin
            // 
            this.pictureBoxContractPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxContractPin.ImageLocation = "passhide.png";
            this.pictureBoxContractPin.Location = new System.Drawing.Point(296, 88);
            this.pictureBoxContractPin.Name = "pictureBoxContractPin";
            this.pictureBoxContractPin.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxContractPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxContractPin.TabIndex = 7;
            this.pictureBoxContractPin.TabStop = false;
            this.pictureBoxContractPin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxContractPin_MouseDown);
            this.pictureBoxContractPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxContractPin_MouseUp);
            // 
            // btnsign
            // 
            this.btnsign.Location = new System.Drawing.Point(140, 125);
            this.btnsign.Name = "btnsign";
            this.btnsign.Size = new System.Drawing.Size(150, 28);
            this.btnsign.TabIndex = 8;
            this.btnsign.Text = "Sözleşmeleri imzala";
            this.btnsign.UseVisualStyleBackColor = true;
            this.btnsign.Click += new System.EventHandler(this.btnsign_Click);
            // 
            // btndownload
            // 
            this.btndownload.Location = new System.Drawing.Point(300, 125);
            this.btndownload.Name = "btndownload";
            this.btndownload.Size = new System.Drawing.Size(150, 28);
            this.btndownload.TabIndex = 9;
            this.btndownload.Text = "Sözleşmeleri indir";
            this.btndownload.UseVisualStyleBackColor = true;
            this.btndownload.Click += new System.EventHandler(this.btndownload_Click);
            // 
            // btnpdfsign
            // 
            this.btnpdfsign.Location = new System.Drawing.Point(460, 125);
            this.btnpdfsign.Name = "btnpdfsign";
            this.btnpdfsign.Size = new System.Drawing.Size(130, 28);
            this.btnpdfsign.TabIndex = 10;
            this.btnpdfsign.Text = "PDF olarak imzala";
            this.btnpdfsign.UseVisualStyleBackColor = true;
            this.btnpdfsign.Click += new System.EventHandler(this.btnpdfsign_Click);
            // 
            // btntestsign
            // 
            this.btntestsign.Location = new System.Drawing.Point(600, 125);
            this.btntestsign.Name = "btntestsign";
            this.btntestsign.Size = new System.Drawing.Size(100, 28);
            this.btntestsign.TabIndex = 11;
            this.btntestsign.Text = "Test imza";
            this.btntestsign.UseVisualStyleBackColor = true;
            this.btntestsign.Visible = false;
            this.btntestsign.Click += new System.EventHandler(this.btntestsign_Click);
            // 
            // chAlternatif
            // 
            this.chAlternatif.AutoSize = true;
            this.chAlternatif.Location = new System.Drawing.Point(140, 162);
            this.chAlternatif.Name = "chAlternatif";
            this.chAlternatif.Size = new System.Drawing.Size(110, 17);
            this.chAlternatif.TabIndex = 12;
            this.chAlternatif.Text = "Alternatif imza";
            this.chAlternatif.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(300, 163);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(133, 13);
            this.label68.TabIndex = 13;
            this.label68.Text = "Web imzalama aracı:";
            // 
            // linkwebsigningtool
            // 
            this.linkwebsigningtool.AutoSize = true;
            this.linkwebsigningtool.Location = new System.Drawing.Point(440, 163);
            this.linkwebsigningtool.Name = "linkwebsigningtool";
            this.linkwebsigningtool.Size = new System.Drawing.Size(120, 13);
            this.linkwebsigningtool.TabIndex = 14;
            this.linkwebsigningtool.TabStop = true;
            this.linkwebsigningtool.Text = "webimzalama.zip indir";
            this.linkwebsigningtool.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkwebsigningtool_LinkClicked);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(20, 198);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(84, 13);
            this.label69.TabIndex = 15;
            this.label69.Text = "Sözleşmeler:";
            // 
            // dgviewContracts
            // 
            this.dgviewContracts.AllowUserToAddRows = false;
            this.dgviewContracts.AllowUserToDeleteRows = false;
            this.dgviewContracts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgviewContracts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgviewContracts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.customercontractid,
            this.customer_taxnumber,
            this.filename,
            this.statusdesc});
            this.dgviewContracts.Location = new System.Drawing.Point(20, 217);
            this.dgviewContracts.Name = "dgviewContracts";
            this.dgviewContracts.Size = new System.Drawing.Size(770, 261);
            this.dgviewContracts.TabIndex = 16;
            // 
            // customercontractid
            // 
            this.customercontractid.DataPropertyName = "customercontractid";
            this.customercontractid.HeaderText = "Sözleşme no";
            this.customercontractid.Name = "customercontractid";
            // 
            // customer_taxnumber
            // 
            this.customer_taxnumber.DataPropertyName = "customer_taxnumber";
            this.customer_taxnumber.HeaderText = "Vergi no";
            this.customer_taxnumber.Name = "customer_taxnumber";
            // 
            // filename
            // 
            this.filename.DataPropertyName = "filename";
            this.filename.HeaderText = "Dosya adı";
            this.filename.Name = "filename";
            // 
            // statusdesc
            // 
            this.statusdesc.DataPropertyName = "statusdesc";
            this.statusdesc.HeaderText = "Durum";
            this.statusdesc.Name = "statusdesc";
            // 
            // taborders
            // 
            this.taborders.Controls.Add(this.btnupdateorder);
            this.taborders.Controls.Add(this.dgviewOrderProducts);
            this.taborders.Location = new System.Drawing.Point(4, 58);
            this.taborders.Name = "taborders";
            this.taborders.Padding = new System.Windows.Forms.Padding(3);
            this.taborders.Size = new System.Drawing.Size(812, 498);
            this.taborders.TabIndex = 22;
            this.taborders.Text = "Siparişler";
            this.taborders.UseVisualStyleBackColor = true;
            // 
            // btnupdateorder
            // 
            this.btnupdateorder.Location = new System.Drawing.Point(20, 15);
            this.btnupdateorder.Name = "btnupdateorder";
            this.btnupdateorder.Size = new System.Drawing.Size(150, 28);
            this.btnupdateorder.TabIndex = 0;
            this.btnupdateorder.Text = "Siparişi güncelle";
            this.btnupdateorder.UseVisualStyleBackColor = true;
            this.btnupdateorder.Click += new System.EventHandler(this.btnupdateorder_Click);
            // 
            // dgviewOrderProducts
            // 
            this.dgviewOrderProducts.AllowUserToAddRows = false;
            this.dgviewOrderProducts.AllowUserToDeleteRows = false;
            this.dgviewOrderProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgviewOrderProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgviewOrderProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.order_id,
            this.order_datetime,
            this.confirm_datetime,
            this.seq,
            this.product_name,
            this.counts,
            this.activation_datetime,
            this.updatable,
            this.updated});
            this.dgviewOrderProducts.Location = new System.Drawing.Point(20, 55);
            this.dgviewOrderProducts.Name = "dgviewOrderProducts";
            this.dgviewOrderProducts.Size = new System.Drawing.Size(770, 423);
            this.dgviewOrderProducts.TabIndex = 1;
            this.dgviewOrderProducts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgviewOrderProducts_CellContentDoubleClick);
            this.dgviewOrderProducts.Click += new System.EventHandler(this.dgviewOrderProducts_Click);
            // 
            // order_id
            // 
            this.order_id.DataPropertyName = "order_id";
            this.order_id.HeaderText = "Sipariş no";
            this.order_id.Name = "order_id";
            // 
            // order_datetime
            // 
            this.order_datetime.DataPropertyName = "order_datetime";
            this.order_datetime.HeaderText = "Sipariş tarihi";
            this.order_datetime.Name = "order_datetime";
            // 
            // confirm_datetime
            // 
            this.confirm_datetime.DataPropertyName = "confirm_datetime";
            this.confirm_datetime.HeaderText = "Onay tarihi";
            this.confirm_datetime.Name = "confirm_datetime";
            // 
            // seq
            // 
            this.seq.DataPropertyName = "seq";
            this.seq.HeaderText = "Sıra";
            this.seq.Name = "seq";
            // 
            // product_name
            // 
            this.product_name.DataPropertyName = "product_name";
            this.product_name.HeaderText = "Ürün";
            this.product_name.Name = "product_name";
            // 
            // counts
            // 
            this.counts.DataPropertyName = "counts";
            this.counts.HeaderText = "Adet";
            this.counts.Name = "counts";
            // 
            // activation_datetime
            // 
            this.activation_datetime.DataPropertyName = "activation_datetime";
            this.activation_datetime.HeaderText = "Aktivasyon tarihi";
            this.activation_datetime.Name = "activation_datetime";
            // 
            // updatable
            // 
            this.updatable.DataPropertyName = "updatable";
            this.updatable.HeaderText = "Güncellenebilir";
            this.updatable.Name = "updatable";
            // 
            // updated
            // 
            this.updated.DataPropertyName = "updated";
            this.updated.HeaderText = "Güncellendi";
            this.updated.Name = "updated";
            // 
            // tabpagegibaccounts
            // 
            this.tabpagegibaccounts.Controls.Add(this.label5);
            this.tabpagegibaccounts.Controls.Add(this.txtvkn);
            this.tabpagegibaccounts.Controls.Add(this.btnaliasgetir);
            this.tabpagegibaccounts.Controls.Add(this.textLog);
            this.tabpagegibaccounts.Location = new System.Drawing.Point(4, 58);
            this.tabpagegibaccounts.Name = "tabpagegibaccounts";
            this.tabpagegibaccounts.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagegibaccounts.Size = new System.Drawing.Size(812, 498);
            this.tabpagegibaccounts.TabIndex = 23;
            this.tabpagegibaccounts.Text = "GİB Sorgu";
            this.tabpagegibaccounts.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "VKN/TCKN";
            // 
            // txtvkn
            // 
            this.txtvkn.Location = new System.Drawing.Point(140, 20);
            this.txtvkn.Name = "txtvkn";
            this.txtvkn.Size = new System.Drawing.Size(150, 20);
            this.txtvkn.TabIndex = 1;
            this.txtvkn.MaxLength = 11;
            // 
            // btnaliasgetir
            // 
            this.btnaliasgetir.Location = new System.Drawing.Point(300, 18);
            this.btnaliasgetir.Name = "btnaliasgetir";
            this.btnaliasgetir.Size = new System.Drawing.Size(130, 25);
            this.btnaliasgetir.TabIndex = 2;
            this.btnaliasgetir.Text = "GİB'den sorgula";
            this.btnaliasgetir.UseVisualStyleBackColor = true;
            this.btnaliasgetir.Click += new System.EventHandler(this.btnaliasgetir_Click);
            // 
            // textLog
            // 
            this.textLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textLog.Location = new System.Drawing.Point(20, 60);
            this.textLog.Multiline = true;
            this.textLog.Name = "textLog";
            this.textLog.ReadOnly = true;
            this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textLog.Size = new System.Drawing.Size(770, 418);
            this.textLog.TabIndex = 3;
            // 
            // tabpagelog
            // 
            this.tabpagelog.Controls.Add(this.txtlog);
            this.tabpagelog.Location = new System.Drawing.Point(4, 58);
            this.tabpagelog.Name = "tabpagelog";
            this.tabpagelog.Padding = new System.Windows.Forms.Padding(3);
            this.tabpagelog.Size = new System.Drawing.Size(812, 498);
            this.tabpagelog.TabIndex = 24;
            this.tabpagelog.Text = "Log";
            this.tabpagelog.UseVisualStyleBackColor = true;
            // 
            // txtlog
            // 
            this.txtlog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtlog.Location = new System.Drawing.Point(3, 3);
            this.txtlog.Multiline = true;
            this.txtlog.Name = "txtlog";
            this.txtlog.ReadOnly = true;
            this.txtlog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtlog.Size = new System.Drawing.Size(806, 492);
            this.txtlog.TabIndex = 0;
            this.txtlog.WordWrap = false;
            // 
            // tabpageexit
            // 
            this.tabpageexit.Controls.Add(this.lbllogout);
            this.tabpageexit.Location = new System.Drawing.Point(4, 58);
            this.tabpageexit.Name = "tabpageexit";
            this.tabpageexit.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageexit.Size = new System.Drawing.Size(812, 498);
            this.tabpageexit.TabIndex = 25;
            this.tabpageexit.Text = "Çıkış";
            this.tabpageexit.UseVisualStyleBackColor = true;
            // 
            // lbllogout
            // 
            this.lbllogout.AutoSize = true;
            this.lbllogout.Location = new System.Drawing.Point(20, 23);
            this.lbllogout.Name = "lbllogout";
            this.lbllogout.Size = new System.Drawing.Size(1, 13);
            this.lbllogout.TabIndex = 0;
            this.lbllogout.Text = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.tabcontrol);
            this.MinimumSize = new System.Drawing.Size(836, 599);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "e-Belge Hesap İşlemleri";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabcontrol.ResumeLayout(false);
            this.tabpagegiris.ResumeLayout(false);
            this.tabpagegiris.PerformLayout();
            this.tabpageprocesseinvoice.ResumeLayout(false);
            this.tabpageprocesseinvoice.PerformLayout();
            this.tabpagecanceleinvoice.ResumeLayout(false);
            this.tabpagecanceleinvoice.PerformLayout();
            this.tabpageprocessearchive.ResumeLayout(false);
            this.tabpageprocessearchive.PerformLayout();
            this.tabpagecancelearchive.ResumeLayout(false);
            this.tabpagecancelearchive.PerformLayout();
            this.tabpageprocessedespatch.ResumeLayout(false);
            this.tabpageprocessedespatch.PerformLayout();
            this.tabpagecanceledespatch.ResumeLayout(false);
            this.tabpagecanceledespatch.PerformLayout();
            this.tabpageprocessesevoucher.ResumeLayout(false);
            this.tabpageprocessesevoucher.PerformLayout();
            this.tabpagecancelesevoucher.ResumeLayout(false);
            this.tabpagecancelesevoucher.PerformLayout();
            this.tabpageprocessepreceipt.ResumeLayout(false);
            this.tabpageprocessepreceipt.PerformLayout();
            this.tabpagecancelepreceipt.ResumeLayout(false);
            this.tabpagecancelepreceipt.PerformLayout();
            this.tabpageprocesseticket.ResumeLayout(false);
            this.tabpageprocesseticket.PerformLayout();
            this.tabpagecanceleticket.ResumeLayout(false);
            this.tabpagecanceleticket.PerformLayout();
            this.tabpageprocessedoviz.ResumeLayout(false);
            this.tabpageprocessedoviz.PerformLayout();
            this.tabpagecanceledoviz.ResumeLayout(false);
            this.tabpagecanceledoviz.PerformLayout();
            this.tabpageprocesseadisyon.ResumeLayout(false);
            this.tabpageprocesseadisyon.PerformLayout();
            this.tabpagecanceleadisyon.ResumeLayout(false);
            this.tabpagecanceleadisyon.PerformLayout();
            this.tabpageprocessesigorta.ResumeLayout(false);
            this.tabpageprocessesigorta.PerformLayout();
            this.tabpagecancelesigorta.ResumeLayout(false);
            this.tabpagecancelesigorta.PerformLayout();
            this.tabpageprocessarchive.ResumeLayout(false);
            this.tabpageprocessarchive.PerformLayout();
            this.tabpagecancelarchive.ResumeLayout(false);
            this.tabpagecancelarchive.PerformLayout();
            this.tabcontracts.ResumeLayout(false);
            this.tabcontracts.PerformLayout();
            this.taborders.ResumeLayout(false);
            this.tabpagegibaccounts.ResumeLayout(false);
            this.tabpagegibaccounts.PerformLayout();
            this.tabpagelog.ResumeLayout(false);
            this.tabpagelog.PerformLayout();
            this.tabpageexit.ResumeLayout(false);
            this.tabpageexit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEInvoiceProcessPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEInvoiceCancelPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEArchiveProcessPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEArchiveCancelPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEDespatchProcessPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEDespatchCancelPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxESEVoucherProcessPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxESEVoucherCancelPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEPReceiptProcessPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEPReceiptCancelPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdoviz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdoviz2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxadisyon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxadisyon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxsigorta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxsigorta2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContractPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgviewContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgviewOrderProducts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
