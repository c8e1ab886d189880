namespace BraleTia.Forms
{
    partial class ManufacturingForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblAvailable;
        private System.Windows.Forms.Label lblSequence;
        private System.Windows.Forms.ListBox lstAvailable;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListBox lstSequence;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutSequence;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.CheckBox cbMirrorX;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutOrigin;
        private System.Windows.Forms.Label lblWorldOrigin;
        private System.Windows.Forms.ComboBox cmbWorldOrigin;
        private System.Windows.Forms.Label lblPostProcessor;
        private System.Windows.Forms.CheckBox cbSeparateFiles;
        private System.Windows.Forms.Label lblValidation;
        private System.Windows.Forms.Label lblJobSummary;
        private System.Windows.Forms.DataGridView dgvValidation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessage;
        private System.Windows.Forms.TextBox txtJobSummary;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutButtons;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnGenerate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblAvailable = new System.Windows.Forms.Label();
            lblSequence = new System.Windows.Forms.Label();
            lstAvailable = new System.Windows.Forms.ListBox();
            btnAdd = new System.Windows.Forms.Button();
            lstSequence = new System.Windows.Forms.ListBox();
            flowLayoutSequence = new System.Windows.Forms.FlowLayoutPanel();
            btnUp = new System.Windows.Forms.Button();
            btnDown = new System.Windows.Forms.Button();
            btnRemove = new System.Windows.Forms.Button();
            cbMirrorX = new System.Windows.Forms.CheckBox();
            flowLayoutOrigin = new System.Windows.Forms.FlowLayoutPanel();
            lblWorldOrigin = new System.Windows.Forms.Label();
            cmbWorldOrigin = new System.Windows.Forms.ComboBox();
            lblPostProcessor = new System.Windows.Forms.Label();
            cbSeparateFiles = new System.Windows.Forms.CheckBox();
            lblValidation = new System.Windows.Forms.Label();
            lblJobSummary = new System.Windows.Forms.Label();
            dgvValidation = new System.Windows.Forms.DataGridView();
            colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtJobSummary = new System.Windows.Forms.TextBox();
            lblStatus = new System.Windows.Forms.Label();
            flowLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
            btnClose = new System.Windows.Forms.Button();
            btnGenerate = new System.Windows.Forms.Button();

            tableLayoutPanel1.SuspendLayout();
            flowLayoutSequence.SuspendLayout();
            flowLayoutOrigin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvValidation)).BeginInit();
            flowLayoutButtons.SuspendLayout();
            SuspendLayout();

            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tableLayoutPanel1.Controls.Add(lblAvailable, 0, 0);
            tableLayoutPanel1.Controls.Add(lblSequence, 2, 0);
            tableLayoutPanel1.Controls.Add(lstAvailable, 0, 1);
            tableLayoutPanel1.Controls.Add(btnAdd, 1, 1);
            tableLayoutPanel1.Controls.Add(lstSequence, 2, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutSequence, 3, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutOrigin, 0, 2);
            tableLayoutPanel1.Controls.Add(lblValidation, 0, 3);
            tableLayoutPanel1.Controls.Add(lblJobSummary, 2, 3);
            tableLayoutPanel1.Controls.Add(dgvValidation, 0, 4);
            tableLayoutPanel1.Controls.Add(txtJobSummary, 2, 4);
            tableLayoutPanel1.Controls.Add(lblStatus, 0, 5);
            tableLayoutPanel1.Controls.Add(flowLayoutButtons, 2, 5);
            tableLayoutPanel1.SetColumnSpan(flowLayoutOrigin, 4);
            tableLayoutPanel1.SetColumnSpan(dgvValidation, 2);
            tableLayoutPanel1.SetColumnSpan(txtJobSummary, 2);
            tableLayoutPanel1.SetColumnSpan(lblStatus, 2);
            tableLayoutPanel1.SetColumnSpan(flowLayoutButtons, 2);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(9, 11, 9, 11);
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanel1.Size = new System.Drawing.Size(1084, 661);
            tableLayoutPanel1.TabIndex = 0;
            //
            // lblAvailable
            //
            lblAvailable.AutoSize = true;
            lblAvailable.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblAvailable.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            lblAvailable.Name = "lblAvailable";
            lblAvailable.TabIndex = 0;
            lblAvailable.Text = "Available operations";
            //
            // lblSequence
            //
            lblSequence.AutoSize = true;
            lblSequence.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblSequence.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            lblSequence.Name = "lblSequence";
            lblSequence.TabIndex = 1;
            lblSequence.Text = "Manufacturing sequence";
            //
            // lstAvailable
            //
            lstAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            lstAvailable.IntegralHeight = false;
            lstAvailable.Name = "lstAvailable";
            lstAvailable.TabIndex = 2;
            lstAvailable.DoubleClick += btnAdd_Click;
            //
            // btnAdd
            //
            btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(90, 32);
            btnAdd.TabIndex = 3;
            btnAdd.Text = "Add  →";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            //
            // lstSequence
            //
            lstSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            lstSequence.IntegralHeight = false;
            lstSequence.Name = "lstSequence";
            lstSequence.TabIndex = 4;
            lstSequence.SelectedIndexChanged += lstSequence_SelectedIndexChanged;
            //
            // flowLayoutSequence
            //
            flowLayoutSequence.AutoSize = true;
            flowLayoutSequence.Controls.Add(btnUp);
            flowLayoutSequence.Controls.Add(btnDown);
            flowLayoutSequence.Controls.Add(btnRemove);
            flowLayoutSequence.Controls.Add(cbMirrorX);
            flowLayoutSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutSequence.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutSequence.Name = "flowLayoutSequence";
            flowLayoutSequence.TabIndex = 5;
            flowLayoutSequence.WrapContents = false;
            //
            // btnUp
            //
            btnUp.Name = "btnUp";
            btnUp.Size = new System.Drawing.Size(100, 32);
            btnUp.TabIndex = 0;
            btnUp.Text = "Up";
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += btnUp_Click;
            //
            // btnDown
            //
            btnDown.Name = "btnDown";
            btnDown.Size = new System.Drawing.Size(100, 32);
            btnDown.TabIndex = 1;
            btnDown.Text = "Down";
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += btnDown_Click;
            //
            // btnRemove
            //
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(100, 32);
            btnRemove.TabIndex = 2;
            btnRemove.Text = "Remove";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += btnRemove_Click;
            //
            // cbMirrorX
            //
            cbMirrorX.AutoSize = true;
            cbMirrorX.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            cbMirrorX.Name = "cbMirrorX";
            cbMirrorX.TabIndex = 3;
            cbMirrorX.Text = "Mirror X";
            cbMirrorX.UseVisualStyleBackColor = true;
            cbMirrorX.CheckedChanged += cbMirrorX_CheckedChanged;
            //
            // flowLayoutOrigin
            //
            flowLayoutOrigin.AutoSize = true;
            flowLayoutOrigin.Controls.Add(lblWorldOrigin);
            flowLayoutOrigin.Controls.Add(cmbWorldOrigin);
            flowLayoutOrigin.Controls.Add(lblPostProcessor);
            flowLayoutOrigin.Controls.Add(cbSeparateFiles);
            flowLayoutOrigin.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutOrigin.Name = "flowLayoutOrigin";
            flowLayoutOrigin.TabIndex = 6;
            flowLayoutOrigin.WrapContents = false;
            //
            // lblWorldOrigin
            //
            lblWorldOrigin.AutoSize = true;
            lblWorldOrigin.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            lblWorldOrigin.Name = "lblWorldOrigin";
            lblWorldOrigin.TabIndex = 0;
            lblWorldOrigin.Text = "World origin (G54 zero)";
            //
            // cmbWorldOrigin
            //
            cmbWorldOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbWorldOrigin.Margin = new System.Windows.Forms.Padding(3, 6, 30, 3);
            cmbWorldOrigin.Name = "cmbWorldOrigin";
            cmbWorldOrigin.Size = new System.Drawing.Size(260, 28);
            cmbWorldOrigin.TabIndex = 1;
            cmbWorldOrigin.SelectedIndexChanged += cmbWorldOrigin_SelectedIndexChanged;
            //
            // lblPostProcessor
            //
            lblPostProcessor.AutoSize = true;
            lblPostProcessor.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            lblPostProcessor.Name = "lblPostProcessor";
            lblPostProcessor.TabIndex = 2;
            lblPostProcessor.Text = "Post-processor:";
            //
            // cbSeparateFiles
            //
            cbSeparateFiles.AutoSize = true;
            cbSeparateFiles.Margin = new System.Windows.Forms.Padding(30, 9, 3, 3);
            cbSeparateFiles.Name = "cbSeparateFiles";
            cbSeparateFiles.TabIndex = 3;
            cbSeparateFiles.Text = "Separate file per operation";
            cbSeparateFiles.UseVisualStyleBackColor = true;
            cbSeparateFiles.CheckedChanged += cbSeparateFiles_CheckedChanged;
            //
            // lblValidation
            //
            lblValidation.AutoSize = true;
            lblValidation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblValidation.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            lblValidation.Name = "lblValidation";
            lblValidation.TabIndex = 7;
            lblValidation.Text = "Validation";
            //
            // lblJobSummary
            //
            lblJobSummary.AutoSize = true;
            lblJobSummary.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblJobSummary.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            lblJobSummary.Name = "lblJobSummary";
            lblJobSummary.TabIndex = 8;
            lblJobSummary.Text = "Job summary";
            //
            // dgvValidation
            //
            dgvValidation.AllowUserToAddRows = false;
            dgvValidation.AllowUserToDeleteRows = false;
            dgvValidation.AllowUserToResizeRows = false;
            dgvValidation.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dgvValidation.BackgroundColor = System.Drawing.SystemColors.Window;
            dgvValidation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvValidation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colStatus, colMessage });
            dgvValidation.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvValidation.Name = "dgvValidation";
            dgvValidation.ReadOnly = true;
            dgvValidation.RowHeadersVisible = false;
            dgvValidation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvValidation.TabIndex = 9;
            //
            // colStatus
            //
            colStatus.HeaderText = "Status";
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.Width = 90;
            //
            // colMessage
            //
            colMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colMessage.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            colMessage.HeaderText = "Message";
            colMessage.Name = "colMessage";
            colMessage.ReadOnly = true;
            //
            // txtJobSummary
            //
            txtJobSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            txtJobSummary.Multiline = true;
            txtJobSummary.Name = "txtJobSummary";
            txtJobSummary.ReadOnly = true;
            txtJobSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtJobSummary.TabIndex = 10;
            //
            // lblStatus
            //
            lblStatus.AutoSize = true;
            lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lblStatus.Name = "lblStatus";
            lblStatus.TabIndex = 11;
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // flowLayoutButtons
            //
            flowLayoutButtons.AutoSize = true;
            flowLayoutButtons.Controls.Add(btnClose);
            flowLayoutButtons.Controls.Add(btnGenerate);
            flowLayoutButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutButtons.Name = "flowLayoutButtons";
            flowLayoutButtons.TabIndex = 12;
            flowLayoutButtons.WrapContents = false;
            //
            // btnClose
            //
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(110, 36);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            //
            // btnGenerate
            //
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new System.Drawing.Size(170, 36);
            btnGenerate.TabIndex = 0;
            btnGenerate.Text = "Generate G-code";
            btnGenerate.UseVisualStyleBackColor = true;
            btnGenerate.Click += btnGenerate_Click;
            //
            // ManufacturingForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(1084, 661);
            Controls.Add(tableLayoutPanel1);
            Font = new System.Drawing.Font("Segoe UI", 9F);
            MinimizeBox = false;
            Name = "ManufacturingForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Manufacturing — G-code Export";

            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutSequence.ResumeLayout(false);
            flowLayoutSequence.PerformLayout();
            flowLayoutOrigin.ResumeLayout(false);
            flowLayoutOrigin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvValidation)).EndInit();
            flowLayoutButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
