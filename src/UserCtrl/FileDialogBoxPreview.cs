/*
 * Builds a mock-up of a file dialog inside the shared preview frame. A folder box sits at the top,
 * a places list and an empty file list fill the middle, and the file name, filter and action
 * buttons sit at the bottom. SetDialogBoxType switches between the Open and Save As labels and
 * default title. SetFilters snapshots the builder's filter items. Both of them call RefreshFilter,
 * which refills the filter box from the mode and that snapshot. The other setters only change the
 * shown text.
 */
using System.Drawing;
using System.Windows.Forms;
using nortaLix.Utils;

namespace nortaLix.UserCtrl
{
    /// <summary>
    /// Looks like the file dialog that the generated Application.FileDialog code shows.
    /// </summary>
    public class FileDialogBoxPreview : DialogPreview
    {
        private TextBox txtFolder = new TextBox();
        private TextBox txtFileName = new TextBox();
        private Label lblFilter = new Label();
        private ComboBox cbxFilter = new ComboBox();
        private Button btnAction = NewButton("Open");

        private bool bSaveAs;
        /// <summary>
        /// An empty array lets RefreshFilter run before SetFilters is called. An empty array shows
        /// up as "All Files".
        /// </summary>
        private object[] filters = new object[0];

        public FileDialogBoxPreview()
            : base(440, 300, "Open")
        {
            txtFolder.Dock = DockStyle.Top;
            txtFolder.ReadOnly = true;
            txtFolder.TabStop = false;
            // An empty folder name displays as "Documents".
            SetFolderName("");

            ListBox lstPlace = new ListBox();
            lstPlace.Dock = DockStyle.Left;
            lstPlace.Width = 100;
            // With IntegralHeight off, the list fills its docked height exactly instead of
            // shrinking to a whole number of items.
            lstPlace.IntegralHeight = false;
            lstPlace.TabStop = false;
            lstPlace.Items.AddRange(new object[] { "Quick access", "Desktop", "Documents", "Downloads", "This PC" });

            ListView lvwFile = new ListView();
            lvwFile.Dock = DockStyle.Fill;
            lvwFile.View = View.Details;
            lvwFile.TabStop = false;
            lvwFile.Columns.Add("Name", 160);
            lvwFile.Columns.Add("Date modified", 110);
            lvwFile.Columns.Add("Type", 80);

            Panel pnlMiddle = new Panel();
            pnlMiddle.Dock = DockStyle.Fill;
            pnlMiddle.Padding = new Padding(6);
            pnlMiddle.Controls.Add(lvwFile);
            // The places list, added last, docks left first, and the file list fills the remaining
            // width.
            pnlMiddle.Controls.Add(lstPlace);

            // The bottom rows are placed for a 414-pixel width and follow the panel through anchors.
            Panel pnlBottom = new Panel();
            // The size is set before docking, so the anchors below are measured against 414
            // pixels. If the panel is docked 100 pixels wider, the file name and filter boxes grow
            // to 416 pixels and Cancel moves from x=333 to x=433.
            pnlBottom.Size = new Size(414, 92);
            Label lblFileName = new Label();
            lblFileName.Text = "File name:";
            lblFileName.Bounds = new Rectangle(6, 9, 84, 20);
            txtFileName.Bounds = new Rectangle(92, 6, 316, 20);
            txtFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFileName.TabStop = false;
            lblFilter.Bounds = new Rectangle(6, 36, 84, 20);
            cbxFilter.Bounds = new Rectangle(92, 33, 316, 21);
            cbxFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // DropDownList shows only list items, so SelectedIndex alone decides the visible
            // filter.
            cbxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxFilter.TabStop = false;
            btnAction.Location = new Point(252, 62);
            btnAction.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Button btnCancel = NewButton("Cancel");
            btnCancel.Location = new Point(333, 62);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlBottom.Controls.AddRange(new Control[] { lblFileName, txtFileName, lblFilter, cbxFilter, btnAction, btnCancel });
            pnlBottom.Dock = DockStyle.Bottom;

            // The folder box, added last, docks to the top first and the bottom panel then docks
            // to the bottom. The middle panel fills the space between them.
            pnlBody.Controls.Add(pnlMiddle);
            pnlBody.Controls.Add(pnlBottom);
            pnlBody.Controls.Add(txtFolder);

            // This sets the labels and fills the filter box, so a new preview already shows a
            // selected filter.
            SetDialogBoxType(Enum_FileDialogBox_Type.OpenFiles);
        }

        public void SetDialogBoxType(Enum_FileDialogBox_Type type)
        {
            // Any type other than SaveAs is shown as an open dialog.
            bSaveAs = (type == Enum_FileDialogBox_Type.SaveAs);
            lblFilter.Text = bSaveAs ? "Save as type:" : "Files of type:";
            // A title set through SetTitle is kept. The default is shown only while that title is
            // empty.
            SetDefaultTitle(bSaveAs ? "Save As" : "Open");
            RefreshFilter();
        }

        public void SetButtonName(string name)
        {
            btnAction.Text = name;
        }

        public void SetFolderName(string folder)
        {
            txtFolder.Text = (folder == "") ? "Documents" : folder;
        }

        public void SetFileName(string fileName)
        {
            txtFileName.Text = fileName;
        }

        /// <summary>
        /// Takes the builder's filter list, whose items read "Name (criteria)".
        /// </summary>
        public void SetFilters(ListBox lst)
        {
            filters = new object[lst.Items.Count];
            // The items are copied, so later changes to the builder's list appear only after
            // another SetFilters call.
            lst.Items.CopyTo(filters, 0);
            RefreshFilter();
        }

        // A Save As dialog offers Excel's file types; an open dialog without filters shows all files.
        private void RefreshFilter()
        {
            cbxFilter.Items.Clear();
            if (bSaveAs)
            {
                cbxFilter.Items.Add("Excel Workbook (*.xlsx)");
            }
            else if (filters.Length == 0)
            {
                cbxFilter.Items.Add("All Files (*.*)");
            }
            else
            {
                cbxFilter.Items.AddRange(filters);
            }
            // Each branch adds at least one item, so index 0 always exists.
            cbxFilter.SelectedIndex = 0;
        }
    }
}
