using System.Drawing;
using System.Windows.Forms;

namespace NAVObjectComparer
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelInput = new Panel();
            this.labelPrimary = new Label();
            this.textBoxPrimary = new TextBox();
            this.labelSecondary = new Label();
            this.textBoxSecondary = new TextBox();
            this.checkBoxIgnoreBlobSize = new CheckBox();
            this.checkBoxShowDifferencesOnly = new CheckBox();
            this.buttonCompare = new Button();
            this.splitContainer = new SplitContainer();
            this.treeViewObjects = new TreeView();
            this.listViewDetails = new ListView();
            this.columnHeaderDatabase = new ColumnHeader();
            this.columnHeaderName = new ColumnHeader();
            this.columnHeaderDateAndTime = new ColumnHeader();
            this.columnHeaderVersionList = new ColumnHeader();
            this.columnHeaderModified = new ColumnHeader();
            this.columnHeaderCompiled = new ColumnHeader();
            this.columnHeaderBlobSize = new ColumnHeader();
            this.columnHeaderResult = new ColumnHeader();
            this.panelInput.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            this.panelInput.Controls.Add(this.labelPrimary);
            this.panelInput.Controls.Add(this.textBoxPrimary);
            this.panelInput.Controls.Add(this.labelSecondary);
            this.panelInput.Controls.Add(this.textBoxSecondary);
            this.panelInput.Controls.Add(this.checkBoxIgnoreBlobSize);
            this.panelInput.Controls.Add(this.checkBoxShowDifferencesOnly);
            this.panelInput.Controls.Add(this.buttonCompare);
            this.panelInput.Dock = DockStyle.Top;
            this.panelInput.Size = new Size(984, 140);
            this.labelPrimary.AutoSize = true;
            this.labelPrimary.Location = new Point(12, 15);
            this.labelPrimary.Text = "Primary database:";
            this.textBoxPrimary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxPrimary.Location = new Point(150, 12);
            this.textBoxPrimary.Size = new Size(660, 20);
            this.labelSecondary.AutoSize = true;
            this.labelSecondary.Location = new Point(12, 41);
            this.labelSecondary.Text = "Secondary databases:";
            this.textBoxSecondary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxSecondary.Location = new Point(150, 38);
            this.textBoxSecondary.Multiline = true;
            this.textBoxSecondary.ScrollBars = ScrollBars.Vertical;
            this.textBoxSecondary.Size = new Size(660, 90);
            this.checkBoxIgnoreBlobSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxIgnoreBlobSize.Size = new Size(155, 24);
            this.checkBoxIgnoreBlobSize.Location = new Point(825, 12);
            this.checkBoxIgnoreBlobSize.Text = "Ignore BLOB size";
            this.checkBoxShowDifferencesOnly.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxShowDifferencesOnly.Size = new Size(155, 24);
            this.checkBoxShowDifferencesOnly.Location = new Point(825, 38);
            this.checkBoxShowDifferencesOnly.Text = "Show differences only";
            this.checkBoxShowDifferencesOnly.CheckedChanged += new System.EventHandler(this.checkBoxShowDifferencesOnly_CheckedChanged);
            this.buttonCompare.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCompare.Location = new Point(825, 100);
            this.buttonCompare.Size = new Size(127, 28);
            this.buttonCompare.Text = "Compare";
            this.buttonCompare.Click += new System.EventHandler(this.buttonCompare_Click);
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Panel1.Controls.Add(this.treeViewObjects);
            this.splitContainer.Panel2.Controls.Add(this.listViewDetails);
            this.splitContainer.Size = new Size(984, 421);
            this.splitContainer.SplitterDistance = 300;
            this.treeViewObjects.Dock = DockStyle.Fill;
            this.treeViewObjects.HideSelection = false;
            this.treeViewObjects.AfterSelect += new TreeViewEventHandler(this.treeViewObjects_AfterSelect);
            this.listViewDetails.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderDatabase,
            this.columnHeaderName,
            this.columnHeaderDateAndTime,
            this.columnHeaderVersionList,
            this.columnHeaderModified,
            this.columnHeaderCompiled,
            this.columnHeaderBlobSize,
            this.columnHeaderResult});
            this.listViewDetails.Dock = DockStyle.Fill;
            this.listViewDetails.FullRowSelect = true;
            this.listViewDetails.View = View.Details;
            this.columnHeaderDatabase.Text = "Database";
            this.columnHeaderDatabase.Width = 110;
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 130;
            this.columnHeaderDateAndTime.Text = "Date and time";
            this.columnHeaderDateAndTime.Width = 130;
            this.columnHeaderVersionList.Text = "Version List";
            this.columnHeaderVersionList.Width = 90;
            this.columnHeaderModified.Text = "Modified";
            this.columnHeaderCompiled.Text = "Compiled";
            this.columnHeaderBlobSize.Text = "BLOB Size";
            this.columnHeaderResult.Text = "Result";
            this.columnHeaderResult.Width = 120;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelInput);
            this.Name = "MainForm";
            this.Text = "NAV Object Comparer";
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel panelInput;
        private Label labelPrimary;
        internal TextBox textBoxPrimary;
        private Label labelSecondary;
        internal TextBox textBoxSecondary;
        internal CheckBox checkBoxIgnoreBlobSize;
        internal CheckBox checkBoxShowDifferencesOnly;
        internal Button buttonCompare;
        private SplitContainer splitContainer;
        internal TreeView treeViewObjects;
        internal ListView listViewDetails;
        private ColumnHeader columnHeaderDatabase;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderDateAndTime;
        private ColumnHeader columnHeaderVersionList;
        private ColumnHeader columnHeaderModified;
        private ColumnHeader columnHeaderCompiled;
        private ColumnHeader columnHeaderBlobSize;
        private ColumnHeader columnHeaderResult;
    }
}
