/*
 * Shows a small borderless panel with read-only boxes giving the row and column span of an Excel
 * range. ShowDlg shows it owned by the window behind a raw handle, and SetRange fills in the two
 * boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace nortaLix.Forms
{
    public class FrmCrossPos : Form
    {
        private IContainer components;

        private Label lblRow;

        private TextBox txtRow;

        private TextBox txtCol;

        private Label lblCol;

        private Panel panel1;
        public FrmCrossPos()
        {
            InitializeComponent();
            this.ControlBox = false;
        }

        public void ShowDlg(IntPtr hwnd)
        {
            // Control.FromHandle returns null when the handle does not belong to a WinForms
            // control.
            IWin32Window owner = Control.FromHandle(hwnd);
            this.Show(owner);
        }

        /// <summary>
        /// A single row or column prints as one number; a span prints as "first:last", for example
        /// a range starting at row 3 with 4 rows gives "3:6" (3 + 4 - 1).
        /// </summary>
        public void SetRange(Microsoft.Office.Interop.Excel.Range rng)
        {
            if (rng.Rows.Count == 1)
            {
                txtRow.Text = rng.Row.ToString();
            }
            else
            {
                txtRow.Text = string.Format("{0}:{1}", rng.Row.ToString(), (rng.Row + rng.Rows.Count - 1).ToString());
            }
            
            if (rng.Columns.Count == 1)
            {
                txtCol.Text = rng.Column.ToString();
            }
            else
            {
                txtCol.Text = string.Format("{0}:{1}", rng.Column.ToString(), (rng.Column + rng.Columns.Count - 1).ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblRow = new Label();
            this.txtRow = new TextBox();
            this.txtCol = new TextBox();
            this.lblCol = new Label();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new Point(12, 13);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new Size(29, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Row";
            this.txtRow.BackColor = Color.White;
            this.txtRow.BorderStyle = BorderStyle.FixedSingle;
            this.txtRow.Location = new Point(62, 10);
            this.txtRow.Name = "txtRow";
            this.txtRow.ReadOnly = true;
            this.txtRow.Size = new Size(74, 20);
            this.txtRow.TabIndex = 1;
            this.txtRow.TextAlign = HorizontalAlignment.Center;
            this.txtCol.BackColor = Color.White;
            this.txtCol.BorderStyle = BorderStyle.FixedSingle;
            this.txtCol.Location = new Point(62, 39);
            this.txtCol.Name = "txtCol";
            this.txtCol.ReadOnly = true;
            this.txtCol.Size = new Size(74, 20);
            this.txtCol.TabIndex = 3;
            this.txtCol.TextAlign = HorizontalAlignment.Center;
            this.lblCol.AutoSize = true;
            this.lblCol.Location = new Point(12, 42);
            this.lblCol.Name = "lblCol";
            this.lblCol.Size = new Size(42, 13);
            this.lblCol.TabIndex = 2;
            this.lblCol.Text = "Column";
            this.panel1.BackColor = Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.lblRow);
            this.panel1.Controls.Add(this.txtCol);
            this.panel1.Controls.Add(this.txtRow);
            this.panel1.Controls.Add(this.lblCol);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(147, 67);
            this.panel1.TabIndex = 4;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.MenuHighlight;
            this.ClientSize = new Size(149, 69);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmCrossPos";
            this.Padding = new Padding(1);
            this.ShowInTaskbar = false;
            this.Text = "Position";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
