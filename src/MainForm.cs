/*
 * Compares the object lists of one primary database with any number of secondary ones and shows
 * the outcome as a tree of objects grouped by type, with one detail row per database for the
 * selected object. The Compare button loads every database, builds the compared objects and keeps
 * them with the primary database in two fields. Filling the tree and selecting a node both read
 * only those fields. So toggling the differences filter or picking an object never queries a
 * database again.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace NAVObjectComparer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set only after a compare succeeds; the details view takes the first row's database name
        /// from it.
        /// </summary>
        private NAVDatabase _primaryDatabase;
        /// <summary>
        /// Starts empty so that refreshing the tree or selecting a node before any compare shows
        /// nothing instead of failing.
        /// </summary>
        private List<NAVComparedObject> _comparedObjects = new List<NAVComparedObject>();

        public MainForm()
        {
            InitializeComponent();
        }

        private void buttonCompare_Click(object sender, EventArgs e)
        {
            // Only the primary connection is required; with no secondary lines each compared
            // object simply gets no results.
            if (textBoxPrimary.Text.IsNullOrEmpty())
            {
                MessageBox.Show("Enter the connection string of the primary database.", Text);
                return;
            }

            // The finally block below runs on every path, including exceptions other than
            // OdbcException, which are not caught here.
            Cursor.SetWaitCursor();
            try
            {
                // Any failing load aborts the whole compare before the fields change, so the
                // previous tree and results stay in place.
                NAVDatabase primaryDatabase = LoadDatabase(textBoxPrimary.Text);
                List<NAVDatabase> secondaryDatabases = new List<NAVDatabase>();
                foreach (string line in textBoxSecondary.Lines)
                {
                    // Lines are trimmed and blank ones skipped, so stray empty lines in the box do
                    // not become connection attempts.
                    if (!line.Trim().IsNullOrEmpty())
                        secondaryDatabases.Add(LoadDatabase(line.Trim()));
                }

                // The BLOB size option is read only here, so changing it has no effect until
                // Compare is clicked again.
                _comparedObjects = CompareDatabases(primaryDatabase, secondaryDatabases, checkBoxIgnoreBlobSize.Checked);
                _primaryDatabase = primaryDatabase;
                FillTree();
            }
            catch (OdbcException exception)
            {
                MessageBox.Show(exception.Message, Text);
            }
            finally
            {
                Cursor.SetDefaultCursor();
            }
        }

        private static NAVDatabase LoadDatabase(string connectionString)
        {
            NAVDatabase navDatabase = new NAVDatabase(connectionString);
            navDatabase.LoadObjects();
            return navDatabase;
        }

        /// <summary>
        /// An object is identified by its type, ID and company name, so a renamed object is still
        /// the same object.
        /// </summary>
        private static string GetObjectKey(NAVObject navObject)
        {
            // Gives e.g. "Codeunit|80|" for a codeunit with no company name, while the same ID
            // under company "My Company" becomes a separate key ending in that name.
            return string.Format("{0}|{1}|{2}", navObject.Type.GetName(), navObject.ID, navObject.CompanyName);
        }

        /// <summary>
        /// One compared object for each key that any database holds, with one result per secondary
        /// database in the order given.
        /// </summary>
        private static List<NAVComparedObject> CompareDatabases(NAVDatabase primaryDatabase, List<NAVDatabase> secondaryDatabases, bool ignoreBlobSize)
        {
            // Primary objects go first, so every key the primary holds is first seen on a primary
            // object and its compared object is built from it.
            List<NAVObject> navObjects = new List<NAVObject>(primaryDatabase.Objects);
            foreach (NAVDatabase secondaryDatabase in secondaryDatabases)
                navObjects.AddRange(secondaryDatabase.Objects);

            // This list keeps keys in first-seen order, which the returned list and the tree
            // follow: primary objects in load order, then keys found only in secondaries.
            List<string> keys = new List<string>();
            Dictionary<string, NAVComparedObject> comparedObjects = new Dictionary<string, NAVComparedObject>();
            foreach (NAVObject navObject in navObjects)
            {
                string key = GetObjectKey(navObject);
                if (!comparedObjects.ContainsKey(key))
                {
                    keys.Add(key);
                    // A key first met in a secondary gets a compared object without a primary
                    // object, which the details show as an empty primary row. A duplicate key
                    // keeps the first object seen.
                    if (navObject.Database == primaryDatabase)
                        comparedObjects.Add(key, new NAVComparedObject(navObject));
                    else
                        comparedObjects.Add(key, new NAVComparedObject(navObject.Type, navObject.ID, navObject.Name));
                }
            }

            foreach (NAVDatabase secondaryDatabase in secondaryDatabases)
            {
                Dictionary<string, NAVObject> secondaryObjects = new Dictionary<string, NAVObject>();
                foreach (NAVObject navObject in secondaryDatabase.Objects)
                    secondaryObjects[GetObjectKey(navObject)] = navObject;
                // Every key receives exactly one result per secondary, so result positions line up
                // with the order of the secondary lines.
                foreach (string key in keys)
                {
                    NAVObject secondaryObject;
                    // TryGetValue leaves the object null when absent, which the comparison turns
                    // into Missing.
                    secondaryObjects.TryGetValue(key, out secondaryObject);
                    comparedObjects[key].CompareAndAddToResults(secondaryDatabase, secondaryObject, ignoreBlobSize);
                }
            }

            // Example: primary holds Codeunit 80, a secondary holds Codeunit 80 and Query 50002;
            // this returns two compared objects, each with one result.
            return keys.ConvertAll(key => comparedObjects[key]);
        }

        private void FillTree()
        {
            // BeginUpdate and EndUpdate keep the tree from redrawing once per added node.
            treeViewObjects.BeginUpdate();
            treeViewObjects.Nodes.Clear();
            // Clearing the tree drops the selection, so the details of the old selection are
            // cleared as well.
            listViewDetails.Items.Clear();
            foreach (NAVComparedObject comparedObject in _comparedObjects)
            {
                if (checkBoxShowDifferencesOnly.Checked && comparedObject.IsIdenticalInAllDatabases())
                    continue;

                string typeName = comparedObject.ObjectType.GetName();
                // Type nodes are created when a type is first met, so their order follows the
                // compared objects.
                TreeNode typeNode = treeViewObjects.FindNode(typeName);
                if (typeNode == null)
                    typeNode = treeViewObjects.Nodes.Add(typeName, typeName);
                // The child's key is the compared object's ID as text, which the selection handler
                // matches. The label is object ID and name, e.g. "21 Customer Card".
                typeNode.Nodes.Add(comparedObject.ID.ToString(), string.Format("{0} {1}", comparedObject.ObjectID, comparedObject.ObjectName));
            }
            treeViewObjects.EndUpdate();
        }

        private void checkBoxShowDifferencesOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Only refilters the stored results; no database is read again.
            FillTree();
        }

        private void treeViewObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            listViewDetails.Items.Clear();
            // Looks up by the node's key; when no compared object's ID text matches it, the list
            // stays empty.
            NAVComparedObject comparedObject = _comparedObjects.Find(o => o.ID.ToString() == e.Node.Name);
            if (comparedObject == null)
                return;

            // The primary row comes first, with no result text, followed by one row per secondary
            // in the order the results were added.
            AddDetailRow(_primaryDatabase, comparedObject.PrimaryObject, string.Empty, NAVComparisonResult.primaryColor);
            foreach (NAVComparisonResult comparisonResult in comparedObject.ComparisonResults)
                AddDetailRow(comparisonResult.NavDatabase, comparisonResult.NavObject, comparisonResult.ToString(), comparisonResult.GetNAVComparisonResultColor());
        }

        /// <summary>
        /// A database that lacks the object shows only its name and the result.
        /// </summary>
        private void AddDetailRow(NAVDatabase navDatabase, NAVObject navObject, string result, Color backColor)
        {
            // Eight texts match the eight columns, so the row has the same number of cells whether
            // or not the object exists.
            string[] texts = { navDatabase.Name, "", "", "", "", "", "", result };
            if (navObject != null)
                texts = new string[] { navDatabase.Name, navObject.Name, navObject.DateAndTime.ToString(), navObject.VersionList, navObject.Modified.ToString(), navObject.Compiled.ToString(), navObject.BlobSize.ToString(), result };
            ListViewItem item = new ListViewItem(texts);
            item.BackColor = backColor;
            listViewDetails.Items.Add(item);
        }
    }
}
