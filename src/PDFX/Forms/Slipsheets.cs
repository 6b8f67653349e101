/*
 * Lets the user set up slipsheets: text position, font, text or list, counter, custom PDF, frame,
 * and the preview and save options. Most controls are bound to Properties.Settings.Default with
 * OnPropertyChanged, so each edit goes straight into the settings object. The three combo boxes
 * are not bound, so btnOk_Click copies their selections back, then writes the settings to disk
 * only if SaveSettings is set. SetFont and setSlipsheetText refresh the display from the settings,
 * both when the form is built and after the font and text dialogs close. The help button,
 * HelpRequested and F1 all lead to OpenHelp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace PDFXHelper
{
    internal class Slipsheets : Form
    {
        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusMessage;
        private TextBox txtCustomPDF;
        private Button btnCustom;
        private Label lblCounter;
        private TextBox txtStarting;
        private Label lblStarting;
        private TextBox txtSlipsheetText;
        private TextBox txtFont;
        private Button btnFont;
        private TextBox txtInchesBottom;
        private Label lblHorizontal;
        private OpenFileDialog openFileDialog1;
        private FontDialog fontDialog1;
        private Label lblVertical;
        private Button btnOk;
        private Button btnCancel;
        private Panel panel1;
        private CheckBox chkDoubleSided;
        private Label lblFromBottom;
        private ComboBox cmbVertAlign;
        private TextBox txtInchesLeft;
        private Label lblFromLeft;
        private ComboBox cmbHorAlign;
        private ComboBox cmbCounter;
        private TextBox txtFrameThickness;
        private Label lblThickness;
        private TextBox txtFrameMargin;
        private Label lblMargin;
        private CheckBox chkFrame;
        private CheckBox chkPreviewOnly;
        private CheckBox chkSave;
        private Button btnSlipText;

        /// <summary>
        /// Form to configure slipsheets.
        /// </summary>
        internal Slipsheets()
        {
            // Controls must exist before the combos are filled. Setting DataSource and
            // SelectedItem raises SelectedIndexChanged, which sets whether the distance boxes are
            // enabled and seeds the counter start box.
            InitializeComponent();

            cmbVertAlign.DataSource = Properties.Settings.Default.VertAlignList;
            cmbVertAlign.SelectedItem = Properties.Settings.Default.VertAlign;

            cmbHorAlign.DataSource = Properties.Settings.Default.HorAlignList;
            cmbHorAlign.SelectedItem = Properties.Settings.Default.HorAlign;

            cmbCounter.DataSource = Properties.Settings.Default.CounterStyleList;
            cmbCounter.SelectedItem = Properties.Settings.Default.CounterStyle;

            SetFont();
            setSlipsheetText();

            // chkFrame.Checked is assigned in InitializeComponent before its CheckedChanged
            // handler is attached, so the frame boxes are synced by hand here.
            txtFrameMargin.Enabled = chkFrame.Checked;
            txtFrameThickness.Enabled = chkFrame.Checked;
        }

        /// <summary>
        /// The inch box is editable only when "Distance" is the chosen alignment.
        /// </summary>
        private void cmbVertAlign_SelectedIndexChanged(object sender, EventArgs e) => txtInchesBottom.Enabled = (cmbVertAlign.SelectedValue.ToString() == "Distance");

        private void cmbHorAlign_SelectedIndexChanged(object sender, EventArgs e) => txtInchesLeft.Enabled = (cmbHorAlign.SelectedValue.ToString() == "Distance");

        /// <summary>
        /// Setting Handled drops the key. Backspace (char 8), digits and '.' get through.
        /// </summary>
        private void txtDecimal_KeyPress(object sender, KeyPressEventArgs e) => e.Handled = (e.KeyChar != (char)8) && (!char.IsDigit(e.KeyChar)) && (!(e.KeyChar == '.'));

        private void btnFont_Click(object sender, EventArgs e)
        {
            fontDialog1.ShowEffects = false;
            fontDialog1.Font = Properties.Settings.Default.Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.Font = fontDialog1.Font;
                SetFont();
            }
        }

        /// <summary>
        /// Shows the chosen face at a fixed 9 pt with matching bold or italic, while the text gives
        /// the real size. For example, Arial bold at 12 shows "Arial Bold 12 pts".
        /// </summary>
        private void SetFont()
        {
            string styleText = string.Empty;
            if ((Properties.Settings.Default.Font.Bold) && (Properties.Settings.Default.Font.Italic))
            {
                txtFont.Font = new Font(Properties.Settings.Default.Font.Name, 9, FontStyle.Bold | FontStyle.Italic);
                styleText = "Bold Italic";
            }
            else if (Properties.Settings.Default.Font.Bold)
            {
                txtFont.Font = new Font(Properties.Settings.Default.Font.Name, 9, FontStyle.Bold);
                styleText = "Bold";
            }
            else if (Properties.Settings.Default.Font.Italic)
            {
                txtFont.Font = new Font(Properties.Settings.Default.Font.Name, 9, FontStyle.Italic);
                styleText = "Italic";
            }
            else
            {
                txtFont.Font = new Font(Properties.Settings.Default.Font.Name, 9, FontStyle.Regular);
            }
            txtFont.Text = $"{Properties.Settings.Default.Font.Name} {styleText} {Properties.Settings.Default.Font.Size} pts";
        }

        /// <summary>
        /// Every key is swallowed, so the font can change only through btnFont.
        /// </summary>
        private void txtFont_KeyPress(object sender, KeyPressEventArgs e) => e.Handled = true;

        private void btnSlipText_Click(object sender, EventArgs e)
        {
            using (GetTextList text = new GetTextList())
            {
                // On OK, setSlipsheetText re-reads HasMulti so the text box matches whether a list
                // now exists.
                text.ShowDialog();
                if (text.DialogResult == DialogResult.OK)
                {
                    setSlipsheetText();
                }
            }
        }

        /// <summary>
        /// Because txtSlipsheetText is bound to SlipsheetText, both the placeholder text and Clear
        /// are carried into that setting. This also runs from the constructor.
        /// </summary>
        private void setSlipsheetText()
        {
            if (Properties.Settings.Default.HasMulti)
            {
                txtSlipsheetText.Text = "List entered. Delete list to enter text.";
                txtSlipsheetText.Enabled = false;
                return;
            }
            else
            {
                txtSlipsheetText.Enabled = true;
                txtSlipsheetText.Clear();
                // Moves focus forward from btnSlipText (TabIndex 10) to the next tab stop in
                // panel1, without wrapping.
                panel1.SelectNextControl(btnSlipText, true, true, true, false);
            }
        }

        private void cmbCounter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first character of the style picks the mode. "N" empties and disables the start
            // box. Any other style seeds it with that character, so a style starting "1" gives "1"
            // and one starting "A" gives "A". The box is bound to CounterStart, so the setting
            // resets too, including during construction.
            string counterType = cmbCounter.SelectedItem.ToString().Substring(0, 1);
            if (counterType == "N")
                counterType = string.Empty;

            txtStarting.Text = counterType;
            txtStarting.Enabled = counterType != string.Empty;
        }

        private void txtStarting_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In "1" styles only digits are allowed. In "A" styles only letters, which are
            // uppercased. Other styles are not filtered, and MaxLength caps the entry at 4
            // characters.
            switch (cmbCounter.SelectedItem.ToString().Substring(0, 1))
            {
                case "1":
                    e.Handled = (e.KeyChar != (char)8) && (!char.IsDigit(e.KeyChar));
                    break;
                case "A":
                    e.Handled = (e.KeyChar != (char)8) && (!char.IsLetter(e.KeyChar));
                    e.KeyChar = char.ToUpper(e.KeyChar);
                    break;
            }
        }

        private void btnCustom_Click(object sender, EventArgs e)
        {
            using (var selectFile = new Ookii.Dialogs.WinForms.VistaOpenFileDialog
            {
                Multiselect = false,
                InitialDirectory = txtCustomPDF.Text,
                DefaultExt = "*.PDF",
                Title = "Locate your custom PDF slipsheet"
            })
            {
                // A chosen file still goes through processCustomPDFFileName for the extension
                // check.
                if (selectFile.ShowDialog() == DialogResult.OK)
                    processCustomPDFFileName(selectFile.FileName);
            }
        }

        private void txtCustomPDF_Leave(object sender, EventArgs e)
        {
            // Only a path that exists is re-checked. Double-sided is disabled whenever the box
            // holds any text, even a path that does not exist.
            if (File.Exists(txtCustomPDF.Text))
                processCustomPDFFileName(txtCustomPDF.Text);
            
            chkDoubleSided.Enabled = (txtCustomPDF.Text.Length == 0);
        }

        private void processCustomPDFFileName(string customPDF)
        {
            // FullName turns a relative path into an absolute one. Callers pass only an existing
            // file or a file picked in the dialog.
            FileInfo slipsheetFile = new FileInfo(customPDF);
            if (slipsheetFile.FullName.Length > 0)
            {
                // The check ignores case: "a.PDF" is accepted, while "a.txt" clears the box and
                // shows the message.
                if (slipsheetFile.Extension.ToLower() != ".pdf")
                {
                    statusMessage.Text = "That is not a PDF!";
                    txtCustomPDF.Clear();
                }
                else
                {
                    statusMessage.Text = string.Empty;
                    txtCustomPDF.Text = slipsheetFile.FullName;
                }
            }
        }

        private void chkFrame_CheckedChanged(object sender, EventArgs e)
        {
            txtFrameMargin.Enabled = chkFrame.Checked;
            txtFrameThickness.Enabled = chkFrame.Checked;
        }

        private void txtFrameMargin_Enter(object sender, EventArgs e) => statusMessage.Text = "Enter the frame's margin in points";
        private void txtFrameThickness_Enter(object sender, EventArgs e) => statusMessage.Text = "Enter the frame's thickness in points";

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only these selections need copying. The bound controls have already updated their
            // settings.
            Properties.Settings.Default.HorAlign = cmbHorAlign.SelectedItem.ToString();
            Properties.Settings.Default.VertAlign = cmbVertAlign.SelectedItem.ToString();
            Properties.Settings.Default.CounterStyle = cmbCounter.SelectedItem.ToString();

            if (Properties.Settings.Default.SaveSettings)
                Properties.Settings.Default.Save();

            // Setting DialogResult closes the modal form.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnCancel also has DialogResult.Cancel set in the designer.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.Cancel;
        
        private void Slipsheets_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel stops the form from entering help-cursor mode after OpenHelp runs.
            Cursor.Current = Cursors.Default;
            OpenHelp();
            e.Cancel = true;
        }

        private void Slipsheets_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OpenHelp();
            // Handled keeps the request from going on to the parent.
            hlpevent.Handled = true;
        }

        //Mono turns no F1 into a help request: raise it here, as Windows does
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only F1 is intercepted; every other key takes the default path.
            if (keyData != Keys.F1)
                return base.ProcessCmdKey(ref msg, keyData);
            // Returning true marks F1 as handled, so it is processed only once.
            OnHelpRequested(new HelpEventArgs(MousePosition));
            return true;
        }

        private void OpenHelp()
        {
            try
            {
                // Any exception from opening the help file is reported in a message box instead of
                // being thrown.
                Functions.openFile(Properties.Settings.Default.HelpFile2);
            }
            catch(Exception ex)
            {
                using (new DialogCenteringService(this))
                {
                    MessageBox.Show("Can't find or open the file help2.pdf" + Environment.NewLine + "More info: " + ex.Message,
                        "File not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void txtField_Leave(object sender, EventArgs e) => statusMessage.Text = string.Empty;
        
        private void txtInches_Leave(object sender, EventArgs e)
        {
            TextBox thisSender = sender as TextBox;
            // Normalises to three decimals, so "1.5" becomes "1.500". Through the binding, this
            // also updates VertDistance or HorDistance.
            thisSender.Text = Functions.toFloat(thisSender.Text).ToString("0.000");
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
        /// Initial values are assigned before the event handlers are attached, so handlers such as
        /// chkFrame_CheckedChanged do not run during setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new StatusStrip();
            this.statusMessage = new ToolStripStatusLabel();
            this.lblVertical = new Label();
            this.lblCounter = new Label();
            this.lblHorizontal = new Label();
            this.lblStarting = new Label();
            this.txtFont = new TextBox();
            this.btnFont = new Button();
            this.btnCustom = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.fontDialog1 = new FontDialog();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.panel1 = new Panel();
            this.btnSlipText = new Button();
            this.chkSave = new CheckBox();
            this.chkPreviewOnly = new CheckBox();
            this.txtFrameThickness = new TextBox();
            this.lblThickness = new Label();
            this.txtFrameMargin = new TextBox();
            this.lblMargin = new Label();
            this.chkFrame = new CheckBox();
            this.cmbCounter = new ComboBox();
            this.lblFromBottom = new Label();
            this.cmbVertAlign = new ComboBox();
            this.txtInchesLeft = new TextBox();
            this.lblFromLeft = new Label();
            this.cmbHorAlign = new ComboBox();
            this.chkDoubleSided = new CheckBox();
            this.txtCustomPDF = new TextBox();
            this.txtInchesBottom = new TextBox();
            this.txtSlipsheetText = new TextBox();
            this.txtStarting = new TextBox();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.statusMessage });
            this.statusStrip1.Location = new Point(0, 346);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(424, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusMessage
            // 
            this.statusMessage.Name = "statusMessage";
            this.statusMessage.Size = new Size(409, 17);
            this.statusMessage.Spring = true;
            this.statusMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVertical
            // 
            this.lblVertical.AutoSize = true;
            this.lblVertical.Location = new Point(33, 11);
            this.lblVertical.Name = "lblVertical";
            this.lblVertical.Size = new Size(105, 15);
            this.lblVertical.TabIndex = 0;
            this.lblVertical.Text = "Vertical alignment:";
            // 
            // lblCounter
            // 
            this.lblCounter.AutoSize = true;
            this.lblCounter.Location = new Point(87, 150);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new Size(53, 15);
            this.lblCounter.TabIndex = 12;
            this.lblCounter.Text = "Counter:";
            // 
            // lblHorizontal
            // 
            this.lblHorizontal.AutoSize = true;
            this.lblHorizontal.Location = new Point(16, 46);
            this.lblHorizontal.Name = "lblHorizontal";
            this.lblHorizontal.Size = new Size(122, 15);
            this.lblHorizontal.TabIndex = 4;
            this.lblHorizontal.Text = "Horizontal alignment:";
            // 
            // lblStarting
            // 
            this.lblStarting.AutoSize = true;
            this.lblStarting.Location = new Point(219, 150);
            this.lblStarting.Name = "lblStarting";
            this.lblStarting.Size = new Size(34, 15);
            this.lblStarting.TabIndex = 14;
            this.lblStarting.Text = "Start:";
            // 
            // txtFont
            // 
            this.txtFont.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtFont.Location = new Point(143, 78);
            this.txtFont.Name = "txtFont";
            this.txtFont.Size = new Size(233, 23);
            this.txtFont.TabIndex = 9;
            this.txtFont.TabStop = false;
            this.txtFont.KeyPress += new KeyPressEventHandler(this.txtFont_KeyPress);
            // 
            // btnFont
            // 
            this.btnFont.Location = new Point(63, 77);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new Size(75, 23);
            this.btnFont.TabIndex = 8;
            this.btnFont.Text = "Font";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new EventHandler(this.btnFont_Click);
            // 
            // btnCustom
            // 
            this.btnCustom.Location = new Point(52, 181);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new Size(87, 23);
            this.btnCustom.TabIndex = 17;
            this.btnCustom.Text = "Custom PDF";
            this.btnCustom.UseVisualStyleBackColor = true;
            this.btnCustom.Click += new EventHandler(this.btnCustom_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // fontDialog1
            // 
            this.fontDialog1.Font = new Font("Arial Rounded MT Bold", 72F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fontDialog1.FontMustExist = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(107, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(242, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSlipText);
            this.panel1.Controls.Add(this.chkSave);
            this.panel1.Controls.Add(this.chkPreviewOnly);
            this.panel1.Controls.Add(this.txtFrameThickness);
            this.panel1.Controls.Add(this.lblThickness);
            this.panel1.Controls.Add(this.txtFrameMargin);
            this.panel1.Controls.Add(this.lblMargin);
            this.panel1.Controls.Add(this.chkFrame);
            this.panel1.Controls.Add(this.cmbCounter);
            this.panel1.Controls.Add(this.lblFromBottom);
            this.panel1.Controls.Add(this.cmbVertAlign);
            this.panel1.Controls.Add(this.txtInchesLeft);
            this.panel1.Controls.Add(this.lblFromLeft);
            this.panel1.Controls.Add(this.cmbHorAlign);
            this.panel1.Controls.Add(this.chkDoubleSided);
            this.panel1.Controls.Add(this.txtCustomPDF);
            this.panel1.Controls.Add(this.lblHorizontal);
            this.panel1.Controls.Add(this.btnCustom);
            this.panel1.Controls.Add(this.lblVertical);
            this.panel1.Controls.Add(this.txtInchesBottom);
            this.panel1.Controls.Add(this.btnFont);
            this.panel1.Controls.Add(this.txtFont);
            this.panel1.Controls.Add(this.lblCounter);
            this.panel1.Controls.Add(this.txtSlipsheetText);
            this.panel1.Controls.Add(this.txtStarting);
            this.panel1.Controls.Add(this.lblStarting);
            this.panel1.Location = new Point(16, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(392, 285);
            this.panel1.TabIndex = 0;
            // 
            // btnSlipText
            // 
            this.btnSlipText.Location = new Point(48, 111);
            this.btnSlipText.Name = "btnSlipText";
            this.btnSlipText.Size = new Size(91, 23);
            this.btnSlipText.TabIndex = 10;
            this.btnSlipText.Text = "Slipsheet Text";
            this.btnSlipText.UseVisualStyleBackColor = true;
            this.btnSlipText.Click += new EventHandler(this.btnSlipText_Click);
            // 
            // chkSave
            // 
            this.chkSave.AutoSize = true;
            this.chkSave.CheckAlign = ContentAlignment.MiddleRight;
            this.chkSave.Checked = Properties.Settings.Default.SaveSettings;
            this.chkSave.CheckState = CheckState.Checked;
            this.chkSave.DataBindings.Add(new Binding("Checked", Properties.Settings.Default, "SaveSettings", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkSave.Location = new Point(277, 254);
            this.chkSave.Name = "chkSave";
            this.chkSave.Size = new Size(99, 19);
            this.chkSave.TabIndex = 25;
            this.chkSave.Text = "Save settings?";
            this.chkSave.UseVisualStyleBackColor = true;
            // 
            // chkPreviewOnly
            // 
            this.chkPreviewOnly.AutoSize = true;
            this.chkPreviewOnly.CheckAlign = ContentAlignment.MiddleRight;
            this.chkPreviewOnly.Checked = Properties.Settings.Default.PreviewOnly;
            this.chkPreviewOnly.CheckState = CheckState.Checked;
            this.chkPreviewOnly.DataBindings.Add(new Binding("Checked", Properties.Settings.Default, "PreviewOnly", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkPreviewOnly.Location = new Point(59, 254);
            this.chkPreviewOnly.Name = "chkPreviewOnly";
            this.chkPreviewOnly.Size = new Size(98, 19);
            this.chkPreviewOnly.TabIndex = 24;
            this.chkPreviewOnly.Text = "Preview only?";
            this.chkPreviewOnly.UseVisualStyleBackColor = true;
            // 
            // txtFrameThickness
            // 
            this.txtFrameThickness.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "FrameThickness", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtFrameThickness.Location = new Point(346, 217);
            this.txtFrameThickness.Name = "txtFrameThickness";
            this.txtFrameThickness.Size = new Size(30, 23);
            this.txtFrameThickness.TabIndex = 23;
            this.txtFrameThickness.Text = Properties.Settings.Default.FrameThickness;
            this.txtFrameThickness.TextAlign = HorizontalAlignment.Center;
            this.txtFrameThickness.Enter += new EventHandler(this.txtFrameThickness_Enter);
            this.txtFrameThickness.Leave += new EventHandler(this.txtField_Leave);
            // 
            // lblThickness
            // 
            this.lblThickness.AutoSize = true;
            this.lblThickness.Location = new Point(282, 220);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new Size(61, 15);
            this.lblThickness.TabIndex = 22;
            this.lblThickness.Text = "Thickness:";
            // 
            // txtFrameMargin
            // 
            this.txtFrameMargin.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "FrameMargin", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtFrameMargin.Location = new Point(229, 217);
            this.txtFrameMargin.Name = "txtFrameMargin";
            this.txtFrameMargin.Size = new Size(30, 23);
            this.txtFrameMargin.TabIndex = 21;
            this.txtFrameMargin.Text = Properties.Settings.Default.FrameMargin;
            this.txtFrameMargin.TextAlign = HorizontalAlignment.Center;
            this.txtFrameMargin.Enter += new EventHandler(this.txtFrameMargin_Enter);
            this.txtFrameMargin.Leave += new EventHandler(this.txtField_Leave);
            // 
            // lblMargin
            // 
            this.lblMargin.AutoSize = true;
            this.lblMargin.Location = new Point(178, 220);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new Size(48, 15);
            this.lblMargin.TabIndex = 20;
            this.lblMargin.Text = "Margin:";
            // 
            // chkFrame
            // 
            this.chkFrame.AutoSize = true;
            this.chkFrame.CheckAlign = ContentAlignment.MiddleRight;
            this.chkFrame.Checked = Properties.Settings.Default.Frame;
            this.chkFrame.DataBindings.Add(new Binding("Checked", Properties.Settings.Default, "Frame", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkFrame.Location = new Point(90, 219);
            this.chkFrame.Name = "chkFrame";
            this.chkFrame.Size = new Size(67, 19);
            this.chkFrame.TabIndex = 19;
            this.chkFrame.Text = "Frame? ";
            this.chkFrame.UseVisualStyleBackColor = true;
            this.chkFrame.CheckedChanged += new EventHandler(this.chkFrame_CheckedChanged);
            // 
            // cmbCounter
            // 
            this.cmbCounter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCounter.FlatStyle = FlatStyle.Popup;
            this.cmbCounter.Location = new Point(143, 147);
            this.cmbCounter.Name = "cmbCounter";
            this.cmbCounter.Size = new Size(73, 23);
            this.cmbCounter.TabIndex = 13;
            this.cmbCounter.SelectedIndexChanged += new EventHandler(this.cmbCounter_SelectedIndexChanged);
            // 
            // lblFromBottom
            // 
            this.lblFromBottom.AutoSize = true;
            this.lblFromBottom.Location = new Point(226, 11);
            this.lblFromBottom.Name = "lblFromBottom";
            this.lblFromBottom.Size = new Size(116, 15);
            this.lblFromBottom.TabIndex = 2;
            this.lblFromBottom.Text = "Inches from bottom:";
            // 
            // cmbVertAlign
            // 
            this.cmbVertAlign.DisplayMember = "Center";
            this.cmbVertAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVertAlign.FlatStyle = FlatStyle.Popup;
            this.cmbVertAlign.Location = new Point(143, 8);
            this.cmbVertAlign.Name = "cmbVertAlign";
            this.cmbVertAlign.Size = new Size(72, 23);
            this.cmbVertAlign.TabIndex = 1;
            this.cmbVertAlign.ValueMember = "Center";
            this.cmbVertAlign.SelectedIndexChanged += new EventHandler(this.cmbVertAlign_SelectedIndexChanged);
            // 
            // txtInchesLeft
            // 
            this.txtInchesLeft.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "HorDistance", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtInchesLeft.Enabled = false;
            this.txtInchesLeft.Location = new Point(346, 43);
            this.txtInchesLeft.Name = "txtInchesLeft";
            this.txtInchesLeft.Size = new Size(30, 23);
            this.txtInchesLeft.TabIndex = 7;
            this.txtInchesLeft.Text = Properties.Settings.Default.HorDistance;
            this.txtInchesLeft.TextAlign = HorizontalAlignment.Right;
            this.txtInchesLeft.KeyPress += new KeyPressEventHandler(this.txtDecimal_KeyPress);
            this.txtInchesLeft.Leave += new EventHandler(this.txtInches_Leave);
            // 
            // lblFromLeft
            // 
            this.lblFromLeft.AutoSize = true;
            this.lblFromLeft.Location = new Point(229, 46);
            this.lblFromLeft.Name = "lblFromLeft";
            this.lblFromLeft.Size = new Size(113, 15);
            this.lblFromLeft.TabIndex = 6;
            this.lblFromLeft.Text = "Inches from the left:";
            // 
            // cmbHorAlign
            // 
            this.cmbHorAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbHorAlign.FlatStyle = FlatStyle.Popup;
            this.cmbHorAlign.Location = new Point(143, 43);
            this.cmbHorAlign.Name = "cmbHorAlign";
            this.cmbHorAlign.Size = new Size(73, 23);
            this.cmbHorAlign.TabIndex = 5;
            this.cmbHorAlign.SelectedIndexChanged += new EventHandler(this.cmbHorAlign_SelectedIndexChanged);
            // 
            // chkDoubleSided
            // 
            this.chkDoubleSided.AutoSize = true;
            this.chkDoubleSided.Checked = Properties.Settings.Default.DoubleSided;
            this.chkDoubleSided.DataBindings.Add(new Binding("Checked", Properties.Settings.Default, "DoubleSided", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkDoubleSided.Location = new Point(315, 149);
            this.chkDoubleSided.Name = "chkDoubleSided";
            this.chkDoubleSided.Size = new Size(65, 19);
            this.chkDoubleSided.TabIndex = 16;
            this.chkDoubleSided.Text = "2-sided";
            this.chkDoubleSided.UseVisualStyleBackColor = true;
            // 
            // txtCustomPDF
            // 
            this.txtCustomPDF.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "CustomPDF", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustomPDF.Location = new Point(143, 182);
            this.txtCustomPDF.Name = "txtCustomPDF";
            this.txtCustomPDF.Size = new Size(233, 23);
            this.txtCustomPDF.TabIndex = 18;
            this.txtCustomPDF.Text = Properties.Settings.Default.CustomPDF;
            this.txtCustomPDF.Leave += new EventHandler(this.txtCustomPDF_Leave);
            // 
            // txtInchesBottom
            // 
            this.txtInchesBottom.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "VertDistance", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtInchesBottom.Enabled = false;
            this.txtInchesBottom.Location = new Point(346, 8);
            this.txtInchesBottom.Name = "txtInchesBottom";
            this.txtInchesBottom.Size = new Size(30, 23);
            this.txtInchesBottom.TabIndex = 3;
            this.txtInchesBottom.Text = Properties.Settings.Default.VertDistance;
            this.txtInchesBottom.TextAlign = HorizontalAlignment.Right;
            this.txtInchesBottom.KeyPress += new KeyPressEventHandler(this.txtDecimal_KeyPress);
            this.txtInchesBottom.Leave += new EventHandler(this.txtInches_Leave);
            // 
            // txtSlipsheetText
            // 
            this.txtSlipsheetText.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "SlipsheetText", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtSlipsheetText.Location = new Point(143, 112);
            this.txtSlipsheetText.Name = "txtSlipsheetText";
            this.txtSlipsheetText.Size = new Size(233, 23);
            this.txtSlipsheetText.TabIndex = 11;
            this.txtSlipsheetText.Text = Properties.Settings.Default.SlipsheetText;
            // 
            // txtStarting
            // 
            this.txtStarting.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "CounterStart", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtStarting.Location = new Point(256, 147);
            this.txtStarting.MaxLength = 4;
            this.txtStarting.Name = "txtStarting";
            this.txtStarting.Size = new Size(24, 23);
            this.txtStarting.TabIndex = 15;
            this.txtStarting.Text = Properties.Settings.Default.CounterStart;
            this.txtStarting.TextAlign = HorizontalAlignment.Center;
            this.txtStarting.KeyPress += new KeyPressEventHandler(this.txtStarting_KeyPress);
            // 
            // Slipsheets
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 368);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Slipsheets";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Slipsheet Configuration";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Slipsheets_HelpButtonClicked);
            this.HelpRequested += new HelpEventHandler(this.Slipsheets_HelpRequested);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
