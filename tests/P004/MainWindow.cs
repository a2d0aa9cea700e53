using System;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;

namespace HSDL.Tests.P004
{
    /// <summary>Opens HSDLUtil's main window as Program.Main does, on the tests' UI thread.</summary>
    internal static class MainWindow
    {
        /// <summary>Runs the job on a shown BaseForm (new project), then closes it answering "No" to saving.</summary>
        public static void Open(Ui ui, Action<BaseForm> job)
        {
            // The settings of a new project, before the window reads them on creation.
            DataManager.GetInstance().Initilize();
            // No command-line arguments, so no project file is opened at start.
            AppManager.GetInstance().StrCommandLindArgs = new string[0];
            BaseForm form = new BaseForm();
            try
            {
                form.Show();
                // Lets the load and show handlers finish before the job works on the window.
                Application.DoEvents();
                job(form);
            }
            finally
            {
                // closing without the "save?" question: neither the project nor the shown page counts as changed
                AppManager.GetInstance().IsChanged = false;
                FormControl page = Ui.Get<FormControl>(form, "activeForm");
                // The page is null when no page is shown.
                if (page != null) page.IsChanged = false;
                form.Close();
                form.Dispose();
                // as after the program's own close: no page shown, the settings of a new project
                AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);
                AppManager.GetInstance().CopyDataInfo = null;
                DataManager.GetInstance().Initilize();
                // the closed window stays subscribed to the AppManager singleton's events: drop it for the next test
                foreach (FieldInfo f in typeof(AppManager).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    // This clears every delegate field of the singleton, so all subscribers are
                    // dropped, not only the closed window.
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(AppManager.GetInstance(), null);
                }
            }
        }

        /// <summary>Selects the tree node with this text (as a click does), which shows its page.</summary>
        public static void Select(BaseForm form, string text)
        {
            TreeView tree = Ui.Get<TreeView>(form, "treeView");
            // Expands the tree so a nested node is shown when it is selected.
            tree.ExpandAll();
            // Find returns null when no node has the text, and the selection is then cleared.
            tree.SelectedNode = Find(tree.Nodes, text);
            Application.DoEvents();
        }

        /// <summary>
        /// Depth first: a parent is checked before its children, and the first match wins.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode found = Find(n.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }
    }
}
