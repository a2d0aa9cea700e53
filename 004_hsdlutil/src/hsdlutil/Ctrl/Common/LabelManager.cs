using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLLabel;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// ラベル連携：アクセスCPUに設定した GX Works2 (GD2) ワークスペースのグローバルラベルを
    /// HSDLLabel の CHSDLDZClientManager で読み、選んだラベルをデバイスデータとして取り込む。
    /// GD1（GX Developer）はラベルを持たないので、初期化・終了だけを受け付ける。
    /// </summary>
    public class LabelManager
    {
        private const ushort CLASS_CODE = 0x1500;

        private static LabelManager instance = new LabelManager();

        private CHSDLDZClientManager gd2Client;

        private LabelManager()
        {
        }

        public static LabelManager GetInstance()
        {
            return instance;
        }

        #region GD1 / GD2 の初期化・終了

        /// <summary>GD1 の終了（GD1 の接続は持たない）</summary>
        public void TerminateGd1()
        {
        }

        /// <summary>GD2 が初期化済みか（未初期化ならエラー）</summary>
        public AppCheckResult CheckInitializeGd2()
        {
            if (this.gd2Client != null && this.gd2Client.IsInitialized())
            {
                return new AppCheckResult();
            }
            return new AppCheckResult(new List<AppError> { new LabelRelationInitializeGd2Error(CLASS_CODE, 0) });
        }

        /// <summary>GD2 の開放</summary>
        public void TerminateGd2()
        {
            if (this.gd2Client != null)
            {
                this.gd2Client.Terminate();
                this.gd2Client = null;
            }
        }

        private AppCheckResult InitializeGd2()
        {
            if (this.gd2Client == null)
            {
                this.gd2Client = new CHSDLDZClientManager();
            }
            if (!this.gd2Client.IsInitialized() && !this.gd2Client.Initialize())
            {
                this.gd2Client = null;
                return new AppCheckResult(new List<AppError> { new LabelRelationInitializeGd2Error(CLASS_CODE, 0) });
            }
            return new AppCheckResult();
        }

        #endregion

        #region プロジェクト

        /// <summary>
        /// アクセスCPUのラベル（またはコメント）プロジェクトのパスを調べる
        /// </summary>
        public static AppCheckResult CheckProjectPath(LabelRelationType labelRelationType, int accessCpuIndex, out string absolutePath)
        {
            absolutePath = null;
            AccessCpuData[] array = DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;
            AccessCpuData cpu = 0 <= accessCpuIndex && accessCpuIndex < array.Length ? array[accessCpuIndex] : null;
            if (cpu == null || cpu.AccessCpuLabelRelationData == null)
            {
                return new AppCheckResult(new List<AppError> { new LabelRelationImportLabelProjectNoneError(CLASS_CODE, 0) });
            }
            string path = labelRelationType == LabelRelationType.Comment
                ? cpu.AccessCpuLabelRelationData.StrCommentGd2ProjectPath
                : cpu.AccessCpuLabelRelationData.StrLabelGd2ProjectPath;
            if (string.IsNullOrEmpty(path))
            {
                return new AppCheckResult(new List<AppError> { new LabelRelationImportLabelProjectNoneError(CLASS_CODE, 0) });
            }
            absolutePath = System.IO.Path.GetFullPath(path);
            if (!System.IO.File.Exists(absolutePath))
            {
                return new AppCheckResult(new List<AppError> { new LabelRelationImportLabelProjectCheckError(CLASS_CODE, 0) });
            }
            return new AppCheckResult();
        }

        /// <summary>
        /// ラベル（コメント）プロジェクトを設定したアクセスCPUの一覧
        /// </summary>
        public static List<LabelRelationProjectData> GetLabelRelationProjectDataList(LabelRelationType labelRelationType)
        {
            List<LabelRelationProjectData> list = new List<LabelRelationProjectData>();
            AccessCpuData[] array = DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;
            for (int i = 0; i < array.Length; i++)
            {
                string path;
                if (array[i] == null || CheckProjectPath(labelRelationType, i, out path).IsError)
                {
                    continue;
                }
                LabelRelationProjectData data = new LabelRelationProjectData();
                data.ProjectType = CommentProjectType.Gd2;
                data.StrProjectName = array[i].StrAccessCpuName;
                data.StrProjectSavePath = path;
                data.IAccessCpuIndex = i;
                list.Add(data);
            }
            return list;
        }

        #endregion

        #region ラベル取込み

        /// <summary>ラベル取込み（１件をデバイスデータ番号の位置へ）</summary>
        public static bool MenuImportLabel(IWin32Window owner, SettingType settingType, int settingIndex, LabelRelationType labelRelationType,
            int accessCpuIndex, DeviceDataType deviceDataType, int deviceDataIndex, DeviceConditionInfo deviceConditionInfo, out List<DeviceData> deviceDataList)
        {
            return ImportLabel(owner, accessCpuIndex, deviceDataType, 1, out deviceDataList);
        }

        /// <summary>ラベル取込み（１件）</summary>
        public static bool MenuImportLabel(IWin32Window owner, SettingType settingType, int settingIndex, LabelRelationType labelRelationType,
            int accessCpuIndex, DeviceDataType deviceDataType, out List<DeviceData> deviceDataList)
        {
            return ImportLabel(owner, accessCpuIndex, deviceDataType, 1, out deviceDataList);
        }

        /// <summary>ラベル取込み（最大 maxInsertCount 件）</summary>
        public static bool MenuImportLabel(IWin32Window owner, SettingType settingType, int settingIndex, LabelRelationType labelRelationType,
            int accessCpuIndex, DeviceDataType deviceDataType, int maxInsertCount, out List<DeviceData> deviceDataList)
        {
            return ImportLabel(owner, accessCpuIndex, deviceDataType, maxInsertCount, out deviceDataList);
        }

        /// <summary>
        /// ラベル更新：取り込み済みラベルのデバイスをプロジェクトのラベルから更新する
        /// </summary>
        /// <returns>デバイスデータを変更した場合 true</returns>
        public static bool MenuUpdateLabel(IWin32Window owner)
        {
            DataManager dataManager = DataManager.GetInstance();
            SettingData settingData = dataManager.SettingData;
            Dictionary<int, Dictionary<string, LabelDZClientGlobalVariableElementData>> labelsByCpu = new Dictionary<int, Dictionary<string, LabelDZClientGlobalVariableElementData>>();
            bool changed = false;
            dataManager.StartChange();
            foreach (DeviceData[] array in new DeviceData[][] { AllDeviceData(settingData) })
            {
                foreach (DeviceData device in array)
                {
                    if (device == null || device.LabelRelationData == null || device.LabelRelationData.LabelRelationType != LabelRelationType.Label)
                    {
                        continue;
                    }
                    Dictionary<string, LabelDZClientGlobalVariableElementData> labels;
                    if (!labelsByCpu.TryGetValue(device.IAccessCpuIndex, out labels))
                    {
                        labels = new Dictionary<string, LabelDZClientGlobalVariableElementData>();
                        List<LabelDZClientGlobalVariableElementData> list;
                        if (!ReadLabels(owner, device.IAccessCpuIndex, out list))
                        {
                            dataManager.Rollback();
                            return false;
                        }
                        foreach (LabelDZClientGlobalVariableElementData label in list)
                        {
                            labels[label.GetStrName()] = label;
                        }
                        labelsByCpu[device.IAccessCpuIndex] = labels;
                    }
                    LabelDZClientGlobalVariableElementData found;
                    if (labels.TryGetValue(device.LabelRelationData.StrLabelName, out found)
                        && found.GetStrMelsecDeviceName() != device.StrDeviceStart)
                    {
                        device.StrDeviceStart = found.GetStrMelsecDeviceName();
                        changed = true;
                    }
                }
            }
            if (!changed)
            {
                dataManager.Rollback();
                new LabelRelationUpdateDataNoneError(CLASS_CODE, 0).ShowMessageBox(owner);
                return false;
            }
            dataManager.Commit();
            return true;
        }

        private static DeviceData[] AllDeviceData(SettingData settingData)
        {
            List<DeviceData> list = new List<DeviceData>();
            foreach (LoggingSettingData s in settingData.LoggingSettingDataArray)
            {
                if (s != null && s.DeviceDataArray != null) list.AddRange(s.DeviceDataArray);
            }
            foreach (EventSettingData s in settingData.EventSettingDataArray)
            {
                if (s != null && s.DeviceDataArray != null) list.AddRange(s.DeviceDataArray);
            }
            foreach (ReportSettingData s in settingData.ReportSettingDataArray)
            {
                if (s != null && s.DeviceDataArray != null) list.AddRange(s.DeviceDataArray);
            }
            return list.ToArray();
        }

        /// <summary>
        /// ワークスペースの先頭プロジェクトのグローバルラベル（末端要素）を読む
        /// </summary>
        private static bool ReadLabels(IWin32Window owner, int accessCpuIndex, out List<LabelDZClientGlobalVariableElementData> labels)
        {
            labels = new List<LabelDZClientGlobalVariableElementData>();
            LabelManager manager = GetInstance();
            AppCheckResult result = manager.InitializeGd2();
            string path = null;
            if (!result.IsError)
            {
                result = CheckProjectPath(LabelRelationType.Label, accessCpuIndex, out path);
            }
            if (!result.IsError && !manager.gd2Client.OpenWorkspace(path))
            {
                result = new AppCheckResult(new List<AppError> { new LabelRelationImportLabelProjectCheckError(CLASS_CODE, 0) });
            }
            if (result.IsError)
            {
                result.ShowMessageBox(owner, CLASS_CODE, 0);
                return false;
            }
            try
            {
                ArrayList projects = manager.gd2Client.GetProjectDataList();
                if (projects == null || projects.Count == 0
                    || !manager.gd2Client.OpenProject(((LabelDZClientProjectData)projects[0]).GetStrProjectName()))
                {
                    new LabelRelationImportLabelProjectCheckError(CLASS_CODE, 0).ShowMessageBox(owner);
                    return false;
                }
                foreach (LabelDZClientGlobalVariableData variable in manager.gd2Client.GetGlobalVariableDataList())
                {
                    foreach (LabelDZClientGlobalVariableElementData element in variable.GetLabelDZClientGlobalVariableElementDataList())
                    {
                        if (!string.IsNullOrEmpty(element.GetStrMelsecDeviceName()))
                        {
                            labels.Add(element);
                        }
                    }
                }
            }
            finally
            {
                manager.gd2Client.CloseWorkspace();
            }
            return true;
        }

        private static bool ImportLabel(IWin32Window owner, int accessCpuIndex, DeviceDataType deviceDataType, int maxCount, out List<DeviceData> deviceDataList)
        {
            deviceDataList = new List<DeviceData>();
            if (accessCpuIndex < 0)
            {
                List<LabelRelationProjectData> projects = GetLabelRelationProjectDataList(LabelRelationType.Label);
                if (projects.Count == 0)
                {
                    new LabelRelationImportLabelProjectNoneError(CLASS_CODE, 0).ShowMessageBox(owner);
                    return false;
                }
                accessCpuIndex = projects[0].IAccessCpuIndex;
            }
            List<LabelDZClientGlobalVariableElementData> labels;
            if (!ReadLabels(owner, accessCpuIndex, out labels))
            {
                return false;
            }
            if (labels.Count == 0)
            {
                new LabelRelationImportLabelNoneError(CLASS_CODE, 0).ShowMessageBox(owner);
                return false;
            }
            List<LabelDZClientGlobalVariableElementData> selected = SelectLabels(owner, labels, Math.Max(1, maxCount));
            if (selected == null)
            {
                return false;
            }
            foreach (LabelDZClientGlobalVariableElementData label in selected)
            {
                DeviceData device = new DeviceData();
                device.DeviceDataType = deviceDataType;
                device.StrDataName = label.GetStrName();
                device.StrDeviceStart = label.GetStrMelsecDeviceName();
                device.IAccessCpuIndex = accessCpuIndex;
                device.DataType = GetDataType(label.GetStrDataType());
                LabelRelationData relation = new LabelRelationData();
                relation.LabelRelationType = LabelRelationType.Label;
                relation.StrLabelName = label.GetStrName();
                device.LabelRelationData = relation;
                deviceDataList.Add(device);
            }
            return true;
        }

        /// <summary>
        /// ラベルのデータ型（GX Works2 の表記または IEC 表記）をデータ型にする
        /// </summary>
        internal static DataType GetDataType(string labelDataType)
        {
            string t = (labelDataType ?? "").ToUpperInvariant();
            if (t.StartsWith("BIT") && !t.Contains("STRING") || t == "BOOL") return DataType.Bit;
            if (t.StartsWith("DOUBLE WORD[SIGNED]") || t == "DINT") return DataType.DInt;
            if (t.StartsWith("DOUBLE WORD") || t == "DWORD") return DataType.DWord;
            if (t.StartsWith("WORD[SIGNED]") || t == "INT") return DataType.Int;
            if (t.StartsWith("FLOAT (DOUBLE") || t == "LREAL") return DataType.DReal;
            if (t.StartsWith("FLOAT") || t == "REAL") return DataType.Real;
            if (t.StartsWith("STRING")) return DataType.String;
            return DataType.Word;
        }

        /// <summary>
        /// ラベル選択画面（チェックしたラベル、キャンセル時 null）
        /// </summary>
        private static List<LabelDZClientGlobalVariableElementData> SelectLabels(IWin32Window owner, List<LabelDZClientGlobalVariableElementData> labels, int maxCount)
        {
            using (DialogForm form = new DialogForm())
            {
                ListView list = new ListView();
                list.View = View.Details;
                list.CheckBoxes = true;
                list.FullRowSelect = true;
                list.Dock = DockStyle.Fill;
                list.Columns.Add("Label", 200);
                list.Columns.Add("Data type", 140);
                list.Columns.Add("Device", 100);
                foreach (LabelDZClientGlobalVariableElementData label in labels)
                {
                    ListViewItem item = new ListViewItem(new string[] { label.GetStrName(), label.GetStrDataType(), label.GetStrMelsecDeviceName() });
                    item.Tag = label;
                    list.Items.Add(item);
                }
                Panel buttons = new Panel();
                buttons.Dock = DockStyle.Bottom;
                buttons.Height = 36;
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(300, 6);
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Location = new Point(384, 6);
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                form.ClientSize = new Size(470, 360);
                form.Text = Resources.MessageBoxCaption;
                form.StartPosition = FormStartPosition.CenterParent;
                form.DialogAcceptButton = ok;
                form.DialogCancelButton = cancel;
                while (form.ShowDialog(owner) == DialogResult.OK)
                {
                    List<LabelDZClientGlobalVariableElementData> selected = new List<LabelDZClientGlobalVariableElementData>();
                    foreach (ListViewItem item in list.CheckedItems)
                    {
                        selected.Add((LabelDZClientGlobalVariableElementData)item.Tag);
                    }
                    if (selected.Count == 0)
                    {
                        new LabelRelationImportLabelNoneError(CLASS_CODE, 0).ShowMessageBox(owner);
                    }
                    else if (selected.Count > maxCount)
                    {
                        new LabelRelationImportDeviceDataInsertMaxError(CLASS_CODE, 0).ShowMessageBox(owner);
                    }
                    else
                    {
                        return selected;
                    }
                }
                return null;
            }
        }

        #endregion

        #region ラベル更新画面のツリー表

        /// <summary>行の下位（子孫）の行</summary>
        public static List<int> GetGridTreeChildRowList(CustomFlexGrid grid, int row)
        {
            List<int> rows = new List<int>();
            int level = grid.Rows[row].Node.Level;
            for (int r = row + 1; r < grid.Rows.Count && grid.Rows[r].IsNode && grid.Rows[r].Node.Level > level; r++)
            {
                rows.Add(r);
            }
            return rows;
        }

        /// <summary>チェックされているデータ行（dataIndexMap のキーの行）</summary>
        public static List<int> GetGridTreeSelectDataRowList(CustomFlexGrid grid, SortedList<int, int> dataIndexMap)
        {
            List<int> rows = new List<int>();
            foreach (int row in dataIndexMap.Keys)
            {
                if (grid.GetCellCheck(row, grid.Tree.Column) == CheckEnum.Checked)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>ノード行のチェック状態（子がすべてチェックなら Checked、一部なら Grayed）</summary>
        public static bool GetGridTreeInternalNodeCheckEnum(CustomFlexGrid grid, int row, out CheckEnum checkState)
        {
            checkState = CheckEnum.Unchecked;
            List<int> children = GetGridTreeChildRowList(grid, row);
            if (children.Count == 0)
            {
                return false;
            }
            int count = 0;
            foreach (int child in children)
            {
                if (grid.GetCellCheck(child, grid.Tree.Column) == CheckEnum.Checked)
                {
                    count++;
                }
            }
            checkState = count == 0 ? CheckEnum.Unchecked : count == children.Count ? CheckEnum.Checked : CheckEnum.Grayed;
            return true;
        }

        /// <summary>ノード行のチェック表示を子に合わせる</summary>
        public static void RedrawGridTreeInternalNode(CustomFlexGrid grid)
        {
            for (int row = grid.Rows.Count - 1; row >= grid.Rows.Fixed; row--)
            {
                CheckEnum checkState;
                if (grid.Rows[row].IsNode && GetGridTreeInternalNodeCheckEnum(grid, row, out checkState))
                {
                    grid.SetCellCheck(row, grid.Tree.Column, checkState);
                }
            }
        }

        #endregion
    }
}
