/*
 * Edits program-wide settings on tabbed pages for display colors, default folders and filename
 * format, import tolerances, user preferences and logging. Controls are built, the logging page is
 * removed from view and the window is sized in the constructor. Everything else waits for Load:
 * the tab strip is owner-drawn, each color panel is paired with a hex text box, and five helper
 * objects are created and load their values from the shared `ProgramSettings`. The helpers reach
 * the designer's private controls through the internal accessor properties. Each save button
 * passes its helper's `SaveToSettings` and a status label to `SaveSettings`.
 */
using FendaTor.Core.Settings;
using FendaTor.Cam.Gcode;
using FendaTor.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Forms.FormHelpers;

namespace BraleTia.Forms
{
    public partial class ProgramSettingsForm : Form
    {
        /// <summary>
        /// Core object whose `ProgramSettings` instance every helper reads from. The constructor
        /// rejects null, so later code can use it without checks.
        /// </summary>
        private readonly FendaTor.Core.ApexClass _apex;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread, here every 2200 ms. The
        /// constructor subscribes `SaveMessageTimer_Tick` to it. Nothing in this class starts or
        /// stops it.
        /// </summary>
        private readonly System.Windows.Forms.Timer _saveMessageTimer = new System.Windows.Forms.Timer { Interval = 2200 };
        /// <summary>
        /// The five helpers are created in the Load handler, not the constructor. They stay null
        /// until Load runs, and the save button handlers dereference them directly.
        /// </summary>
        private ProgramSettingsUiHelper _uiHelper;
        private ProgramSettingsFileHelper _fileHelper;
        private ProgramSettingsImportHelper _importHelper;
        private ProgramSettingsUserHelper _userHelper;
        private ProgramSettingsLoggingHelper _loggingHelper;

        /// <summary>
        /// Designer-generated control fields. The form's behavior is wired to them in code below
        /// and through the internal accessors.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel pnlHeader;
        private Panel pnlContent;
        private TabControl tabControl1;
        private TabPage tabUI;
        private TabPage tabFile;
        private Label lblTitle;
        private PictureBox pictureBox1;
        private TabPage tabImport;
        private TabPage tabUser;
        private TabPage tabLogging;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblUiUnderConstruction;
        private GroupBox grpPcbColors;
        private GroupBox grpPreviewColors;
        private GroupBox grpViewportColors;
        private TableLayoutPanel tblPCBColors;
        private Label label2;
        private Label label3;
        private Label label4;
        private ColorDialog colorDialog1;
        private Panel pnlCopper;
        private Panel pnlPCB;
        private Panel pnlVias;
        private Panel pnlPads;
        private Label label5;
        private Label label6;
        private Label label7;
        private Panel pnlTopLayer;
        private Panel pnlBottomLayer;
        private TextBox txtTopLayer;
        private TextBox txtBottomLayer;
        private TextBox txtPads;
        private TextBox txtVias;
        private TextBox txtPCB;
        private TextBox txtCopper;
        private TableLayoutPanel tblViewportColors;
        private Label label9;
        private Panel pnlBackground;
        private TextBox txtBackground;
        private Label lblDrillHolesColor;
        private Panel pnlDrillHoles;
        private TextBox txtDrillHoles;
        private Label lblTopZonesColor;
        private Panel pnlTopZones;
        private TextBox txtTopZones;
        private Label lblBottomZonesColor;
        private Panel pnlBottomZones;
        private TextBox txtBottomZones;
        private TableLayoutPanel tblPreviewColors;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Panel pnlSolderMask;
        private Panel pnlEdgeCut;
        private Panel pnlLabels;
        private Panel pnlContours;
        private Panel pnlDrills;
        private TextBox txtContours;
        private TextBox txtDrills;
        private TextBox txtLabels;
        private TextBox txtEdgeCut;
        private TextBox txtSoldermask;
        private Label label21;
        private Panel pnlPins;
        private TextBox txtPins;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lblFileUnderConstruction;
        private GroupBox grpProjectFolders;
        private GroupBox grpSaveBehavior;
        private TableLayoutPanel tblProjectFolders;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private TextBox txtProjectFolder;
        private TextBox txtGcodeExportFolder;
        private TextBox txtImportFolder;
        private TextBox txtBackupFolder;
        private Button btnBrowseGcodeExportFolder;
        private Button btnBrowseImportFolder;
        private GroupBox grpFilenameFormatter;
        private TableLayoutPanel tblFilenameFormatter;
        private Label lblFilenameTemplate;
        private TextBox txtFilenameTemplate;
        private Label lblFilenameDelimiter;
        private TextBox txtFilenameDelimiter;
        private Label lblFilenamePlaceholder;
        private ComboBox cmbFilenamePlaceholder;
        private Button btnInsertFilenamePlaceholder;
        private Label lblFilenameExample;
        private TextBox txtFilenameExample;
        private Label lblFilenameHint;
        private Panel panel5;
        private Label lblSaveUI;
        private Button btnSaveUI;
        private Panel panel7;
        private Label lblSaveFile;
        private Button btnSaveFile;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label28;
        private Label label29;
        private Label label30;
        private TextBox txtSaveInterval;
        private TextBox txtSaveLocation;
        private CheckBox cbAutoSave;
        private TableLayoutPanel tableLayoutPanel5;
        private Label lblImportUnderConstruction;
        private GroupBox grpKicadImport;
        private GroupBox grpGerberImport;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label32;
        private Label label33;
        private Label label34;
        private TextBox txtArcTolerance;
        private TextBox txtSegmentResolution;
        private Label label41;
        private CheckBox cbAutoMatch;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label36;
        private Panel panel8;
        private Label lblSaveImport;
        private Button btnSaveImport;
        private ComboBox cmbUnits;
        private NumericUpDown numEPS;
        private TableLayoutPanel tableLayoutPanel8;
        private GroupBox grpSession;
        private GroupBox grpViewportBehavior;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label38;
        private CheckBox cbInvertWheel;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label47;
        private CheckBox cbWelcomePanel;
        private GroupBox grpManufacturingPreferences;
        private TableLayoutPanel tableManufacturingPreferences;
        private Label lblFavoriteAlignmentPin;
        private ComboBox cmbFavoriteAlignmentPin;
        private CheckBox cbSplitManufacturingProgram;
        private Label lblDefaultMirrorXBehavior;
        private ComboBox cmbDefaultMirrorXCoordinateMode;
        private Label lblMirrorXGenerationWarning;
        private CheckBox cbWarnBeforeMirroredGCode;
        private Panel panel9;
        private Label lblUser;
        private Button btnUser;
        private TableLayoutPanel tableLayoutPanel11;
        private Label lblLoggingUnderConstruction;
        private GroupBox grpLoggingSettings;
        private GroupBox grpSupportDiagnostics;
        private GroupBox grpDumpFiles;
        private TableLayoutPanel tblSupport;
        private Label label42;
        private Label label43;
        private Label label48;
        private TextBox textBox10;
        private TextBox textBox11;
        private TableLayoutPanel tblLogging;
        private Label label50;
        private Label label51;
        private Label label52;
        private TextBox txt;
        private TextBox textBox13;
        private TextBox textBox14;
        private Label label54;
        private Button button3;
        private Label label55;
        private TextBox textBox17;
        private TextBox textBox16;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label56;
        private Label label57;
        private Button button4;
        private Button btnDumpTools;
        private CheckBox cbLogging;
        private Button btnOpenLog;
        private TextBox txtLogFolder;
        private Button btnDumpLicense;
        private TextBox txtNrDrills;
        private TextBox txtNrVias;
        private TextBox txtNrPads;
        private TextBox txtNrLayers;
        private Panel panel1;
        private Label lblLogging;
        private Button btnLogging;
        private Label label10;
        private Label label45;
        private CheckBox cbReopenProject;
        private Label label1;

        /// <summary>
        /// Internal read-only views of private designer controls, so helper classes in the same
        /// assembly can read and write them. Some names differ in casing from the field they wrap:
        /// `pnlPCB` is exposed as `PnlPcb` and `txtSoldermask` as `TxtSolderMask`.
        /// </summary>
        internal Panel PnlTopLayer => pnlTopLayer;
        internal Panel PnlBottomLayer => pnlBottomLayer;
        internal Panel PnlTopZones => pnlTopZones;
        internal Panel PnlBottomZones => pnlBottomZones;
        internal Panel PnlPads => pnlPads;
        internal Panel PnlVias => pnlVias;
        internal Panel PnlDrillHoles => pnlDrillHoles;
        internal Panel PnlPcb => pnlPCB;
        internal Panel PnlCopper => pnlCopper;
        internal Panel PnlContours => pnlContours;
        internal Panel PnlDrills => pnlDrills;
        internal Panel PnlLabels => pnlLabels;
        internal Panel PnlEdgeCut => pnlEdgeCut;
        internal Panel PnlSolderMask => pnlSolderMask;
        internal Panel PnlPins => pnlPins;
        internal Panel PnlBackground => pnlBackground;
        internal TextBox TxtTopLayer => txtTopLayer;
        internal TextBox TxtBottomLayer => txtBottomLayer;
        internal TextBox TxtTopZones => txtTopZones;
        internal TextBox TxtBottomZones => txtBottomZones;
        internal TextBox TxtPads => txtPads;
        internal TextBox TxtVias => txtVias;
        internal TextBox TxtDrillHoles => txtDrillHoles;
        internal TextBox TxtPcb => txtPCB;
        internal TextBox TxtCopper => txtCopper;
        internal TextBox TxtContours => txtContours;
        internal TextBox TxtDrills => txtDrills;
        internal TextBox TxtLabels => txtLabels;
        internal TextBox TxtEdgeCut => txtEdgeCut;
        internal TextBox TxtSolderMask => txtSoldermask;
        internal TextBox TxtPins => txtPins;
        internal TextBox TxtBackground => txtBackground;
        /// <summary>
        /// Accessors for the file page: default folders, filename template and delimiter, and
        /// autosave settings.
        /// </summary>
        internal TextBox TxtProjectFolder => txtProjectFolder;
        internal TextBox TxtGcodeExportFolder => txtGcodeExportFolder;
        internal TextBox TxtImportFolder => txtImportFolder;
        internal TextBox TxtBackupFolder => txtBackupFolder;
        internal TextBox TxtFilenameTemplate => txtFilenameTemplate;
        internal TextBox TxtFilenameDelimiter => txtFilenameDelimiter;
        internal CheckBox CbAutoSave => cbAutoSave;
        internal TextBox TxtSaveInterval => txtSaveInterval;
        internal TextBox TxtSaveLocation => txtSaveLocation;
        /// <summary>
        /// The control named `numEPS` is exposed as `NumGeometryTolerance`, and `cmbUnits` as
        /// `CmbDefaultUnits`. Search by the accessor name when tracing helper code.
        /// </summary>
        internal NumericUpDown NumGeometryTolerance => numEPS;
        internal ComboBox CmbDefaultUnits => cmbUnits;
        internal TextBox TxtArcTolerance => txtArcTolerance;
        internal TextBox TxtSegmentResolution => txtSegmentResolution;
        internal CheckBox CbAutoMatch => cbAutoMatch;
        internal CheckBox CbReopenProject => cbReopenProject;
        internal CheckBox CbWelcomePanel => cbWelcomePanel;
        internal CheckBox CbInvertWheel => cbInvertWheel;
        internal ComboBox CmbFavoriteAlignmentPin => cmbFavoriteAlignmentPin;
        internal CheckBox CbSplitManufacturingProgram => cbSplitManufacturingProgram;
        internal ComboBox CmbDefaultMirrorXCoordinateMode => cmbDefaultMirrorXCoordinateMode;
        internal CheckBox CbWarnBeforeMirroredGCode => cbWarnBeforeMirroredGCode;
        internal CheckBox CbLogging => cbLogging;
        internal TextBox TxtLogFolder => txtLogFolder;

        public ProgramSettingsForm(FendaTor.Core.ApexClass apex)
        {
            // Must run first, because every following line touches `tabControl1`, `tabLogging` or
            // `btnLogging`, which `InitializeComponent` creates.
            InitializeComponent();
            // Logging functionality is intentionally hidden from the UI/launcher
            // path while preserving the persisted settings and helpers in code.
            tabControl1.TabPages.Remove(tabLogging);
            // The null check comes after control creation, so a null argument throws only after
            // the controls already exist.
            _apex = apex ?? throw new ArgumentNullException(nameof(apex));
            // Runs before the form is shown, so the size settings apply from the start.
            ConfigureResponsiveDisplay();
            // Settings loading is deferred to Load rather than done here.
            Load += ProgramSettingsForm_Load;
            // `btnLogging` is subscribed in code. It sits on the logging page, which was just
            // removed from the tab control.
            btnLogging.Click += btnLogging_Click;
            // Only subscribes the handler; the timer itself is not started here.
            _saveMessageTimer.Tick += SaveMessageTimer_Tick;
        }

        /// <summary>
        /// Passes the form, two sizes, and a 0.92 factor to `FormDisplayHelper`. It then sets a
        /// sizable border; because that assignment comes after the call, it replaces any border
        /// style the helper applied.
        /// </summary>
        private void ConfigureResponsiveDisplay()
        {
            FormDisplayHelper.ConfigureResponsiveForm(
                this,
                new Size(1120, 700),
                new Size(920, 600),
                0.92);

            FormBorderStyle = FormBorderStyle.Sizable;

            // Lets each page scroll when the window is smaller than its content. The loop runs
            // over the current `TabPages`, so the already-removed logging page is skipped.
            foreach (TabPage tab in tabControl1.TabPages)
                tab.AutoScroll = true;
        }
        /// <summary>
        /// The order matters here. Color pickers are wired before the helpers load values, so hex
        /// text set during loading already fires `ColorHex_TextChanged` and recolors the matching
        /// panel. The filename preview is configured after loading, so it reflects the loaded
        /// template and delimiter.
        /// </summary>
        private void ProgramSettingsForm_Load(object sender, EventArgs e)
        {
            DesignTabControl();
            WireColorPickers();
            _uiHelper = new ProgramSettingsUiHelper(this);
            _fileHelper = new ProgramSettingsFileHelper(this);
            _importHelper = new ProgramSettingsImportHelper(this);
            _userHelper = new ProgramSettingsUserHelper(this);
            _loggingHelper = new ProgramSettingsLoggingHelper(this);
            // All five helpers receive the same `ProgramSettings` instance, one after another.
            _uiHelper.LoadFromSettings(_apex.ProgramSettings);
            _fileHelper.LoadFromSettings(_apex.ProgramSettings);
            _importHelper.LoadFromSettings(_apex.ProgramSettings);
            _userHelper.LoadFromSettings(_apex.ProgramSettings);
            _loggingHelper.LoadFromSettings(_apex.ProgramSettings);
            ConfigureFilenameFormatter();
            ClearSaveMessages();
            // Forces a layout pass on each page's root table, then on the tab control, after
            // values have been filled in. `tableLayoutPanel11` belongs to the removed logging page
            // but is still laid out.
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel8.PerformLayout();
            tableLayoutPanel11.PerformLayout();
            tabControl1.PerformLayout();
        }

        /// <summary>
        /// Binds the placeholder list to a `List` snapshot of `SupportedPlaceholders`, then fills
        /// the preview once.
        /// </summary>
        private void ConfigureFilenameFormatter()
        {
            cmbFilenamePlaceholder.DataSource = FilenameGenerator.SupportedPlaceholders.ToList();
            UpdateFilenameExample();
        }

        /// <summary>
        /// Replaces the current selection in the template with the chosen placeholder, or inserts
        /// it at the caret if nothing is selected. It then moves the caret past the inserted text.
        /// Example: caret at 5 with a 9-character placeholder gives a new caret position of 14. If
        /// no string item is selected, nothing changes.
        /// </summary>
        private void btnInsertFilenamePlaceholder_Click(object sender, EventArgs e)
        {
            if (cmbFilenamePlaceholder.SelectedItem is not string placeholder)
                return;

            int selectionStart = txtFilenameTemplate.SelectionStart;
            txtFilenameTemplate.SelectedText = placeholder;
            txtFilenameTemplate.SelectionStart = selectionStart + placeholder.Length;
            txtFilenameTemplate.Focus();
            UpdateFilenameExample();
        }

        /// <summary>
        /// Regenerates the preview whenever a text box wired to this handler changes.
        /// </summary>
        private void FilenameFormatter_TextChanged(object sender, EventArgs e)
        {
            UpdateFilenameExample();
        }

        private void btnBrowseGcodeExportFolder_Click(object sender, EventArgs e)
        {
            BrowseForDefaultFolder(txtGcodeExportFolder, "Select the default folder for generated G-code programs");
        }

        private void btnBrowseImportFolder_Click(object sender, EventArgs e)
        {
            BrowseForDefaultFolder(txtImportFolder, "Select the default folder for KiCad, Gerber and Excellon imports");
        }

        /// <summary>
        /// Opens a folder picker preselected with the target's trimmed text, but only when that
        /// folder exists. The text box changes only on OK. The `using` declaration disposes the
        /// dialog when the method exits.
        /// </summary>
        private void BrowseForDefaultFolder(TextBox target, string description)
        {
            using var dialog = new FolderBrowserDialog
            {
                Description = description,
                ShowNewFolderButton = true
            };

            string current = target.Text.Trim();
            if (System.IO.Directory.Exists(current))
                dialog.SelectedPath = current;

            if (dialog.ShowDialog(this) == DialogResult.OK)
                target.Text = dialog.SelectedPath;
        }

        /// <summary>
        /// Uses a fixed sample context, including a fixed timestamp, so the preview stays stable
        /// while the user edits. The result is the output of `FilenameGenerator.Generate` for the
        /// current template and delimiter with ".nc" appended here.
        /// </summary>
        private void UpdateFilenameExample()
        {
            var context = new FilenameFormatContext
            {
                JobType = "Contouring",
                Layer = "Top",
                MirrorState = "Mirrored",
                Timestamp = new DateTime(2026, 10, 29, 14, 35, 20),
                ToolName = "VBIT",
                ToolShaft = "3.175mm",
                ToolTipSize = "0.2mm"
            };

            txtFilenameExample.Text = FilenameGenerator.Generate(
                txtFilenameTemplate.Text,
                txtFilenameDelimiter.Text,
                context) + ".nc";
        }

        /// <summary>
        /// Parses with `ColorTranslator.FromHtml`. Any exception falls back to black. The text is
        /// then rewritten in normalized `#RRGGBB` form, so a value FromHtml accepts, such as a
        /// named color, comes back as six hex digits. The box is also made editable and tabbable
        /// with a white background.
        /// </summary>
        internal static void SetColorRow(Panel pnl, TextBox txt, string colorHex)
        {
            Color color;
            try { color = ColorTranslator.FromHtml(colorHex); }
            catch { color = Color.Black; }

            pnl.BackColor = color;
            txt.Text = ColorToHex(color);
            txt.ReadOnly = false;
            txt.TabStop = true;
            txt.BackColor = Color.White;
        }

        /// <summary>
        /// Always produces seven characters: '#' plus uppercase two-digit R, G and B, with alpha
        /// dropped. Example: R=18, G=52, B=86 gives "#123456".
        /// </summary>
        private static string ColorToHex(Color c) => $"#{c.R:X2}{c.G:X2}{c.B:X2}";

        private void WireColorPickers()
        {
            WireColorPicker(pnlTopLayer, txtTopLayer);
            WireColorPicker(pnlBottomLayer, txtBottomLayer);
            WireColorPicker(pnlTopZones, txtTopZones);
            WireColorPicker(pnlBottomZones, txtBottomZones);
            WireColorPicker(pnlPads, txtPads);
            WireColorPicker(pnlVias, txtVias);
            WireColorPicker(pnlDrillHoles, txtDrillHoles);
            WireColorPicker(pnlPCB, txtPCB);
            WireColorPicker(pnlCopper, txtCopper);
            WireColorPicker(pnlContours, txtContours);
            WireColorPicker(pnlDrills, txtDrills);
            WireColorPicker(pnlLabels, txtLabels);
            WireColorPicker(pnlEdgeCut, txtEdgeCut);
            WireColorPicker(pnlSolderMask, txtSoldermask);
            WireColorPicker(pnlPins, txtPins);
            WireColorPicker(pnlBackground, txtBackground);
        }

        /// <summary>
        /// Links the panel and text box to each other through their Tag properties. This lets the
        /// click and text handlers find the partner control without a lookup table. Any earlier Tag
        /// value is overwritten.
        /// </summary>
        private void WireColorPicker(Panel panel, TextBox textBox)
        {
            panel.Tag = textBox;
            textBox.Tag = panel;
            panel.Click += ColorPanel_Click;
            textBox.TextChanged += ColorHex_TextChanged;
            panel.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Only a fully valid six-digit hex value recolors the panel. Partial input such as "#12"
        /// leaves the panel at the last good color.
        /// </summary>
        private void ColorHex_TextChanged(object sender, EventArgs e)
        {
            if (sender is not TextBox textBox || textBox.Tag is not Panel panel)
                return;

            if (TryParseHexColor(textBox.Text, out Color color))
                panel.BackColor = color;
        }

        /// <summary>
        /// Seeds the dialog with the panel's current color. On OK, the panel is recolored and the
        /// hex written back; that write also fires `ColorHex_TextChanged`, which applies the same
        /// color again. On cancel, both controls stay unchanged.
        /// </summary>
        private void ColorPanel_Click(object sender, EventArgs e)
        {
            if (sender is not Panel panel || panel.Tag is not TextBox textBox)
                return;

            colorDialog1.Color = panel.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                panel.BackColor = colorDialog1.Color;
                textBox.Text = ColorToHex(colorDialog1.Color);
            }
        }

        /// <summary>
        /// If the text parses, the panel takes that color. Otherwise the panel's current color wins
        /// and the text is reset to it. Example: text "zz" with a panel at #336699 rewrites the
        /// text to "#336699" and returns that value.
        /// </summary>
        internal static string GetValidatedColorHex(TextBox textBox, Panel panel)
        {
            if (TryParseHexColor(textBox.Text, out Color color))
                panel.BackColor = color;
            else
                color = panel.BackColor;

            string hex = ColorToHex(color);
            textBox.Text = hex;
            return hex;
        }

        /// <summary>
        /// Null becomes empty. Whitespace is trimmed and every leading '#' is stripped, so
        /// "##ABCDEF" is also accepted. Exactly six hex digits are required, so the shorthand
        /// "#FFF" fails. Shifting and masking splits the bytes: "1A2B3C" gives 0x1A2B3C, so R=26,
        /// G=43, B=60, with full alpha. On failure, `color` is `Color.Empty`.
        /// </summary>
        private static bool TryParseHexColor(string value, out Color color)
        {
            string raw = (value ?? string.Empty).Trim().TrimStart('#');
            if (raw.Length == 6 && int.TryParse(raw, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int rgb))
            {
                color = Color.FromArgb((rgb >> 16) & 0xff, (rgb >> 8) & 0xff, rgb & 0xff);
                return true;
            }

            color = Color.Empty;
            return false;
        }

        private void DesignTabControl()
        {
            // Owner-draw styles this TabControl with flat fills: white for the
            // selected tab, light grey for the others.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            // Unsubscribing before subscribing keeps a single `DrawItem` handler even if this
            // method runs more than once.
            tabControl1.DrawItem -= tabControl1_DrawItem;
            tabControl1.DrawItem += tabControl1_DrawItem;
            // Adds 24 pixels of horizontal and 10 of vertical padding around each tab caption,
            // which enlarges the tab rectangles used when drawing.
            tabControl1.Padding = new Point(24, 10);

            // Tab body pages themselves stay white.
            foreach (TabPage tab in tabControl1.TabPages)
                tab.BackColor = Color.White;
        }

        /// <summary>
        /// Paints each tab header: its `GetTabRect` area is filled with white if selected or light
        /// grey otherwise. The page text is then drawn in black, centered both ways, in the
        /// control's font. No focus rectangle or border is drawn.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            var tc = (TabControl)sender;
            Graphics g = e.Graphics;
            Rectangle rect = tc.GetTabRect(e.Index);
            bool selected = tc.SelectedIndex == e.Index;

            Color fill = selected ? Color.White : Color.FromArgb(230, 230, 230);
            Color text = Color.Black;

            using (var brush = new SolidBrush(fill))
            {
                g.FillRectangle(brush, rect);
            }
            TextRenderer.DrawText(
                g,
                tc.TabPages[e.Index].Text,
                tc.Font,
                rect,
                text,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }


        /// <summary>
        /// Each save button passes its helper's `SaveToSettings` method and its tab's status label
        /// to `SaveSettings`. Because the helper is read when the click happens, this relies on
        /// Load having created the helpers.
        /// </summary>
        private void btnSaveUI_Click(object sender, EventArgs e) => SaveSettings(_uiHelper.SaveToSettings, lblSaveUI);
        private void btnSaveFile_Click(object sender, EventArgs e) => SaveSettings(_fileHelper.SaveToSettings, lblSaveFile);
        private void btnSaveImport_Click(object sender, EventArgs e) => SaveSettings(_importHelper.SaveToSettings, lblSaveImport);

        /// <summary>
        /// Same pattern for the user page. `btnLogging_Click` is the only one of these handlers
        /// subscribed in this constructor.
        /// </summary>
        private void btnUser_Click(object sender, EventArgs e) => SaveSettings(_userHelper.SaveToSettings, lblUser);
        private void btnLogging_Click(object sender, EventArgs e) => SaveSettings(_loggingHelper.SaveToSettings, lblLogging);
    }
}
