/*
 * Edits the slipsheet text list along with the lines-per-slipsheet and counter-placeholder
 * settings. The list is loaded from MultiLines in the constructor and written back only on Ok. The
 * two small boxes are data-bound and change their settings as the text changes, so Cancel leaves
 * those edits in place.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PDFXHelper
{
    internal class GetTextList : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblLines;
        private TextBox txtLines;
        private Label lblLinesPerSlip;
        private TextBox txtLinesPerSlip;
        private Label lblPlaceholder;
        private TextBox txtPlaceholder;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// Form to enter the slipsheet text as a list, one entry a line.
        /// </summary>
        internal GetTextList()
        {
            InitializeComponent();
            txtLines.Lines = Properties.Settings.Default.MultiLines.Cast<string>().ToArray();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            StringCollection multiLines = new StringCollection();
            // A line holding only spaces is dropped, but kept lines are not trimmed: the lines
            // "A", "  " and " B" give "A" and " B".
            multiLines.AddRange(txtLines.Lines.Where(line => line.Trim().Length > 0).ToArray());
            Properties.Settings.Default.MultiLines = multiLines;
            // False when every line was blank.
            Properties.Settings.Default.HasMulti = multiLines.Count > 0;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.Cancel;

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
            this.lblLines = new Label();
            this.txtLines = new TextBox();
            this.lblLinesPerSlip = new Label();
            this.txtLinesPerSlip = new TextBox();
            this.lblPlaceholder = new Label();
            this.txtPlaceholder = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblLines
            // 
            this.lblLines.AutoSize = true;
            this.lblLines.Location = new Point(13, 12);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new Size(207, 15);
            this.lblLines.TabIndex = 0;
            this.lblLines.Text = "Slipsheet text, one entry on each line:";
            // 
            // txtLines
            // 
            this.txtLines.AcceptsReturn = true;
            this.txtLines.Location = new Point(16, 32);
            this.txtLines.Multiline = true;
            this.txtLines.Name = "txtLines";
            this.txtLines.ScrollBars = ScrollBars.Both;
            this.txtLines.Size = new Size(360, 200);
            this.txtLines.TabIndex = 1;
            this.txtLines.WordWrap = false;
            // 
            // lblLinesPerSlip
            // 
            this.lblLinesPerSlip.AutoSize = true;
            this.lblLinesPerSlip.Location = new Point(13, 246);
            this.lblLinesPerSlip.Name = "lblLinesPerSlip";
            this.lblLinesPerSlip.Size = new Size(112, 15);
            this.lblLinesPerSlip.TabIndex = 2;
            this.lblLinesPerSlip.Text = "Lines per slipsheet:";
            // 
            // txtLinesPerSlip
            // 
            this.txtLinesPerSlip.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "LinesPerSlip", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtLinesPerSlip.Location = new Point(131, 243);
            this.txtLinesPerSlip.Name = "txtLinesPerSlip";
            this.txtLinesPerSlip.Size = new Size(30, 23);
            this.txtLinesPerSlip.TabIndex = 3;
            this.txtLinesPerSlip.Text = Properties.Settings.Default.LinesPerSlip;
            this.txtLinesPerSlip.TextAlign = HorizontalAlignment.Center;
            // 
            // lblPlaceholder
            // 
            this.lblPlaceholder.AutoSize = true;
            this.lblPlaceholder.Location = new Point(185, 246);
            this.lblPlaceholder.Name = "lblPlaceholder";
            this.lblPlaceholder.Size = new Size(121, 15);
            this.lblPlaceholder.TabIndex = 4;
            this.lblPlaceholder.Text = "Counter placeholder:";
            // 
            // txtPlaceholder
            // 
            this.txtPlaceholder.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "CounterPlaceholder", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtPlaceholder.Location = new Point(312, 243);
            this.txtPlaceholder.Name = "txtPlaceholder";
            this.txtPlaceholder.Size = new Size(64, 23);
            this.txtPlaceholder.TabIndex = 5;
            this.txtPlaceholder.Text = Properties.Settings.Default.CounterPlaceholder;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(99, 283);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(218, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // GetTextList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(392, 320);
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.txtLines);
            this.Controls.Add(this.lblLinesPerSlip);
            this.Controls.Add(this.txtLinesPerSlip);
            this.Controls.Add(this.lblPlaceholder);
            this.Controls.Add(this.txtPlaceholder);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetTextList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Slipsheet Text List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
