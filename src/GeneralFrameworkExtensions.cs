/*
 * Small extension helpers for strings, enums, the WinForms cursor and tree views, letting callers
 * write value.IsNullOrEmpty() or enumValue.GetName() and look up tree nodes by key.
 */
using System;
using System.Windows.Forms;

namespace NAVObjectComparer
{
    public static class GeneralFrameworkExtensions
    {
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static string GetName(this Enum enumeration)
        {
            return Enum.GetName(enumeration.GetType(), enumeration);
        }

        public static void SetDefaultCursor(this Cursor cursor)
        {
            Cursor.Current = Cursors.Default;
        }

        public static void SetWaitCursor(this Cursor cursor)
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Searches the whole tree, nested children included, by node key and returns the first
        /// match, or null when nothing matches.
        /// </summary>
        public static TreeNode FindNode(this TreeView treeView, string nodeName)
        {
            TreeNode[] foundNodes = treeView.Nodes.Find(nodeName, true);
            if (foundNodes.Length > 0)
                return foundNodes[0];
            return null;
        }
    }
}
