namespace BraleTia.Forms
{
    partial class ActivationForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tblMainLayout;
        private System.Windows.Forms.TableLayoutPanel tblSect1;
        private System.Windows.Forms.Label lbTitleLicense;
        private System.Windows.Forms.Button btnCopyFingerprint;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblRemaining;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblFlag;
        private System.Windows.Forms.TableLayoutPanel tblSect2;
        private System.Windows.Forms.Label lblTitleFingerprint;
        private System.Windows.Forms.Label lblFingerprint;
        private System.Windows.Forms.Button btnFingerprintExport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tblSect3;
        private System.Windows.Forms.Label lblTitleActivation;
        private System.Windows.Forms.Label lblRequestTrial;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TableLayoutPanel tblSect4;
        private System.Windows.Forms.Label lblTitleMessages;
        private System.Windows.Forms.Label lblStatusMessage;
        private System.Windows.Forms.Label lblFlagMessage;
        private System.Windows.Forms.Label lblTimeMessage;
        private System.Windows.Forms.Label lblTypeMessage;
        private System.Windows.Forms.TextBox txtFingerprint;
        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.Label lblMessages;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblTrialKey;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnRequestTrial;
        private System.Windows.Forms.Panel divider1;
        private System.Windows.Forms.Panel panel5;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tblMainLayout = new TableLayoutPanel();
            tblSect1 = new TableLayoutPanel();
            lblStatusMessage = new Label();
            lblFlagMessage = new Label();
            lblTimeMessage = new Label();
            lbTitleLicense = new Label();
            lblRemaining = new Label();
            lblType = new Label();
            lblFlag = new Label();
            lblStatus = new Label();
            lblTypeMessage = new Label();
            divider1 = new Panel();
            tblSect2 = new TableLayoutPanel();
            lblTitleFingerprint = new Label();
            lblFingerprint = new Label();
            txtFingerprint = new TextBox();
            panel1 = new Panel();
            btnFingerprintExport = new Button();
            btnCopyFingerprint = new Button();
            tblSect3 = new TableLayoutPanel();
            panel5 = new Panel();
            lblTitleActivation = new Label();
            lblLicenseKey = new Label();
            txtLicense = new TextBox();
            lblRequestTrial = new Label();
            lblTrialKey = new Label();
            panel4 = new Panel();
            btnRequestTrial = new Button();
            tblSect4 = new TableLayoutPanel();
            lblTitleMessages = new Label();
            lblMessages = new Label();
            panel3 = new Panel();
            btnClose = new Button();
            textBox1 = new TextBox();
            tblMainLayout.SuspendLayout();
            tblSect1.SuspendLayout();
            tblSect2.SuspendLayout();
            panel1.SuspendLayout();
            tblSect3.SuspendLayout();
            panel4.SuspendLayout();
            tblSect4.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // tblMainLayout
            // 
            tblMainLayout.ColumnCount = 1;
            tblMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMainLayout.Controls.Add(tblSect1, 0, 0);
            tblMainLayout.Controls.Add(tblSect2, 0, 1);
            tblMainLayout.Controls.Add(tblSect3, 0, 2);
            tblMainLayout.Controls.Add(tblSect4, 0, 3);
            tblMainLayout.Controls.Add(panel3, 0, 4);
            tblMainLayout.Dock = DockStyle.Fill;
            tblMainLayout.Location = new Point(0, 0);
            tblMainLayout.Margin = new Padding(4, 2, 4, 2);
            tblMainLayout.Name = "tblMainLayout";
            tblMainLayout.Padding = new Padding(9, 11, 9, 11);
            tblMainLayout.RowCount = 5;
            tblMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 301F));
            tblMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 250F));
            tblMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 350F));
            tblMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 301F));
            tblMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            tblMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            tblMainLayout.Size = new Size(982, 1321);
            tblMainLayout.TabIndex = 2;
            // 
            // tblSect1
            // 
            tblSect1.ColumnCount = 2;
            tblSect1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tblSect1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tblSect1.Controls.Add(lblStatusMessage, 1, 4);
            tblSect1.Controls.Add(lblFlagMessage, 1, 3);
            tblSect1.Controls.Add(lblTimeMessage, 1, 2);
            tblSect1.Controls.Add(lbTitleLicense, 0, 0);
            tblSect1.Controls.Add(lblRemaining, 0, 2);
            tblSect1.Controls.Add(lblType, 0, 1);
            tblSect1.Controls.Add(lblFlag, 0, 3);
            tblSect1.Controls.Add(lblStatus, 0, 4);
            tblSect1.Controls.Add(lblTypeMessage, 1, 1);
            tblSect1.Controls.Add(divider1, 0, 5);
            tblSect1.Dock = DockStyle.Fill;
            tblSect1.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            tblSect1.Location = new Point(13, 13);
            tblSect1.Margin = new Padding(4, 2, 4, 2);
            tblSect1.Name = "tblSect1";
            tblSect1.RowCount = 6;
            tblSect1.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect1.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect1.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect1.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect1.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect1.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect1.Size = new Size(956, 297);
            tblSect1.TabIndex = 0;
            // 
            // lblStatusMessage
            // 
            lblStatusMessage.AutoSize = true;
            lblStatusMessage.Dock = DockStyle.Fill;
            lblStatusMessage.Location = new Point(290, 196);
            lblStatusMessage.Margin = new Padding(4, 0, 4, 0);
            lblStatusMessage.Name = "lblStatusMessage";
            lblStatusMessage.Size = new Size(662, 49);
            lblStatusMessage.TabIndex = 17;
            // 
            // lblFlagMessage
            // 
            lblFlagMessage.AutoSize = true;
            lblFlagMessage.Dock = DockStyle.Fill;
            lblFlagMessage.Location = new Point(290, 147);
            lblFlagMessage.Margin = new Padding(4, 0, 4, 0);
            lblFlagMessage.Name = "lblFlagMessage";
            lblFlagMessage.Size = new Size(662, 49);
            lblFlagMessage.TabIndex = 16;
            // 
            // lblTimeMessage
            // 
            lblTimeMessage.AutoSize = true;
            lblTimeMessage.Dock = DockStyle.Fill;
            lblTimeMessage.Location = new Point(290, 98);
            lblTimeMessage.Margin = new Padding(4, 0, 4, 0);
            lblTimeMessage.Name = "lblTimeMessage";
            lblTimeMessage.Size = new Size(662, 49);
            lblTimeMessage.TabIndex = 15;
            // 
            // lbTitleLicense
            // 
            lbTitleLicense.AutoSize = true;
            tblSect1.SetColumnSpan(lbTitleLicense, 2);
            lbTitleLicense.Dock = DockStyle.Fill;
            lbTitleLicense.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbTitleLicense.Location = new Point(4, 0);
            lbTitleLicense.Margin = new Padding(4, 0, 4, 0);
            lbTitleLicense.Name = "lbTitleLicense";
            lbTitleLicense.Size = new Size(948, 49);
            lbTitleLicense.TabIndex = 0;
            lbTitleLicense.Text = "License Status";
            // 
            // lblRemaining
            // 
            lblRemaining.AutoSize = true;
            lblRemaining.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRemaining.Location = new Point(4, 98);
            lblRemaining.Margin = new Padding(4, 0, 4, 0);
            lblRemaining.Name = "lblRemaining";
            lblRemaining.Size = new Size(182, 32);
            lblRemaining.TabIndex = 7;
            lblRemaining.Text = "Expiration Date";
            // 
            // lblType
            // 
            lblType.AutoSize = true;
            lblType.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblType.Location = new Point(4, 49);
            lblType.Margin = new Padding(4, 0, 4, 0);
            lblType.Name = "lblType";
            lblType.Size = new Size(65, 32);
            lblType.TabIndex = 8;
            lblType.Text = "Type";
            // 
            // lblFlag
            // 
            lblFlag.AutoSize = true;
            lblFlag.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFlag.Location = new Point(4, 147);
            lblFlag.Margin = new Padding(4, 0, 4, 0);
            lblFlag.Name = "lblFlag";
            lblFlag.Size = new Size(59, 32);
            lblFlag.TabIndex = 9;
            lblFlag.Text = "Flag";
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblStatus.Location = new Point(4, 196);
            lblStatus.Margin = new Padding(4, 0, 4, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(81, 32);
            lblStatus.TabIndex = 6;
            lblStatus.Text = "Status";
            // 
            // lblTypeMessage
            // 
            lblTypeMessage.AutoSize = true;
            lblTypeMessage.Dock = DockStyle.Fill;
            lblTypeMessage.Location = new Point(290, 49);
            lblTypeMessage.Margin = new Padding(4, 0, 4, 0);
            lblTypeMessage.Name = "lblTypeMessage";
            lblTypeMessage.Size = new Size(662, 49);
            lblTypeMessage.TabIndex = 14;
            // 
            // divider1
            // 
            divider1.BackColor = Color.Gray;
            tblSect1.SetColumnSpan(divider1, 2);
            divider1.Dock = DockStyle.Top;
            divider1.Location = new Point(4, 264);
            divider1.Margin = new Padding(4, 19, 4, 2);
            divider1.Name = "divider1";
            divider1.Size = new Size(948, 0);
            divider1.TabIndex = 18;
            // 
            // tblSect2
            // 
            tblSect2.ColumnCount = 2;
            tblSect2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tblSect2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tblSect2.Controls.Add(lblTitleFingerprint, 0, 0);
            tblSect2.Controls.Add(lblFingerprint, 0, 1);
            tblSect2.Controls.Add(txtFingerprint, 1, 1);
            tblSect2.Controls.Add(panel1, 1, 3);
            tblSect2.Dock = DockStyle.Fill;
            tblSect2.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            tblSect2.Location = new Point(13, 314);
            tblSect2.Margin = new Padding(4, 2, 4, 2);
            tblSect2.Name = "tblSect2";
            tblSect2.RowCount = 5;
            tblSect2.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect2.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect2.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect2.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect2.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect2.Size = new Size(956, 246);
            tblSect2.TabIndex = 11;
            // 
            // lblTitleFingerprint
            // 
            lblTitleFingerprint.AutoSize = true;
            tblSect2.SetColumnSpan(lblTitleFingerprint, 2);
            lblTitleFingerprint.Dock = DockStyle.Fill;
            lblTitleFingerprint.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitleFingerprint.Location = new Point(4, 0);
            lblTitleFingerprint.Margin = new Padding(4, 0, 4, 0);
            lblTitleFingerprint.Name = "lblTitleFingerprint";
            lblTitleFingerprint.Size = new Size(948, 49);
            lblTitleFingerprint.TabIndex = 0;
            lblTitleFingerprint.Text = "Fingerprint";
            // 
            // lblFingerprint
            // 
            lblFingerprint.AutoSize = true;
            lblFingerprint.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFingerprint.Location = new Point(4, 49);
            lblFingerprint.Margin = new Padding(4, 0, 4, 0);
            lblFingerprint.Name = "lblFingerprint";
            lblFingerprint.Size = new Size(165, 32);
            lblFingerprint.TabIndex = 8;
            lblFingerprint.Text = "Fingerprint ID";
            // 
            // txtFingerprint
            // 
            txtFingerprint.BackColor = SystemColors.Window;
            txtFingerprint.Dock = DockStyle.Fill;
            txtFingerprint.Location = new Point(290, 51);
            txtFingerprint.Margin = new Padding(4, 2, 4, 2);
            txtFingerprint.Multiline = true;
            txtFingerprint.Name = "txtFingerprint";
            txtFingerprint.ReadOnly = true;
            tblSect2.SetRowSpan(txtFingerprint, 2);
            txtFingerprint.Size = new Size(662, 94);
            txtFingerprint.TabIndex = 11;
            txtFingerprint.TabStop = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnFingerprintExport);
            panel1.Controls.Add(btnCopyFingerprint);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(290, 149);
            panel1.Margin = new Padding(4, 2, 4, 2);
            panel1.Name = "panel1";
            tblSect2.SetRowSpan(panel1, 2);
            panel1.Size = new Size(662, 95);
            panel1.TabIndex = 10;
            // 
            // btnFingerprintExport
            // 
            btnFingerprintExport.Location = new Point(0, 9);
            btnFingerprintExport.Margin = new Padding(9, 11, 9, 11);
            btnFingerprintExport.Name = "btnFingerprintExport";
            btnFingerprintExport.Size = new Size(201, 49);
            btnFingerprintExport.TabIndex = 10;
            btnFingerprintExport.Text = "Export";
            btnFingerprintExport.UseVisualStyleBackColor = true;
            btnFingerprintExport.Click += btnFingerprintExport_Click;
            // 
            // btnCopyFingerprint
            // 
            btnCopyFingerprint.Location = new Point(228, 9);
            btnCopyFingerprint.Margin = new Padding(0);
            btnCopyFingerprint.Name = "btnCopyFingerprint";
            btnCopyFingerprint.Size = new Size(201, 49);
            btnCopyFingerprint.TabIndex = 0;
            btnCopyFingerprint.Text = "Copy";
            btnCopyFingerprint.UseVisualStyleBackColor = true;
            btnCopyFingerprint.Click += btnCopyFingerprint_Click;
            // 
            // tblSect3
            // 
            tblSect3.ColumnCount = 2;
            tblSect3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tblSect3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tblSect3.Controls.Add(panel5, 0, 6);
            tblSect3.Controls.Add(lblTitleActivation, 0, 0);
            tblSect3.Controls.Add(lblLicenseKey, 0, 1);
            tblSect3.Controls.Add(txtLicense, 1, 1);
            tblSect3.Controls.Add(lblRequestTrial, 0, 4);
            tblSect3.Controls.Add(lblTrialKey, 1, 4);
            tblSect3.Controls.Add(panel4, 1, 5);
            tblSect3.Dock = DockStyle.Fill;
            tblSect3.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            tblSect3.Location = new Point(13, 564);
            tblSect3.Margin = new Padding(4, 2, 4, 2);
            tblSect3.Name = "tblSect3";
            tblSect3.RowCount = 7;
            tblSect3.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect3.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect3.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect3.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect3.RowStyles.Add(new RowStyle(SizeType.Absolute, 51F));
            tblSect3.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect3.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect3.Size = new Size(956, 346);
            tblSect3.TabIndex = 12;
            // 
            // panel5
            // 
            panel5.BackColor = Color.Gray;
            tblSect3.SetColumnSpan(panel5, 2);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(4, 315);
            panel5.Margin = new Padding(4, 19, 4, 2);
            panel5.Name = "panel5";
            panel5.Size = new Size(948, 0);
            panel5.TabIndex = 19;
            // 
            // lblTitleActivation
            // 
            lblTitleActivation.AutoSize = true;
            tblSect3.SetColumnSpan(lblTitleActivation, 2);
            lblTitleActivation.Dock = DockStyle.Fill;
            lblTitleActivation.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitleActivation.Location = new Point(4, 0);
            lblTitleActivation.Margin = new Padding(4, 0, 4, 0);
            lblTitleActivation.Name = "lblTitleActivation";
            lblTitleActivation.Size = new Size(948, 49);
            lblTitleActivation.TabIndex = 0;
            lblTitleActivation.Text = "Activation";
            // 
            // lblLicenseKey
            // 
            lblLicenseKey.AutoSize = true;
            lblLicenseKey.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLicenseKey.Location = new Point(4, 49);
            lblLicenseKey.Margin = new Padding(4, 0, 4, 0);
            lblLicenseKey.Name = "lblLicenseKey";
            lblLicenseKey.Size = new Size(140, 32);
            lblLicenseKey.TabIndex = 8;
            lblLicenseKey.Text = "License Key";
            // 
            // txtLicense
            // 
            txtLicense.BackColor = SystemColors.Window;
            txtLicense.Dock = DockStyle.Fill;
            txtLicense.Location = new Point(290, 51);
            txtLicense.Margin = new Padding(4, 2, 4, 2);
            txtLicense.Name = "txtLicense";
            txtLicense.ReadOnly = true;
            txtLicense.Size = new Size(662, 39);
            txtLicense.TabIndex = 11;
            txtLicense.TabStop = false;
            // 
            // lblRequestTrial
            // 
            lblRequestTrial.AutoSize = true;
            lblRequestTrial.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRequestTrial.Location = new Point(4, 196);
            lblRequestTrial.Margin = new Padding(4, 0, 4, 0);
            lblRequestTrial.Name = "lblRequestTrial";
            lblRequestTrial.Size = new Size(193, 32);
            lblRequestTrial.TabIndex = 7;
            lblRequestTrial.Text = "Get Free License";
            // 
            // lblTrialKey
            // 
            lblTrialKey.AutoSize = true;
            lblTrialKey.BackColor = SystemColors.Control;
            lblTrialKey.Dock = DockStyle.Fill;
            lblTrialKey.Location = new Point(290, 196);
            lblTrialKey.Margin = new Padding(4, 0, 4, 0);
            lblTrialKey.Name = "lblTrialKey";
            lblTrialKey.Size = new Size(662, 51);
            lblTrialKey.TabIndex = 13;
            lblTrialKey.Text = "Request a Free license below with the auto activator.";
            // 
            // panel4
            // 
            panel4.Controls.Add(btnRequestTrial);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(290, 249);
            panel4.Margin = new Padding(4, 2, 4, 2);
            panel4.Name = "panel4";
            panel4.Size = new Size(662, 45);
            panel4.TabIndex = 14;
            // 
            // btnRequestTrial
            // 
            btnRequestTrial.Location = new Point(0, -2);
            btnRequestTrial.Margin = new Padding(0);
            btnRequestTrial.Name = "btnRequestTrial";
            btnRequestTrial.Size = new Size(429, 49);
            btnRequestTrial.TabIndex = 1;
            btnRequestTrial.Text = "Activate / Restore License";
            btnRequestTrial.UseVisualStyleBackColor = true;
            btnRequestTrial.Click += btnRequestTrial_Click;
            // 
            // tblSect4
            // 
            tblSect4.ColumnCount = 1;
            tblSect4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblSect4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblSect4.Controls.Add(lblTitleMessages, 0, 0);
            tblSect4.Controls.Add(lblMessages, 0, 1);
            tblSect4.Dock = DockStyle.Fill;
            tblSect4.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            tblSect4.Location = new Point(13, 914);
            tblSect4.Margin = new Padding(4, 2, 4, 2);
            tblSect4.Name = "tblSect4";
            tblSect4.RowCount = 2;
            tblSect4.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            tblSect4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblSect4.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            tblSect4.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            tblSect4.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            tblSect4.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            tblSect4.Size = new Size(956, 297);
            tblSect4.TabIndex = 13;
            // 
            // lblTitleMessages
            // 
            lblTitleMessages.AutoSize = true;
            lblTitleMessages.Dock = DockStyle.Fill;
            lblTitleMessages.Font = new Font("Segoe UI", 10.125F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitleMessages.Location = new Point(4, 0);
            lblTitleMessages.Margin = new Padding(4, 0, 4, 0);
            lblTitleMessages.Name = "lblTitleMessages";
            lblTitleMessages.Size = new Size(948, 49);
            lblTitleMessages.TabIndex = 0;
            lblTitleMessages.Text = "Messages";
            // 
            // lblMessages
            // 
            lblMessages.AutoSize = true;
            lblMessages.BorderStyle = BorderStyle.FixedSingle;
            lblMessages.Dock = DockStyle.Fill;
            lblMessages.Location = new Point(4, 49);
            lblMessages.Margin = new Padding(4, 0, 4, 0);
            lblMessages.Name = "lblMessages";
            lblMessages.Size = new Size(948, 248);
            lblMessages.TabIndex = 1;
            lblMessages.Text = "no messages.";
            // 
            // panel3
            // 
            panel3.Controls.Add(btnClose);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(13, 1215);
            panel3.Margin = new Padding(4, 2, 4, 2);
            panel3.Name = "panel3";
            panel3.Size = new Size(956, 93);
            panel3.TabIndex = 14;
            // 
            // btnClose
            // 
            btnClose.Location = new Point(745, 17);
            btnClose.Margin = new Padding(0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(201, 60);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click_1;
            // 
            // textBox1
            // 
            textBox1.Dock = DockStyle.Fill;
            textBox1.Location = new Point(382, 53);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(563, 39);
            textBox1.TabIndex = 11;
            // 
            // ActivationForm
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(982, 1321);
            Controls.Add(tblMainLayout);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4, 2, 4, 2);
            Name = "ActivationForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Activation Form";
            tblMainLayout.ResumeLayout(false);
            tblSect1.ResumeLayout(false);
            tblSect1.PerformLayout();
            tblSect2.ResumeLayout(false);
            tblSect2.PerformLayout();
            panel1.ResumeLayout(false);
            tblSect3.ResumeLayout(false);
            tblSect3.PerformLayout();
            panel4.ResumeLayout(false);
            tblSect4.ResumeLayout(false);
            tblSect4.PerformLayout();
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
