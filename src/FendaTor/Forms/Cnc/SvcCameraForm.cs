/*
 * Shows a fixed-size, centred placeholder dialog with a notice and a Close button that closes it.
 * A single-column table lets the text row fill the space above a 55-pixel button row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FendaTor.Forms.Cnc {
    public class SvcCameraForm : Form {
        private IContainer? components;
        private TableLayoutPanel rootLayout = null!;
        private Label lblComingSoon = null!;
        private Button btnClose = null!;

        public SvcCameraForm() {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) components?.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            rootLayout = new TableLayoutPanel();
            lblComingSoon = new Label();
            btnClose = new Button();
            rootLayout.SuspendLayout();
            SuspendLayout();
            // 
            // rootLayout
            // 
            rootLayout.ColumnCount = 1;
            rootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            rootLayout.Controls.Add(lblComingSoon, 0, 0);
            rootLayout.Controls.Add(btnClose, 0, 1);
            rootLayout.Dock = DockStyle.Fill;
            rootLayout.Padding = new Padding(30);
            rootLayout.RowCount = 2;
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            // 
            // lblComingSoon
            // 
            lblComingSoon.Dock = DockStyle.Fill;
            lblComingSoon.Font = new Font("Segoe UI", 11F, FontStyle.Regular);
            lblComingSoon.Text = "SVC Camera support will be added in a future FendaTor update.";
            lblComingSoon.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Right;
            btnClose.AutoSize = true;
            btnClose.MinimumSize = new Size(130, 42);
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // SvcCameraForm
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 360);
            Controls.Add(rootLayout);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SvcCameraForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "SVC Camera";
            rootLayout.ResumeLayout(false);
            rootLayout.PerformLayout();
            ResumeLayout(false);
        }
    }
}
