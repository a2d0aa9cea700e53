/*
 * Rebuilds the form's navigation tree from the current settings in the DataManager singleton and
 * renames its root on request. ShowTreePanel first records the selected node and which group nodes
 * are expanded, then clears the tree and regenerates it in one of two layouts, chosen by the
 * extended-event operation mode flag. It then re-expands the recorded groups in the new tree and
 * selects either the requested node, the previous selection, or the root. Nodes are matched by
 * their FormTypeData through GetNode, so a node survives a rebuild only if an equivalent
 * FormTypeData is regenerated. The rootNode field is shared between the two methods and is
 * replaced on every rebuild.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 基底フォームクラスです。
    /// </summary>
    public partial class BaseForm : DialogForm
    {
        #region 公開メソッド

        #region 共通

        /// <summary>
        /// ツリーパネルを表示します。
        /// </summary>
        public void ShowTreePanel(FormTypeData formTypeDataDisp)
        {
            {
                // isTreeLocked stays true from before the old nodes are cleared until after the
                // new selection is assigned, so it covers every tree change made during the
                // rebuild, including the selection events raised when SelectedNode is set.
                this.isTreeLocked = true;

                // Project is the fallback so that, with nothing selected, the selection step below
                // targets the root node.
                FormTypeData formTypeDataSel = new FormTypeData(FormType.Project);
                if (this.treeView.SelectedNode != null)
                {
                    // The cast holds for every node this method creates, since all of them are
                    // built as CustomTreeNode.
                    formTypeDataSel = ((CustomTreeNode)this.treeView.SelectedNode).FormTypeData;
                }

                // Only these six group types have their expanded state remembered; the per-index
                // setting nodes and system leaf items are built without children here, so there is
                // nothing to expand on them.
                List<FormTypeData> formTypeDataList = new List<FormTypeData>();
                formTypeDataList.Add(new FormTypeData(FormType.Project));
                formTypeDataList.Add(new FormTypeData(FormType.SystemMenu));
                formTypeDataList.Add(new FormTypeData(FormType.LoggingSummary));
                formTypeDataList.Add(new FormTypeData(FormType.EventSummary));
                formTypeDataList.Add(new FormTypeData(FormType.ReportSummary));
                formTypeDataList.Add(new FormTypeData(FormType.ExEventSummary));

                List<FormTypeData> formTypeDataExpandList = new List<FormTypeData>();
                foreach (FormTypeData formTypeData in formTypeDataList)
                {
                    // This lookup runs against the old tree, because rootNode still points at the
                    // previous root until the tree is cleared and rebuilt. Groups absent from the
                    // current layout, such as LoggingSummary in extended-event mode, are skipped
                    // by the null check.
                    TreeNode node = this.GetNode(this.rootNode, formTypeData);
                    if (node != null && node.IsExpanded == true)
                    {
                        formTypeDataExpandList.Add(formTypeData);
                    }
                }

                DataManager dataManager = DataManager.GetInstance();

                #region 再生成

                // After Clear, rootNode still refers to a detached node until the new project node
                // is assigned a few lines below.
                this.treeView.Nodes.Clear();
                {
                    // The root node's caption is the host name from the network settings, not a
                    // fixed resource string.
                    string strProjName = dataManager.SettingData.SystemSettingData.NetworkData.StrHostName;
                    {
                        TreeNode projNode = new CustomTreeNode(strProjName, (int)TreeImageType.Project, (int)TreeImageType.Project, new FormTypeData(FormType.Project));
                        this.treeView.Nodes.Add(projNode);
                        this.rootNode = projNode;
                        {
                            // True gives a layout with only the extended-event group and a reduced
                            // system menu. False gives the logging, event and report groups and
                            // the full system menu.
                            bool bExEventMode = DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData.BExEventMode;
                            if (bExEventMode == true)
                            {
                                TreeNode exEventSumNode = new CustomTreeNode(Properties.Resources.ExEventSettingText, (int)TreeImageType.Event, (int)TreeImageType.Event, new FormTypeData(FormType.ExEventSummary));
                                projNode.Nodes.Add(exEventSumNode);
                                {
                                    // Empty (null) slots are skipped, but each created node keeps
                                    // the array index i rather than its position among visible
                                    // nodes. For example, an array [a, null, c] yields two
                                    // children carrying indices 0 and 2.
                                    ExEventSettingData[] exEventSettingDataArray = dataManager.SettingData.ExEventSettingDataArray;
                                    for (int i = 0; i < exEventSettingDataArray.Length; i++)
                                    {
                                        if (exEventSettingDataArray[i] != null)
                                        {
                                            string strTitle = DataManager.GetSettingDataTitle(SettingType.ExEvent, i);
                                            exEventSumNode.Nodes.Add(new CustomTreeNode(strTitle, (int)TreeImageType.Event, (int)TreeImageType.Event, new FormTypeData(FormType.ExEventSetting, i)));
                                        }
                                    }
                                }


                                // In extended-event mode the system menu has no mail or scan
                                // items, and the operation mode item is always added.
                                TreeNode systemMenuNode = new CustomTreeNode(Properties.Resources.SystemSettingText, (int)TreeImageType.System, (int)TreeImageType.System, new FormTypeData(FormType.SystemMenu));
                                projNode.Nodes.Add(systemMenuNode);
                                {
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.NetworkSettingText, (int)TreeImageType.Network, (int)TreeImageType.Network, new FormTypeData(FormType.SystemNetwork)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.TimeSettingText, (int)TreeImageType.Time, (int)TreeImageType.Time, new FormTypeData(FormType.SystemTime)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.AccessCpuSettingText, (int)TreeImageType.AccessCpu, (int)TreeImageType.AccessCpu, new FormTypeData(FormType.SystemAccessCpu)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.FtpSettingText, (int)TreeImageType.Ftp, (int)TreeImageType.Ftp, new FormTypeData(FormType.SystemFtp)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.AccountSettingText, (int)TreeImageType.Account, (int)TreeImageType.Account, new FormTypeData(FormType.SystemAccount)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.AutoStartSettingText, (int)TreeImageType.AutoStart, (int)TreeImageType.AutoStart, new FormTypeData(FormType.SystemAutoStart)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.CompactFlashText, (int)TreeImageType.Flash, (int)TreeImageType.Flash, new FormTypeData(FormType.SystemCompactFlash)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.OperationModeText, (int)TreeImageType.Event, (int)TreeImageType.Event, new FormTypeData(FormType.SystemOperationMode)));
                                }
                            }
                            else
                            {
                                // Normal mode adds the groups to the project node in the order
                                // logging, event, report, system, which is the order they appear
                                // in the tree.
                                TreeNode loggingSumNode = new CustomTreeNode(Properties.Resources.LoggingSettingText, (int)TreeImageType.Logging, (int)TreeImageType.Logging, new FormTypeData(FormType.LoggingSummary));
                                projNode.Nodes.Add(loggingSumNode);
                                {
                                    // Same null-skipping, index-preserving rule as the other
                                    // setting arrays: titles come from GetSettingDataTitle with
                                    // the array index.
                                    LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
                                    for (int i = 0; i < loggingSettingDataArray.Length; i++)
                                    {
                                        if (loggingSettingDataArray[i] != null)
                                        {
                                            string strTitle = DataManager.GetSettingDataTitle(SettingType.Logging, i);
                                            loggingSumNode.Nodes.Add(new CustomTreeNode(strTitle, (int)TreeImageType.Logging, (int)TreeImageType.Logging, new FormTypeData(FormType.LoggingSetting, i)));
                                        }
                                    }
                                }


                                TreeNode eventSumNode = new CustomTreeNode(Properties.Resources.EventSettingText, (int)TreeImageType.Event, (int)TreeImageType.Event, new FormTypeData(FormType.EventSummary));
                                projNode.Nodes.Add(eventSumNode);
                                {
                                    // Event settings follow the same pattern, with
                                    // FormType.EventSetting and the slot index identifying each
                                    // node.
                                    EventSettingData[] eventSettingDataArray = dataManager.SettingData.EventSettingDataArray;
                                    for (int i = 0; i < eventSettingDataArray.Length; i++)
                                    {
                                        if (eventSettingDataArray[i] != null)
                                        {
                                            string strTitle = DataManager.GetSettingDataTitle(SettingType.Event, i);
                                            eventSumNode.Nodes.Add(new CustomTreeNode(strTitle, (int)TreeImageType.Event, (int)TreeImageType.Event, new FormTypeData(FormType.EventSetting, i)));
                                        }
                                    }
                                }


                                TreeNode reportSumNode = new CustomTreeNode(Properties.Resources.ReportSettingText, (int)TreeImageType.Report, (int)TreeImageType.Report, new FormTypeData(FormType.ReportSummary));
                                projNode.Nodes.Add(reportSumNode);
                                {
                                    // Report settings follow the same pattern, using the Report
                                    // image for both the group and its children.
                                    ReportSettingData[] reportSettingDataArray = dataManager.SettingData.ReportSettingDataArray;
                                    for (int i = 0; i < reportSettingDataArray.Length; i++)
                                    {
                                        if (reportSettingDataArray[i] != null)
                                        {
                                            string strTitle = DataManager.GetSettingDataTitle(SettingType.Report, i);
                                            reportSumNode.Nodes.Add(new CustomTreeNode(strTitle, (int)TreeImageType.Report, (int)TreeImageType.Report, new FormTypeData(FormType.ReportSetting, i)));
                                        }
                                    }
                                }


                                TreeNode systemMenuNode = new CustomTreeNode(Properties.Resources.SystemSettingText, (int)TreeImageType.System, (int)TreeImageType.System, new FormTypeData(FormType.SystemMenu));
                                projNode.Nodes.Add(systemMenuNode);
                                {
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.NetworkSettingText, (int)TreeImageType.Network, (int)TreeImageType.Network, new FormTypeData(FormType.SystemNetwork)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.TimeSettingText, (int)TreeImageType.Time, (int)TreeImageType.Time, new FormTypeData(FormType.SystemTime)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.AccessCpuSettingText, (int)TreeImageType.AccessCpu, (int)TreeImageType.AccessCpu, new FormTypeData(FormType.SystemAccessCpu)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.FtpSettingText, (int)TreeImageType.Ftp, (int)TreeImageType.Ftp, new FormTypeData(FormType.SystemFtp)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.MailSettingText, (int)TreeImageType.Mail, (int)TreeImageType.Mail, new FormTypeData(FormType.SystemMail)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.AccountSettingText, (int)TreeImageType.Account, (int)TreeImageType.Account, new FormTypeData(FormType.SystemAccount)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.AutoStartSettingText, (int)TreeImageType.AutoStart, (int)TreeImageType.AutoStart, new FormTypeData(FormType.SystemAutoStart)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.ScanSettingText, (int)TreeImageType.Scan, (int)TreeImageType.Scan, new FormTypeData(FormType.SystemScan)));
                                    systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.CompactFlashText, (int)TreeImageType.Flash, (int)TreeImageType.Flash, new FormTypeData(FormType.SystemCompactFlash)));
                                    // In normal mode the operation mode item is offered only when
                                    // AppBaseManager reports extended events as enabled. Without
                                    // it, there is no tree entry for switching into the other
                                    // layout.
                                    if(AppBaseManager.GetInstance().IsExEventEnabled)
                                        systemMenuNode.Nodes.Add(new CustomTreeNode(Properties.Resources.OperationModeText, (int)TreeImageType.Event, (int)TreeImageType.Event, new FormTypeData(FormType.SystemOperationMode)));
                                }
                            }
                        }
                    }
                    
                }

                #endregion

                #region 展開

                // Expansion is restored only after the whole tree exists, because GetNode searches
                // from the new rootNode. A group that was expanded but is missing from the new
                // layout is ignored.
                foreach (FormTypeData formTypeData in formTypeDataExpandList)
                {
                    TreeNode node = GetNode(this.rootNode, formTypeData);
                    if (node != null)
                    {
                        node.Expand();
                    }
                }

                #endregion

                #region 選択

                TreeNode nodeSel;
                // An explicit formTypeDataDisp takes priority over the selection recorded before
                // the rebuild. Passing null keeps the user's previous position where it still
                // exists.
                if (formTypeDataDisp != null)
                {
                    nodeSel = GetNode(this.rootNode, formTypeDataDisp);
                }
                else
                {
                    nodeSel = GetNode(this.rootNode, formTypeDataSel);
                }

                // Falls back to the root when the target no longer exists. For example, if the
                // previous selection was a setting at index 2 whose array slot is now null, no
                // node carries that index and the root is selected instead.
                if (nodeSel != null)
                {
                    this.treeView.SelectedNode = nodeSel;
                }
                else
                {
                    this.treeView.SelectedNode = this.rootNode;
                }

                #endregion

                // The flag is lowered only here, after expansion and selection have been restored.
                this.isTreeLocked = false;
            }
        }

        /// <summary>
        /// ツリールートノードの名称を設定します。
        /// </summary>
        public void SetTreeRootName(string text)
        {
            // Renames the node last assigned as root by ShowTreePanel. The next rebuild creates a
            // new root captioned with the host name, so text set here lasts only until
            // ShowTreePanel runs again.
            rootNode.Text = text;
        }
        #endregion

        #endregion
    }
}
