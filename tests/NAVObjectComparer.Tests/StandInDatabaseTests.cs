/*
 * Runs against two sample databases reachable through an ODBC driver, so a reachable server must
 * be running. Checks that NAVDatabase reads every row with its properties and passes driver errors
 * on. Then it drives MainForm end to end through its internal controls, checking tree contents,
 * detail rows, colours and both check boxes.
 */
using System;
using System.Data.Odbc;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NAVObjectComparer.Tests
{
    /// <summary>
    /// Reads the sample databases of the stand-in that stubs/navdb.sh sets up.
    /// </summary>
    public class StandInDatabaseTests
    {
        /// <summary>
        /// Each database name is appended to this string by the two constants below; that name also
        /// comes back as NAVDatabase.Name.
        /// </summary>
        private const string ConnectionString = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Uid=nav;Pwd=nav;Database=";
        private const string PrimaryConnectionString = ConnectionString + "navprimary";
        private const string SecondaryConnectionString = ConnectionString + "navsecondary";

        [Fact]
        public void LoadObjectsReadsEveryRowWithItsProperties()
        {
            NAVDatabase navDatabase = new NAVDatabase(SecondaryConnectionString);
            navDatabase.LoadObjects();

            Assert.Equal("navsecondary", navDatabase.Name);
            // Rows arrive sorted by type and ID, so the DataTable is first and the Query is last.
            Assert.Equal(12, navDatabase.Objects.Count);
            NAVObject tableData = navDatabase.Objects[0];
            Assert.Same(navDatabase, tableData.Database);
            Assert.Equal("DataTable|18|Customer|My Company", tableData.ToString());
            NAVObject query = navDatabase.Objects[11];
            Assert.Equal("Query|50002|Top Customers", query.ToString());
            Assert.Equal(new DateTime(2026, 2, 1, 9, 30, 0), query.DateAndTime);
            Assert.Equal("V2", query.VersionList);
            Assert.Equal(600, query.BlobSize);
            Assert.True(query.Compiled);
            Assert.False(query.Modified);
        }

        [Fact]
        public void LoadObjectsLetsTheDriversErrorThrough()
        {
            // Changing the password makes Open fail, and the OdbcException must reach the caller
            // unwrapped.
            NAVDatabase navDatabase = new NAVDatabase(PrimaryConnectionString.Replace("Pwd=nav", "Pwd=wrong"));
            Assert.Throws<OdbcException>(() => navDatabase.LoadObjects());
        }

        private static void AssertDetailRow(ListViewItem row, Color backColor, params string[] texts)
        {
            Assert.Equal(backColor, row.BackColor);
            // SubItems include the first column, so a detail row has as many cells as there are
            // columns.
            Assert.Equal(texts.Length, row.SubItems.Count);
            for (int i = 0; i < texts.Length; i++)
                Assert.Equal(texts[i], row.SubItems[i].Text);
        }

        private static string[] NodeTexts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
        }

        private static ListView SelectObject(MainForm form, string typeName, string text)
        {
            TreeNode typeNode = form.treeViewObjects.FindNode(typeName);
            // The details are read right after this assignment, so the test relies on the
            // selection raising AfterSelect at once.
            form.treeViewObjects.SelectedNode = typeNode.Nodes.Cast<TreeNode>().First(node => node.Text == text);
            return form.listViewDetails;
        }

        [Fact]
        public void CompareFillsTheTreeAndTheDetails()
        {
            using (MainForm form = new MainForm())
            {
                // Showing the form creates the control handles that the tree selection events work
                // through.
                form.Show();
                form.textBoxPrimary.Text = PrimaryConnectionString;
                // The surrounding blank lines check that empty secondary lines are skipped.
                form.textBoxSecondary.Text = Environment.NewLine + SecondaryConnectionString + Environment.NewLine;
                form.buttonCompare.PerformClick();

                Assert.Equal(new[] { "DataTable", "Table", "Form", "Report", "Codeunit", "XMLport", "Page", "Query" }, NodeTexts(form.treeViewObjects.Nodes));
                ListView details = SelectObject(form, "Form", "21 Customer Card");
                Assert.Equal(2, details.Items.Count);
                AssertDetailRow(details.Items[0], NAVComparisonResult.primaryColor, "navprimary", "Customer Card", new DateTime(2026, 1, 5, 10, 0, 0).ToString(), "V1", "False", "True", "3000", "");
                // The secondary copy is one hour later, so it is Newer and coloured like it.
                AssertDetailRow(details.Items[1], NAVComparisonResult.newerColor, "navsecondary", "Customer Card", new DateTime(2026, 1, 5, 11, 0, 0).ToString(), "V1", "False", "True", "3000", "Newer");
                details = SelectObject(form, "Query", "50002 Top Customers");
                AssertDetailRow(details.Items[0], NAVComparisonResult.primaryColor, "navprimary", "", "", "", "", "", "", "");
                AssertDetailRow(details.Items[1], NAVComparisonResult.newerColor, "navsecondary", "Top Customers", new DateTime(2026, 2, 1, 9, 30, 0).ToString(), "V2", "False", "True", "600", "Added");
                details = SelectObject(form, "XMLport", "50001 Export Items");
                // An object missing from the secondary takes the same colour as Older and shows
                // only the database name and result.
                AssertDetailRow(details.Items[1], NAVComparisonResult.olderColor, "navsecondary", "", "", "", "", "", "", "Missing");
                details = SelectObject(form, "Page", "50000 Sales Overview");
                // This page differs only in BLOB size, which the next compare ignores.
                AssertDetailRow(details.Items[1], NAVComparisonResult.differentColor, "navsecondary", "Sales Overview", new DateTime(2026, 1, 5, 10, 0, 0).ToString(), "V1", "False", "True", "1200", "Different BLOB size");

                // Checking the filter refills the tree at once through its event, but the BLOB
                // size option needs the new compare click.
                form.checkBoxIgnoreBlobSize.Checked = true;
                form.checkBoxShowDifferencesOnly.Checked = true;
                form.buttonCompare.PerformClick();

                // Page and DataTable vanish because all their objects are now identical, and Table
                // keeps only its differing object.
                Assert.Equal(new[] { "Table", "Form", "Report", "Codeunit", "XMLport", "Query" }, NodeTexts(form.treeViewObjects.Nodes));
                Assert.Equal(new[] { "27 Item" }, NodeTexts(form.treeViewObjects.FindNode("Table").Nodes));
                // Unchecking the filter refills the full tree, so the page can be selected again
                // and now shows Identical.
                form.checkBoxShowDifferencesOnly.Checked = false;
                details = SelectObject(form, "Page", "50000 Sales Overview");
                AssertDetailRow(details.Items[1], NAVComparisonResult.identicalColor, "navsecondary", "Sales Overview", new DateTime(2026, 1, 5, 10, 0, 0).ToString(), "V1", "False", "True", "1200", "Identical");
            }
        }
    }
}
