/*
 * Shows the PDFs of one folder in a grid and runs batch actions on them. The folder path is kept
 * in the application settings. It is reloaded when the window first shows, or when a new folder is
 * picked. Loading runs on a worker thread and reports progress, then the grid is bound again to
 * the finished list. Each action button goes through runAction, which does nothing for an empty
 * list and shows a PdfException in an error box centered over this window. It then refreshes the
 * grid bindings and the totals in the status bar.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PDFXHelper.Properties;

namespace PDFXHelper
{
    internal class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnFolder;
        private Label lblFolder;
        private GroupBox grpReports;
        private Button btnPageCountReport;
        private Button btnPageSizeReport;
        private GroupBox grpEqualize;
        private CheckBox chkRotatePortrait;
        private CheckBox chkCenterSmaller;
        private CheckBox chkCropLarger;
        private TextBox txtMaxCrop;
        private CheckBox chkShrinkOther;
        private Button btnEqualize;
        private GroupBox grpSerialize;
        private CheckBox chkAddSerial;
        private CheckBox chkRemoveExisting;
        private Label lblSerialStart;
        private TextBox txtSerialStart;
        private Button btnSerialize;
        private GroupBox grpMakeEven;
        private Label lblPagesPer;
        private TextBox txtPagesPer;
        private CheckBox chkTwoSided;
        private Button btnMakeEven;
        private GroupBox grpPages;
        private Button btnTrimFirst;
        private Button btnTrimLast;
        private Button btnSlipsheets;
        private DataGridView grdPDFs;
        private DataGridViewTextBoxColumn colFileName;
        private DataGridViewTextBoxColumn colPageCount;
        private DataGridViewTextBoxColumn colPageSizes;
        private DataGridViewTextBoxColumn colError;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusMessage;
        private ToolStripStatusLabel statusTotals;
        private ToolStripProgressBar progressBar;

        /// <summary>
        /// Because the field is readonly, the same PDFList serves the grid, the totals and every
        /// action for the form's whole life.
        /// </summary>
        private readonly PDFList pdfs = new PDFList();

        /// <summary>
        /// The main window: the PDFs of one folder and the work to do on them.
        /// </summary>
        internal MainForm()
        {
            InitializeComponent();
            showTotals();
        }

        private async void MainForm_Shown(object sender, EventArgs e)
        {
            // Directory.Exists is false for a null, empty or deleted path, so on a first run the
            // grid stays empty until a folder is chosen.
            if (Directory.Exists(Settings.Default.CurrentFolder))
                await loadFolder();
        }

        private async void btnFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog { SelectedPath = Settings.Default.CurrentFolder })
            {
                if (folderDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The path is stored with exactly one trailing separator: both "C:\Docs" and
                // "C:\Docs\" become "C:\Docs\".
                Settings.Default.CurrentFolder = folderDialog.SelectedPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                Settings.Default.Save();
            }
            await loadFolder();
        }

        //Loads off the UI thread; the grid is bound again once the list is complete
        private async Task loadFolder()
        {
            // The form is disabled and the grid unbound so no action and no grid redraw touches
            // the list while the worker thread fills it.
            Enabled = false;
            grdPDFs.DataSource = null;
            lblFolder.Text = Settings.Default.CurrentFolder;
            statusMessage.Text = string.Empty;
            // Progress is created on the UI thread, so each report from the worker runs back on
            // that thread, where the progress bar may be set.
            Progress<int> progress = new Progress<int>(percent => progressBar.Value = percent);
            await Task.Run(() => pdfs.Load(progress));
            grdPDFs.DataSource = pdfs.pdfList;
            showTotals();
            Enabled = true;
        }

        private void showTotals() => statusTotals.Text = $"PDFs: {pdfs.TotalPDFs}   Pages: {pdfs.TotalPages}   Errors: {pdfs.TotalErrors}";

        private void runAction(Action action)
        {
            if (pdfs.TotalPDFs == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                action();
            }
            catch (PdfException ex)
            {
                showError(ex.Message + Environment.NewLine + "More info: " + ex.InnerException?.Message, "PDFX Helper");
            }
            // This runs after a failure too, so the grid shows whatever the action changed before
            // it stopped.
            pdfs.pdfList.ResetBindings();
            showTotals();
        }

        private void openFile(string fileName)
        {
            statusMessage.Text = fileName;
            try
            {
                Functions.openFile(fileName);
            }
            catch (Exception ex)
            {
                showError("Can't open the file " + fileName + Environment.NewLine + "More info: " + ex.Message, "File not opened");
            }
        }

        private void showError(string message, string caption)
        {
            using (new DialogCenteringService(this))
            {
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPageCountReport_Click(object sender, EventArgs e) => runAction(() => openFile(pdfs.GeneratePageCountReport()));

        private void btnPageSizeReport_Click(object sender, EventArgs e) => runAction(() => openFile(pdfs.GeneratePageSizeReport()));

        /// <summary>
        /// The maximum crop is typed in inches and passed on in points: "0.25" gives 18. Text that
        /// is not a number gives 0.
        /// </summary>
        private void btnEqualize_Click(object sender, EventArgs e) => runAction(() => pdfs.Equalize(chkRotatePortrait.Checked,
            chkCenterSmaller.Checked, chkCropLarger.Checked, Functions.toFloat(txtMaxCrop.Text) * 72, chkShrinkOther.Checked));

        /// <summary>
        /// Text that is not a number in these boxes gives 0.
        /// </summary>
        private void btnSerialize_Click(object sender, EventArgs e) => runAction(() => pdfs.Serialize(chkAddSerial.Checked, chkRemoveExisting.Checked, Functions.toInt(txtSerialStart.Text)));

        private void btnMakeEven_Click(object sender, EventArgs e) => runAction(() => pdfs.MakeEven(Functions.toInt(txtPagesPer.Text), chkTwoSided.Checked));

        private void btnTrimFirst_Click(object sender, EventArgs e) => runAction(() => pdfs.TrimPages("first"));

        private void btnTrimLast_Click(object sender, EventArgs e) => runAction(() => pdfs.TrimPages("last"));

        private void btnSlipsheets_Click(object sender, EventArgs e)
        {
            // The dialog only records its choices in Settings, which are read below. Cancel leaves
            // the PDFs and settings untouched.
            using (Slipsheets slipsheets = new Slipsheets())
            {
                if (slipsheets.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            string counterStart = Settings.Default.CounterStart;
            // If CounterStart is empty, counting starts at 1. If it starts with a digit it is
            // parsed as a number, and "12a" gives 0. Otherwise it is read as letters, so "AB"
            // gives 1 × 26 + 2 = 28.
            int start = counterStart.Length == 0 ? 1 : char.IsDigit(counterStart[0]) ? Functions.toInt(counterStart) : Functions.fromBase26(counterStart);
            if (Settings.Default.PreviewOnly)
                runAction(() => previewSlipsheet(start));
            else
                runAction(() => pdfs.InsertSlipsheets(start));
            //Choices that the user did not save last for this run only
            if (!Settings.Default.SaveSettings)
                Settings.Default.Reload();
        }

        //The slipsheet goes on a copy of the first PDF in the temp folder; the folder stays untouched
        private void previewSlipsheet(int start)
        {
            // The first row in the list's current order is used, and an older copy in the temp
            // folder is overwritten.
            string preview = Path.GetTempPath() + pdfs.pdfList[0].FileName;
            try
            {
                File.Copy(pdfs.pdfList[0].FQFName, preview, true);
                new PDFEntry(new FileInfo(preview)).InsertSlipsheet(start);
            }
            catch (Exception ex)
            {
                // Wrapping the failure as a PdfException lets runAction report it. The preview is
                // opened only after the slipsheet is in place.
                throw new PdfException("Generating the preview failed at " + pdfs.pdfList[0].FileName, ex);
            }
            openFile(preview);
        }

        private void grdPDFs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The indices are listed first and removed highest first. This way each removal
                // leaves the remaining indices valid: for rows 2 and 5, row 5 goes before row 2.
                foreach (int row in grdPDFs.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderByDescending(r => r).ToList())
                    pdfs.Remove(row);
            }
            else if (e.KeyData == (Keys.Control | Keys.Z))
                pdfs.UndoRemoval();
            else
                return;
            // Only Delete and Ctrl+Z are marked handled. Other keys return early and keep the
            // grid's default behaviour.
            e.Handled = true;
            showTotals();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checked boxes and the texts "0.25" and "1" are the starting arguments of the
        /// actions. With AutoGenerateColumns off, only the four columns bound by DataPropertyName
        /// appear.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFolder = new Button();
            this.lblFolder = new Label();
            this.grpReports = new GroupBox();
            this.btnPageCountReport = new Button();
            this.btnPageSizeReport = new Button();
            this.grpEqualize = new GroupBox();
            this.chkRotatePortrait = new CheckBox();
            this.chkCenterSmaller = new CheckBox();
            this.chkCropLarger = new CheckBox();
            this.txtMaxCrop = new TextBox();
            this.chkShrinkOther = new CheckBox();
            this.btnEqualize = new Button();
            this.grpSerialize = new GroupBox();
            this.chkAddSerial = new CheckBox();
            this.chkRemoveExisting = new CheckBox();
            this.lblSerialStart = new Label();
            this.txtSerialStart = new TextBox();
            this.btnSerialize = new Button();
            this.grpMakeEven = new GroupBox();
            this.lblPagesPer = new Label();
            this.txtPagesPer = new TextBox();
            this.chkTwoSided = new CheckBox();
            this.btnMakeEven = new Button();
            this.grpPages = new GroupBox();
            this.btnTrimFirst = new Button();
            this.btnTrimLast = new Button();
            this.btnSlipsheets = new Button();
            this.grdPDFs = new DataGridView();
            this.colFileName = new DataGridViewTextBoxColumn();
            this.colPageCount = new DataGridViewTextBoxColumn();
            this.colPageSizes = new DataGridViewTextBoxColumn();
            this.colError = new DataGridViewTextBoxColumn();
            this.statusStrip1 = new StatusStrip();
            this.statusMessage = new ToolStripStatusLabel();
            this.statusTotals = new ToolStripStatusLabel();
            this.progressBar = new ToolStripProgressBar();
            this.grpReports.SuspendLayout();
            this.grpEqualize.SuspendLayout();
            this.grpSerialize.SuspendLayout();
            this.grpMakeEven.SuspendLayout();
            this.grpPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPDFs)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new Point(12, 12);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new Size(75, 23);
            this.btnFolder.TabIndex = 0;
            this.btnFolder.Text = "Folder...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new EventHandler(this.btnFolder_Click);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new Point(93, 16);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new Size(0, 15);
            this.lblFolder.TabIndex = 1;
            // 
            // grpReports
            // 
            this.grpReports.Controls.Add(this.btnPageCountReport);
            this.grpReports.Controls.Add(this.btnPageSizeReport);
            this.grpReports.Location = new Point(12, 45);
            this.grpReports.Name = "grpReports";
            this.grpReports.Size = new Size(140, 150);
            this.grpReports.TabIndex = 2;
            this.grpReports.TabStop = false;
            this.grpReports.Text = "Reports";
            // 
            // btnPageCountReport
            // 
            this.btnPageCountReport.Location = new Point(10, 22);
            this.btnPageCountReport.Name = "btnPageCountReport";
            this.btnPageCountReport.Size = new Size(120, 23);
            this.btnPageCountReport.TabIndex = 0;
            this.btnPageCountReport.Text = "Page count report";
            this.btnPageCountReport.UseVisualStyleBackColor = true;
            this.btnPageCountReport.Click += new EventHandler(this.btnPageCountReport_Click);
            // 
            // btnPageSizeReport
            // 
            this.btnPageSizeReport.Location = new Point(10, 51);
            this.btnPageSizeReport.Name = "btnPageSizeReport";
            this.btnPageSizeReport.Size = new Size(120, 23);
            this.btnPageSizeReport.TabIndex = 1;
            this.btnPageSizeReport.Text = "Page size report";
            this.btnPageSizeReport.UseVisualStyleBackColor = true;
            this.btnPageSizeReport.Click += new EventHandler(this.btnPageSizeReport_Click);
            // 
            // grpEqualize
            // 
            this.grpEqualize.Controls.Add(this.chkRotatePortrait);
            this.grpEqualize.Controls.Add(this.chkCenterSmaller);
            this.grpEqualize.Controls.Add(this.chkCropLarger);
            this.grpEqualize.Controls.Add(this.txtMaxCrop);
            this.grpEqualize.Controls.Add(this.chkShrinkOther);
            this.grpEqualize.Controls.Add(this.btnEqualize);
            this.grpEqualize.Location = new Point(158, 45);
            this.grpEqualize.Name = "grpEqualize";
            this.grpEqualize.Size = new Size(230, 150);
            this.grpEqualize.TabIndex = 3;
            this.grpEqualize.TabStop = false;
            this.grpEqualize.Text = "Equal page sizes";
            // 
            // chkRotatePortrait
            // 
            this.chkRotatePortrait.AutoSize = true;
            this.chkRotatePortrait.Checked = true;
            this.chkRotatePortrait.Location = new Point(10, 22);
            this.chkRotatePortrait.Name = "chkRotatePortrait";
            this.chkRotatePortrait.Size = new Size(103, 19);
            this.chkRotatePortrait.TabIndex = 0;
            this.chkRotatePortrait.Text = "Rotate portrait";
            this.chkRotatePortrait.UseVisualStyleBackColor = true;
            // 
            // chkCenterSmaller
            // 
            this.chkCenterSmaller.AutoSize = true;
            this.chkCenterSmaller.Checked = true;
            this.chkCenterSmaller.Location = new Point(10, 44);
            this.chkCenterSmaller.Name = "chkCenterSmaller";
            this.chkCenterSmaller.Size = new Size(102, 19);
            this.chkCenterSmaller.TabIndex = 1;
            this.chkCenterSmaller.Text = "Center smaller";
            this.chkCenterSmaller.UseVisualStyleBackColor = true;
            // 
            // chkCropLarger
            // 
            this.chkCropLarger.AutoSize = true;
            this.chkCropLarger.Checked = true;
            this.chkCropLarger.Location = new Point(10, 66);
            this.chkCropLarger.Name = "chkCropLarger";
            this.chkCropLarger.Size = new Size(160, 19);
            this.chkCropLarger.TabIndex = 2;
            this.chkCropLarger.Text = "Crop larger, max inches:";
            this.chkCropLarger.UseVisualStyleBackColor = true;
            // 
            // txtMaxCrop
            // 
            this.txtMaxCrop.Location = new Point(176, 64);
            this.txtMaxCrop.Name = "txtMaxCrop";
            this.txtMaxCrop.Size = new Size(44, 23);
            this.txtMaxCrop.TabIndex = 3;
            this.txtMaxCrop.Text = "0.25";
            this.txtMaxCrop.TextAlign = HorizontalAlignment.Right;
            // 
            // chkShrinkOther
            // 
            this.chkShrinkOther.AutoSize = true;
            this.chkShrinkOther.Checked = true;
            this.chkShrinkOther.Location = new Point(10, 88);
            this.chkShrinkOther.Name = "chkShrinkOther";
            this.chkShrinkOther.Size = new Size(91, 19);
            this.chkShrinkOther.TabIndex = 4;
            this.chkShrinkOther.Text = "Shrink other";
            this.chkShrinkOther.UseVisualStyleBackColor = true;
            // 
            // btnEqualize
            // 
            this.btnEqualize.Location = new Point(10, 116);
            this.btnEqualize.Name = "btnEqualize";
            this.btnEqualize.Size = new Size(100, 23);
            this.btnEqualize.TabIndex = 5;
            this.btnEqualize.Text = "Equalize";
            this.btnEqualize.UseVisualStyleBackColor = true;
            this.btnEqualize.Click += new EventHandler(this.btnEqualize_Click);
            // 
            // grpSerialize
            // 
            this.grpSerialize.Controls.Add(this.chkAddSerial);
            this.grpSerialize.Controls.Add(this.chkRemoveExisting);
            this.grpSerialize.Controls.Add(this.lblSerialStart);
            this.grpSerialize.Controls.Add(this.txtSerialStart);
            this.grpSerialize.Controls.Add(this.btnSerialize);
            this.grpSerialize.Location = new Point(394, 45);
            this.grpSerialize.Name = "grpSerialize";
            this.grpSerialize.Size = new Size(160, 150);
            this.grpSerialize.TabIndex = 4;
            this.grpSerialize.TabStop = false;
            this.grpSerialize.Text = "Serial numbers";
            // 
            // chkAddSerial
            // 
            this.chkAddSerial.AutoSize = true;
            this.chkAddSerial.Checked = true;
            this.chkAddSerial.Location = new Point(10, 22);
            this.chkAddSerial.Name = "chkAddSerial";
            this.chkAddSerial.Size = new Size(79, 19);
            this.chkAddSerial.TabIndex = 0;
            this.chkAddSerial.Text = "Add serial";
            this.chkAddSerial.UseVisualStyleBackColor = true;
            // 
            // chkRemoveExisting
            // 
            this.chkRemoveExisting.AutoSize = true;
            this.chkRemoveExisting.Checked = true;
            this.chkRemoveExisting.Location = new Point(10, 44);
            this.chkRemoveExisting.Name = "chkRemoveExisting";
            this.chkRemoveExisting.Size = new Size(111, 19);
            this.chkRemoveExisting.TabIndex = 1;
            this.chkRemoveExisting.Text = "Remove existing";
            this.chkRemoveExisting.UseVisualStyleBackColor = true;
            // 
            // lblSerialStart
            // 
            this.lblSerialStart.AutoSize = true;
            this.lblSerialStart.Location = new Point(10, 69);
            this.lblSerialStart.Name = "lblSerialStart";
            this.lblSerialStart.Size = new Size(34, 15);
            this.lblSerialStart.TabIndex = 2;
            this.lblSerialStart.Text = "Start:";
            // 
            // txtSerialStart
            // 
            this.txtSerialStart.Location = new Point(55, 66);
            this.txtSerialStart.Name = "txtSerialStart";
            this.txtSerialStart.Size = new Size(40, 23);
            this.txtSerialStart.TabIndex = 3;
            this.txtSerialStart.Text = "1";
            this.txtSerialStart.TextAlign = HorizontalAlignment.Center;
            // 
            // btnSerialize
            // 
            this.btnSerialize.Location = new Point(10, 116);
            this.btnSerialize.Name = "btnSerialize";
            this.btnSerialize.Size = new Size(100, 23);
            this.btnSerialize.TabIndex = 4;
            this.btnSerialize.Text = "Serialize";
            this.btnSerialize.UseVisualStyleBackColor = true;
            this.btnSerialize.Click += new EventHandler(this.btnSerialize_Click);
            // 
            // grpMakeEven
            // 
            this.grpMakeEven.Controls.Add(this.lblPagesPer);
            this.grpMakeEven.Controls.Add(this.txtPagesPer);
            this.grpMakeEven.Controls.Add(this.chkTwoSided);
            this.grpMakeEven.Controls.Add(this.btnMakeEven);
            this.grpMakeEven.Location = new Point(560, 45);
            this.grpMakeEven.Name = "grpMakeEven";
            this.grpMakeEven.Size = new Size(140, 150);
            this.grpMakeEven.TabIndex = 5;
            this.grpMakeEven.TabStop = false;
            this.grpMakeEven.Text = "Even page counts";
            // 
            // lblPagesPer
            // 
            this.lblPagesPer.AutoSize = true;
            this.lblPagesPer.Location = new Point(10, 25);
            this.lblPagesPer.Name = "lblPagesPer";
            this.lblPagesPer.Size = new Size(62, 15);
            this.lblPagesPer.TabIndex = 0;
            this.lblPagesPer.Text = "Pages per:";
            // 
            // txtPagesPer
            // 
            this.txtPagesPer.Location = new Point(80, 22);
            this.txtPagesPer.Name = "txtPagesPer";
            this.txtPagesPer.Size = new Size(40, 23);
            this.txtPagesPer.TabIndex = 1;
            this.txtPagesPer.Text = "1";
            this.txtPagesPer.TextAlign = HorizontalAlignment.Center;
            // 
            // chkTwoSided
            // 
            this.chkTwoSided.AutoSize = true;
            this.chkTwoSided.Checked = true;
            this.chkTwoSided.Location = new Point(10, 50);
            this.chkTwoSided.Name = "chkTwoSided";
            this.chkTwoSided.Size = new Size(65, 19);
            this.chkTwoSided.TabIndex = 2;
            this.chkTwoSided.Text = "2-sided";
            this.chkTwoSided.UseVisualStyleBackColor = true;
            // 
            // btnMakeEven
            // 
            this.btnMakeEven.Location = new Point(10, 116);
            this.btnMakeEven.Name = "btnMakeEven";
            this.btnMakeEven.Size = new Size(100, 23);
            this.btnMakeEven.TabIndex = 3;
            this.btnMakeEven.Text = "Make even";
            this.btnMakeEven.UseVisualStyleBackColor = true;
            this.btnMakeEven.Click += new EventHandler(this.btnMakeEven_Click);
            // 
            // grpPages
            // 
            this.grpPages.Controls.Add(this.btnTrimFirst);
            this.grpPages.Controls.Add(this.btnTrimLast);
            this.grpPages.Controls.Add(this.btnSlipsheets);
            this.grpPages.Location = new Point(706, 45);
            this.grpPages.Name = "grpPages";
            this.grpPages.Size = new Size(170, 150);
            this.grpPages.TabIndex = 6;
            this.grpPages.TabStop = false;
            this.grpPages.Text = "Pages";
            // 
            // btnTrimFirst
            // 
            this.btnTrimFirst.Location = new Point(10, 22);
            this.btnTrimFirst.Name = "btnTrimFirst";
            this.btnTrimFirst.Size = new Size(150, 23);
            this.btnTrimFirst.TabIndex = 0;
            this.btnTrimFirst.Text = "Trim first page";
            this.btnTrimFirst.UseVisualStyleBackColor = true;
            this.btnTrimFirst.Click += new EventHandler(this.btnTrimFirst_Click);
            // 
            // btnTrimLast
            // 
            this.btnTrimLast.Location = new Point(10, 51);
            this.btnTrimLast.Name = "btnTrimLast";
            this.btnTrimLast.Size = new Size(150, 23);
            this.btnTrimLast.TabIndex = 1;
            this.btnTrimLast.Text = "Trim empty last pages";
            this.btnTrimLast.UseVisualStyleBackColor = true;
            this.btnTrimLast.Click += new EventHandler(this.btnTrimLast_Click);
            // 
            // btnSlipsheets
            // 
            this.btnSlipsheets.Location = new Point(10, 116);
            this.btnSlipsheets.Name = "btnSlipsheets";
            this.btnSlipsheets.Size = new Size(150, 23);
            this.btnSlipsheets.TabIndex = 2;
            this.btnSlipsheets.Text = "Slipsheets...";
            this.btnSlipsheets.UseVisualStyleBackColor = true;
            this.btnSlipsheets.Click += new EventHandler(this.btnSlipsheets_Click);
            // 
            // grdPDFs
            // 
            this.grdPDFs.AllowUserToAddRows = false;
            this.grdPDFs.AllowUserToDeleteRows = false;
            this.grdPDFs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdPDFs.AutoGenerateColumns = false;
            this.grdPDFs.Columns.AddRange(new DataGridViewColumn[] { this.colFileName, this.colPageCount, this.colPageSizes, this.colError });
            this.grdPDFs.Location = new Point(12, 201);
            this.grdPDFs.Name = "grdPDFs";
            this.grdPDFs.ReadOnly = true;
            this.grdPDFs.RowHeadersVisible = false;
            this.grdPDFs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdPDFs.Size = new Size(864, 331);
            this.grdPDFs.TabIndex = 7;
            this.grdPDFs.KeyDown += new KeyEventHandler(this.grdPDFs_KeyDown);
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FileName";
            this.colFileName.HeaderText = "File Name";
            this.colFileName.Name = "colFileName";
            this.colFileName.Width = 300;
            // 
            // colPageCount
            // 
            this.colPageCount.DataPropertyName = "PageCount";
            this.colPageCount.HeaderText = "Pages";
            this.colPageCount.Name = "colPageCount";
            this.colPageCount.Width = 60;
            // 
            // colPageSizes
            // 
            this.colPageSizes.DataPropertyName = "PageSizes";
            this.colPageSizes.HeaderText = "Page Sizes";
            this.colPageSizes.Name = "colPageSizes";
            this.colPageSizes.Width = 250;
            // 
            // colError
            // 
            this.colError.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colError.DataPropertyName = "Error";
            this.colError.HeaderText = "Error";
            this.colError.Name = "colError";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.statusMessage, this.statusTotals, this.progressBar });
            this.statusStrip1.Location = new Point(0, 538);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(888, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusMessage
            // 
            this.statusMessage.Name = "statusMessage";
            this.statusMessage.Size = new Size(500, 17);
            this.statusMessage.Spring = true;
            this.statusMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusTotals
            // 
            this.statusTotals.Name = "statusTotals";
            this.statusTotals.Size = new Size(200, 17);
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(150, 16);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(888, 560);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.grpReports);
            this.Controls.Add(this.grpEqualize);
            this.Controls.Add(this.grpSerialize);
            this.Controls.Add(this.grpMakeEven);
            this.Controls.Add(this.grpPages);
            this.Controls.Add(this.grdPDFs);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.MinimumSize = new Size(904, 400);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PDFX Helper";
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.grpReports.ResumeLayout(false);
            this.grpEqualize.ResumeLayout(false);
            this.grpEqualize.PerformLayout();
            this.grpSerialize.ResumeLayout(false);
            this.grpSerialize.PerformLayout();
            this.grpMakeEven.ResumeLayout(false);
            this.grpMakeEven.PerformLayout();
            this.grpPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPDFs)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
