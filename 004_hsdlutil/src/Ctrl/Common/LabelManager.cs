/*
 * Reads labels or device comments from the GD2 project configured for an access CPU and turns the
 * chosen ones into device data linked by label name. It also compares existing linked device data
 * with freshly read labels. One shared instance holds the GD2 client, which is created lazily,
 * reused across reads and dropped after a failed start or on termination. Every read checks the
 * project path, starts the client and opens the workspace in that order, uses only the first
 * project, and closes the workspace in a finally block. Most failures are shown as message boxes,
 * and the caller gets false or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
    /// ラベル連携：アクセスCPUに設定した GX Works2 (GD2) ワークスペースのグローバルラベル・デバイスコメントを
    /// HSDLLabel の CHSDLDZClientManager で読み、選んだものを関連付けしたデバイスデータとして取り込む（取込み）、
    /// プロジェクトの変更をデバイスデータに反映する（更新・解除）。
    /// GD1（GX Developer）のプロジェクトは読めない（LabelRelationInitializeGd1Error）。
    /// </summary>
    public class LabelManager
    {
        /// <summary>
        /// Passed with 0 to every error this class creates, so all its messages carry the same
        /// class code.
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// Created when the type is first used. The private constructor makes this the only
        /// instance, and the static methods reach gd2Client through it.
        /// </summary>
        private static LabelManager instance = new LabelManager();

        /// <summary>
        /// Null until InitializeGd2 runs, and null again after a failed initialization or
        /// TerminateGd2. ReadLabels and ReadComments use it only after InitializeGd2 has succeeded.
        /// </summary>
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
            // A client object alone is not enough; it must also report IsInitialized, otherwise
            // the result holds a single LabelRelationInitializeGd2Error.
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
                // Terminate runs first, then the field is cleared so the next InitializeGd2
                // creates a fresh client.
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
            // Initialize runs only when the client is not already initialized, so repeated reads
            // reuse a working client. On failure the client is dropped, and the next call starts
            // again with a new object.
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
        /// <returns>未設定：ImportLabel(Comment)ProjectNoneError、ファイルなし：ProjectPathCheckGd2(Gd1)Error</returns>
        public static AppCheckResult CheckProjectPath(LabelRelationType labelRelationType, int accessCpuIndex, out string absolutePath)
        {
            // absolutePath stays null when no path is configured. It is still set to the full path
            // when the file turns out to be missing.
            absolutePath = null;
            bool isComment = labelRelationType == LabelRelationType.Comment;
            AccessCpuData[] array = DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;
            // An index outside the array, or a null entry, gives no relation data and so ends as
            // the project-not-set error rather than an exception.
            AccessCpuData cpu = 0 <= accessCpuIndex && accessCpuIndex < array.Length ? array[accessCpuIndex] : null;
            AccessCpuLabelRelationData relation = cpu == null ? null : cpu.AccessCpuLabelRelationData;
            // Only comment projects can be GD1; label paths are always taken from the GD2 label
            // field.
            bool isGd1 = isComment && relation != null && relation.CommentProjectType == CommentProjectType.Gd1;
            // For labels, the GD2 label path is used if BLabel is set. For comments, nothing is
            // used unless BComment is set, and then the GD1 or GD2 comment path is chosen by
            // CommentProjectType. A cleared flag therefore counts as not configured even when a
            // path is stored.
            string path = relation == null ? null
                : !isComment ? (relation.BLabel ? relation.StrLabelGd2ProjectPath : null)
                : !relation.BComment ? null : isGd1 ? relation.StrCommentGd1ProjectPath : relation.StrCommentGd2ProjectPath;
            if (string.IsNullOrEmpty(path))
            {
                return Error(isComment ? (AppError)new LabelRelationImportCommentProjectNoneError(CLASS_CODE, 0) : new LabelRelationImportLabelProjectNoneError(CLASS_CODE, 0));
            }
            // GetFullPath resolves a relative path against the process's current directory before
            // File.Exists checks it.
            absolutePath = System.IO.Path.GetFullPath(path);
            if (!System.IO.File.Exists(absolutePath))
            {
                // The missing-file error names GD1 only for a GD1 comment project; every other
                // case reports the GD2 variant.
                return Error(isGd1 ? (AppError)new LabelRelationProjectPathCheckGd1Error(CLASS_CODE, 0) : new LabelRelationProjectPathCheckGd2Error(CLASS_CODE, 0));
            }
            return new AppCheckResult();
        }

        private static AppCheckResult Error(AppError error)
        {
            return new AppCheckResult(new List<AppError> { error });
        }

        /// <summary>
        /// ラベル（コメント）連携するアクセスCPUの一覧（プロジェクト未設定のCPUは ProjectType=None）
        /// </summary>
        public static List<LabelRelationProjectData> GetLabelRelationProjectDataList(LabelRelationType labelRelationType)
        {
            List<LabelRelationProjectData> list = new List<LabelRelationProjectData>();
            AccessCpuData[] array = DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;
            // The loop index, not the list position, becomes IAccessCpuIndex because skipped CPUs
            // leave gaps. With only CPUs 0 and 2 enabled, the list has two entries holding indices
            // 0 and 2.
            for (int i = 0; i < array.Length; i++)
            {
                AccessCpuLabelRelationData relation = array[i] == null ? null : array[i].AccessCpuLabelRelationData;
                // A CPU is listed only when its relation data exists and the flag for the
                // requested kind (BComment or BLabel) is on.
                if (relation == null || !(labelRelationType == LabelRelationType.Comment ? relation.BComment : relation.BLabel))
                {
                    continue;
                }
                LabelRelationProjectData data = new LabelRelationProjectData();
                // Label relations are always GD2; only comment relations take their project type
                // from the CPU settings.
                CommentProjectType projectType = labelRelationType == LabelRelationType.Comment ? relation.CommentProjectType : CommentProjectType.Gd2;
                string path = labelRelationType != LabelRelationType.Comment ? relation.StrLabelGd2ProjectPath
                    : projectType == CommentProjectType.Gd1 ? relation.StrCommentGd1ProjectPath : relation.StrCommentGd2ProjectPath;
                // A CPU with the flag on but an empty path is still added with its index. The name
                // is the file name without its extension, so Line1.gxw gives Line1.
                if (!string.IsNullOrEmpty(path))
                {
                    data.ProjectType = projectType;
                    data.StrProjectName = System.IO.Path.GetFileNameWithoutExtension(path);
                    data.StrProjectSavePath = path;
                }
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
            // Allows one entry, so the selection dialog rejects a second checked row with the
            // multi-select error.
            return ImportLabel(owner, labelRelationType, accessCpuIndex, deviceDataType, 1, out deviceDataList);
        }

        /// <summary>ラベル取込み（１件）</summary>
        public static bool MenuImportLabel(IWin32Window owner, SettingType settingType, int settingIndex, LabelRelationType labelRelationType,
            int accessCpuIndex, DeviceDataType deviceDataType, out List<DeviceData> deviceDataList)
        {
            // The limit is one here too. A negative CPU index offers every CPU with the relation
            // enabled; otherwise only that CPU is offered.
            return ImportLabel(owner, labelRelationType, accessCpuIndex, deviceDataType, 1, out deviceDataList);
        }

        /// <summary>ラベル取込み（最大 maxInsertCount 件）</summary>
        public static bool MenuImportLabel(IWin32Window owner, SettingType settingType, int settingIndex, LabelRelationType labelRelationType,
            int accessCpuIndex, DeviceDataType deviceDataType, int maxInsertCount, out List<DeviceData> deviceDataList)
        {
            // A maxInsertCount below 1 is raised to 1 inside ImportLabel before the dialog checks
            // the selection count.
            return ImportLabel(owner, labelRelationType, accessCpuIndex, deviceDataType, maxInsertCount, out deviceDataList);
        }

        /// <summary>
        /// ラベル更新：更新対象（接続先CPU）を選ばせ、ラベル関連付けしたデバイスデータとプロジェクトのラベルを比べて
        /// 更新（デバイス、データ型）または解除（ラベルがなくなった）を一覧で確認させて反映する
        /// </summary>
        /// <returns>デバイスデータを変更した場合 true</returns>
        public static bool MenuUpdateLabel(IWin32Window owner)
        {
            // The CPU indices are copied out before the using block disposes the form.
            List<int> accessCpuIndexList;
            using (DeviceDataLabelRelationUpdateTypeForm typeForm = new DeviceDataLabelRelationUpdateTypeForm())
            {
                if (typeForm.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                accessCpuIndexList = new List<int>(typeForm.AccessCpuIndexList);
            }
            Dictionary<int, Dictionary<string, LabelDeviceData>> labelsByCpu = new Dictionary<int, Dictionary<string, LabelDeviceData>>();
            foreach (int accessCpuIndex in accessCpuIndexList)
            {
                List<LabelDeviceData> labels;
                // If any CPU's labels cannot be read, the whole update ends; ReadLabels has
                // already shown the reason.
                if (!ReadLabels(owner, accessCpuIndex, out labels))
                {
                    return false;
                }
                // Labels are keyed by name for each CPU; if two elements share a name, the later
                // one replaces the earlier one.
                labelsByCpu[accessCpuIndex] = new Dictionary<string, LabelDeviceData>();
                foreach (LabelDeviceData label in labels)
                {
                    labelsByCpu[accessCpuIndex][label.StrLabelName] = label;
                }
            }
            List<LabelUpdateDeviceData> updateList = new List<LabelUpdateDeviceData>();
            SettingData settingData = DataManager.GetInstance().SettingData;
            // The three arrays are walked in step with settingTypes, so position t must mean the
            // same setting kind in both.
            object[][] settings = { settingData.LoggingSettingDataArray, settingData.EventSettingDataArray, settingData.ReportSettingDataArray };
            SettingType[] settingTypes = { SettingType.Logging, SettingType.Event, SettingType.Report };
            for (int t = 0; t < settingTypes.Length; t++)
            {
                for (int settingIndex = 0; settingIndex < settings[t].Length; settingIndex++)
                {
                    // A null setting slot is skipped without asking DataManager for its device
                    // data.
                    DeviceData[] array = settings[t][settingIndex] == null ? null : DataManager.GetDeviceDataArray(settingTypes[t], settingIndex);
                    for (int i = 0; array != null && i < array.Length; i++)
                    {
                        Dictionary<string, LabelDeviceData> labels;
                        // Only device data linked as Label and belonging to one of the chosen CPUs
                        // is compared; comment-linked data and data for other CPUs are left out.
                        if (array[i] == null || array[i].LabelRelationData == null || array[i].LabelRelationData.LabelRelationType != LabelRelationType.Label
                            || !labelsByCpu.TryGetValue(array[i].IAccessCpuIndex, out labels))
                        {
                            continue;
                        }
                        LabelUpdateDeviceData update = new LabelUpdateDeviceData();
                        update.LabelRelatedInfo.SettingType = settingTypes[t];
                        update.LabelRelatedInfo.ISettingIndex = settingIndex;
                        update.LabelRelatedInfo.IDeviceDataIndex = i;
                        LabelDeviceData label;
                        // A label name that is no longer in the project marks the row for Release.
                        if (!labels.TryGetValue(array[i].LabelRelationData.StrLabelName, out label))
                        {
                            update.DeviceDataUpdateType = LabelRelationDeviceDataUpdateType.Release;
                        }
                        else
                        {
                            update.DeviceDataUpdateType = LabelRelationDeviceDataUpdateType.Update;
                            update.StrDeviceStart = label.StrDeviceStart;
                            // Changes are found by comparing the device text and, for the data
                            // type, both type and size. For example, stored D100 Word size 1
                            // against a label at D200 Word size 1 sets only BDeviceStartChanged,
                            // and the row is kept.
                            update.BDeviceStartChanged = label.StrDeviceStart != array[i].StrDeviceStart;
                            update.DataType = label.DataType;
                            update.StrDataTypeName = DataManager.GetDataTypeText(label.DataType);
                            update.BDataTypeChanged = label.DataType != array[i].DataType || label.ISize != array[i].ISize;
                            update.ISize = label.ISize;
                            // Rows with neither change are skipped, so updateList holds only real
                            // updates and releases.
                            if (!update.BDeviceStartChanged && !update.BDataTypeChanged)
                            {
                                continue;
                            }
                        }
                        updateList.Add(update);
                    }
                }
            }
            // When there is nothing to change, the user is told so, and the method returns false
            // without opening the update form.
            if (updateList.Count == 0)
            {
                new LabelRelationUpdateDataNoneError(CLASS_CODE, 0).ShowMessageBox(owner);
                return false;
            }
            using (DeviceDataLabelRelationUpdateForm updateForm = new DeviceDataLabelRelationUpdateForm())
            {
                updateForm.LabelUpdateDeviceDataList = updateList;
                // The result is true only when the update form closes with OK.
                return updateForm.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// アクセスCPUのラベルプロジェクト（ワークスペースの先頭プロジェクト）のグローバルラベル（末端要素）を読む。
        /// 読めないときはプログラムのメッセージを出して false
        /// </summary>
        private static bool ReadLabels(IWin32Window owner, int accessCpuIndex, out List<LabelDeviceData> labels)
        {
            // labels is never null on return; after a failure it is empty.
            labels = new List<LabelDeviceData>();
            LabelManager manager = GetInstance();
            string path;
            // Each step runs only if the previous one succeeded, so the first error is the one
            // shown: path check, then client start, then opening the workspace.
            AppCheckResult result = CheckProjectPath(LabelRelationType.Label, accessCpuIndex, out path);
            if (!result.IsError)
            {
                result = manager.InitializeGd2();
            }
            if (!result.IsError && !manager.gd2Client.OpenWorkspace(path))
            {
                result = Error(new LabelRelationImportLabelProjectCheckError(CLASS_CODE, 0));
            }
            if (result.IsError)
            {
                // A failure before the workspace opens is reported here, outside the try, so
                // CloseWorkspace is not called for a workspace that never opened.
                result.ShowMessageBox(owner, CLASS_CODE, 0);
                return false;
            }
            try
            {
                // Only the first project of the workspace is read; an empty workspace gets the
                // project-check error below.
                ArrayList projects = manager.gd2Client.GetProjectDataList();
                LabelDZClientProjectData project = projects.Count == 0 ? null : (LabelDZClientProjectData)projects[0];
                // A nonzero GetLUserManage value stops the read with the user authentication
                // error; the finally block still closes the workspace.
                if (project != null && project.GetLUserManage() != 0)
                {
                    new LabelRelationUserAuthenticationGd2Error(CLASS_CODE, 0).ShowMessageBox(owner);
                    return false;
                }
                if (project == null || !manager.gd2Client.OpenProject(project.GetStrProjectName()))
                {
                    new LabelRelationImportLabelProjectCheckError(CLASS_CODE, 0).ShowMessageBox(owner);
                    return false;
                }
                foreach (LabelDZClientGlobalVariableData variable in manager.gd2Client.GetGlobalVariableDataList())
                {
                    foreach (LabelDZClientGlobalVariableElementData element in variable.GetLabelDZClientGlobalVariableElementDataList())
                    {
                        // Elements without a MELSEC device name are left out, so every returned
                        // label has a start device.
                        if (string.IsNullOrEmpty(element.GetStrMelsecDeviceName()))
                        {
                            continue;
                        }
                        LabelDeviceData label = new LabelDeviceData();
                        label.StrLabelListName = variable.GetStrName();
                        label.StrLabelName = element.GetStrName();
                        // The struct type code is cast straight to LabelRelationStructDataType,
                        // while the data type and size are both derived from the element's type
                        // text.
                        label.StructDataType = (LabelRelationStructDataType)element.GetLStructDataType();
                        label.INodeDepth = element.GetLNodeDepth();
                        label.StrDeviceStart = element.GetStrMelsecDeviceName();
                        label.StrDataTypeName = element.GetStrDataType();
                        label.DataType = GetDataType(label.StrDataTypeName);
                        label.ISize = GetSize(label.StrDataTypeName);
                        labels.Add(label);
                    }
                }
            }
            finally
            {
                // Runs on every exit after the workspace has opened, including the early returns
                // and any exception above.
                manager.gd2Client.CloseWorkspace();
            }
            return true;
        }

        /// <summary>
        /// ラベル（コメント）取込み：ラベル連携（コメント連携）する接続先CPUのプロジェクトからラベル（指定範囲のデバイスコメント）を選ばせ、
        /// 関連付けしたデバイスデータにする（labelRelationType が None のときはラベル）
        /// </summary>
        /// <summary>
        /// 接続先CPUのコメントプロジェクトから device（基数は X,Y,B,W,SB,SW,DX,DY が16、他は10）から count 点のデバイスコメントを読む
        /// （device が null のときはプロジェクトを開けるかだけ調べる）。読めないときはプログラムのメッセージを出して false
        /// </summary>
        private static bool ReadComments(IWin32Window owner, int accessCpuIndex, string device, int count, out List<LabelDeviceData> comments)
        {
            comments = new List<LabelDeviceData>();
            LabelManager manager = GetInstance();
            string path;
            AppCheckResult result = CheckProjectPath(LabelRelationType.Comment, accessCpuIndex, out path);
            // This index is read only after CheckProjectPath has succeeded, which requires an
            // in-range CPU with relation data. A GD1 comment project passes the path check but
            // cannot be read here, so it becomes LabelRelationInitializeGd1Error.
            if (!result.IsError && DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray[accessCpuIndex].AccessCpuLabelRelationData.CommentProjectType == CommentProjectType.Gd1)
            {
                result = Error(new LabelRelationInitializeGd1Error(CLASS_CODE, 0));
            }
            if (!result.IsError)
            {
                result = manager.InitializeGd2();
            }
            if (!result.IsError && !manager.gd2Client.OpenWorkspace(path))
            {
                result = Error(new LabelRelationImportCommentProjectCheckError(CLASS_CODE, 0));
            }
            if (result.IsError)
            {
                result.ShowMessageBox(owner, CLASS_CODE, 0);
                return false;
            }
            try
            {
                ArrayList projects = manager.gd2Client.GetProjectDataList();
                // No project, or a first project that does not open, gives the comment
                // project-check error.
                if (projects.Count == 0 || !manager.gd2Client.OpenProject(((LabelDZClientProjectData)projects[0]).GetStrProjectName()))
                {
                    new LabelRelationImportCommentProjectCheckError(CLASS_CODE, 0).ShowMessageBox(owner);
                    return false;
                }
                // With no device, the call only proves that the project opens, and comments stays
                // empty; ImportLabel uses this to check each CPU before the dialog opens.
                if (device == null)
                {
                    return true;
                }
                string kind;
                int radix;
                // Only the kind and radix are taken here; the Read button in SelectLabels
                // validates the text with ParseDevice before calling.
                ParseDevice(device, out kind, out radix);
                ArrayList ranges = new ArrayList();
                // One range is requested: count points from device in that radix, for example 16
                // points from X10 in radix 16.
                ranges.Add(new DeviceInfoData(device, radix, count));
                foreach (LabelDZClientDeviceCommentData comment in manager.gd2Client.GetDeviceCommentDataList(ranges))
                {
                    LabelDeviceData data = new LabelDeviceData();
                    data.StrLabelName = comment.GetStrComment();
                    data.StrDeviceStart = comment.GetStrDevice();
                    // The comment text becomes the label name. Bit kinds give Bit and all others
                    // give Word; an unrecognized kind is null, is not in the list, and so also
                    // gives Word.
                    data.DataType = Array.IndexOf(new string[] { "X", "Y", "M", "L", "F", "V", "B", "SM", "SB", "S", "DX", "DY" }, kind) >= 0 ? DataType.Bit : DataType.Word;
                    data.StrDataTypeName = DataManager.GetDataTypeText(data.DataType);
                    comments.Add(data);
                }
            }
            finally
            {
                manager.gd2Client.CloseWorkspace();
            }
            return true;
        }

        /// <summary>デバイス（種類と番号）を分ける。種類がないか番号が基数に合わないとき false</summary>
        private static bool ParseDevice(string device, out string kind, out int radix)
        {
            // The input is trimmed and upper-cased first, so " x1f " and "X1F" parse the same.
            string text = (device ?? "").Trim().ToUpperInvariant();
            // Two-letter kinds come before one-letter ones so that the longer prefix wins: SM10
            // gives SM, not S with the number M10, which would fail the digit check.
            kind = Array.Find(new string[] { "SM", "SD", "SB", "SW", "DX", "DY", "ZR", "X", "Y", "M", "L", "F", "V", "B", "S", "D", "W", "R", "Z", "T", "C" }, k => text.StartsWith(k));
            // A null kind is not in the hex list, so unknown text gets radix 10 and then fails on
            // its empty number.
            radix = Array.IndexOf(new string[] { "X", "Y", "B", "W", "SB", "SW", "DX", "DY" }, kind) >= 0 ? 16 : 10;
            string number = kind == null ? "" : text.Substring(kind.Length);
            // The out parameter is copied to a local because C# does not let a lambda use an out
            // parameter.
            int r = radix;
            // Every character must be a digit below the radix. X1F passes because F is 15 and less
            // than 16, D1F fails because 15 is not less than 10, and a bare M fails on its empty
            // number.
            return number.Length > 0 && number.All(c => "0123456789ABCDEF".IndexOf(c) >= 0 && "0123456789ABCDEF".IndexOf(c) < r);
        }

        private static bool ImportLabel(IWin32Window owner, LabelRelationType labelRelationType, int accessCpuIndex, DeviceDataType deviceDataType, int maxCount, out List<DeviceData> deviceDataList)
        {
            deviceDataList = new List<DeviceData>();
            bool isComment = labelRelationType == LabelRelationType.Comment;
            List<int> cpus = new List<int>();
            // Any type other than Comment, None included, reads labels. CPUs with an empty path
            // are still collected here and then fail in the path check with the project-not-set
            // message.
            foreach (LabelRelationProjectData project in GetLabelRelationProjectDataList(isComment ? LabelRelationType.Comment : LabelRelationType.Label))
            {
                if (accessCpuIndex < 0 || project.IAccessCpuIndex == accessCpuIndex)
                {
                    cpus.Add(project.IAccessCpuIndex);
                }
            }
            // When no CPU qualifies, the project-not-set error is shown for the requested kind.
            if (cpus.Count == 0)
            {
                (isComment ? (CtrlError)new LabelRelationImportCommentProjectNoneError(CLASS_CODE, 0) : new LabelRelationImportLabelProjectNoneError(CLASS_CODE, 0)).ShowMessageBox(owner);
                return false;
            }
            List<KeyValuePair<int, LabelDeviceData>> labels = new List<KeyValuePair<int, LabelDeviceData>>();
            foreach (int cpu in cpus)
            {
                List<LabelDeviceData> list;
                // For comments no device is given, so this step only checks that each project
                // opens; the comments themselves are read from the dialog's Read button.
                if (!(isComment ? ReadComments(owner, cpu, null, 0, out list) : ReadLabels(owner, cpu, out list)))
                {
                    return false;
                }
                list.ForEach(label => labels.Add(new KeyValuePair<int, LabelDeviceData>(cpu, label)));
            }
            // Only labels can be empty at this point; in comment mode the list is always empty
            // until Read is pressed, so the check is skipped.
            if (labels.Count == 0 && !isComment)
            {
                new LabelRelationImportLabelNoneError(CLASS_CODE, 0).ShowMessageBox(owner);
                return false;
            }
            // maxCount is raised to at least 1, so 0 becomes 1. The CPU list is passed only in
            // comment mode, where it switches on the device fields.
            List<KeyValuePair<int, LabelDeviceData>> selected = SelectLabels(owner, labels, Math.Max(1, maxCount), isComment ? cpus : null);
            if (selected == null)
            {
                return false;
            }
            foreach (KeyValuePair<int, LabelDeviceData> label in selected)
            {
                DeviceData device = new DeviceData();
                device.DeviceDataType = deviceDataType;
                device.StrDataName = label.Value.StrLabelName;
                device.StrDeviceStart = label.Value.StrDeviceStart;
                // The pair's key carries the CPU the entry was read from, so with several CPUs
                // each new device keeps its own CPU.
                device.IAccessCpuIndex = label.Key;
                device.DataType = label.Value.DataType;
                device.ISize = label.Value.ISize;
                // Output settings are initialised for the chosen data type before the relation
                // fields are set; the data name and the linked label name are the same text.
                DataManager.SetNumberCsvOutputTypeInit(device.OutputTypeData, device.DataType);
                DataManager.SetNumberBinaryOutputTypeInit(device.OutputTypeData, false, device.DataType);
                device.LabelRelationData.LabelRelationType = isComment ? LabelRelationType.Comment : LabelRelationType.Label;
                device.LabelRelationData.StrLabelName = label.Value.StrLabelName;
                deviceDataList.Add(device);
            }
            return true;
        }

        /// <summary>
        /// ラベルのデータ型（GX Works2 の表記または IEC 表記）をデータ型にする
        /// </summary>
        internal static DataType GetDataType(string labelDataType)
        {
            // Null becomes empty and case is ignored; anything unmatched, including empty text,
            // falls through to Word.
            string t = (labelDataType ?? "").ToUpperInvariant();
            // && binds tighter than ||, so this reads as (BIT and not a bit string) or BOOL; a
            // bit-string type skips the later tests and ends as Word.
            if (t.StartsWith("BIT") && !t.Contains("STRING") || t == "BOOL") return DataType.Bit;
            // Order matters: the signed double-word test runs before the plain one, and "FLOAT
            // (DOUBLE" runs before "FLOAT". So "Double Word[Signed]" gives DInt while "Double
            // Word[Unsigned]" gives DWord.
            if (t.StartsWith("DOUBLE WORD[SIGNED]") || t == "DINT") return DataType.DInt;
            if (t.StartsWith("DOUBLE WORD") || t == "DWORD") return DataType.DWord;
            if (t.StartsWith("WORD[SIGNED]") || t == "INT") return DataType.Int;
            if (t.StartsWith("FLOAT (DOUBLE") || t == "LREAL") return DataType.DReal;
            if (t.StartsWith("FLOAT") || t == "REAL") return DataType.Real;
            if (t.StartsWith("STRING")) return DataType.String;
            return DataType.Word;
        }

        /// <summary>文字列ラベル "String(32)" の文字数（それ以外は 1）</summary>
        private static int GetSize(string labelDataType)
        {
            int size;
            string t = labelDataType ?? "";
            int open = t.IndexOf('(');
            // The size is read from the text after "(" with ")" trimmed, so "String(32)" gives 32.
            // Non-string types, a missing "(" or a number that does not parse all give 1.
            return GetDataType(t) == DataType.String && open > 0 && int.TryParse(t.Substring(open + 1).TrimEnd(')'), out size) ? size : 1;
        }

        /// <summary>
        /// ラベル選択画面（チェックしたラベルと接続先CPU、キャンセル時 null）
        /// </summary>
        private static List<KeyValuePair<int, LabelDeviceData>> SelectLabels(IWin32Window owner, List<KeyValuePair<int, LabelDeviceData>> labels, int maxCount, List<int> commentCpus)
        {
            using (DialogForm form = new DialogForm())
            {
                // The dialog is built in code. Each row's Tag holds its CPU-and-label pair, so
                // checked rows map straight back to the data.
                ListView list = new ListView();
                list.Name = "lstLabel";
                list.View = View.Details;
                list.CheckBoxes = true;
                list.FullRowSelect = true;
                list.Dock = DockStyle.Fill;
                list.Columns.Add("Label", 160);
                list.Columns.Add("Data type", 130);
                list.Columns.Add("Device", 80);
                list.Columns.Add("Access CPU", 100);
                // show replaces every row, so after Read the previous rows and their check marks
                // are gone.
                Action<List<KeyValuePair<int, LabelDeviceData>>> show = shown =>
                {
                    list.Items.Clear();
                    foreach (KeyValuePair<int, LabelDeviceData> label in shown)
                    {
                        ListViewItem item = new ListViewItem(new string[] { label.Value.StrLabelName, label.Value.StrDataTypeName, label.Value.StrDeviceStart, DataManager.GetAccessCpuName(label.Key) });
                        item.Tag = label;
                        list.Items.Add(item);
                    }
                };
                // In comment mode labels is empty, so the list starts blank until Read fills it.
                show(labels);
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
                // Only comment mode passes commentCpus; the point count allows 1 to 65536 and
                // starts at 16.
                if (commentCpus != null)
                {
                    // コメント：先頭デバイスと点数を指定して読む
                    list.Columns[0].Text = "Comment";
                    TextBox device = new TextBox();
                    device.Name = "txtDeviceStart";
                    device.Location = new Point(6, 6);
                    NumericUpDown points = new NumericUpDown();
                    points.Name = "numPoints";
                    points.Minimum = 1;
                    points.Maximum = 65536;
                    points.Value = 16;
                    points.Width = 70;
                    points.Location = new Point(112, 6);
                    Button read = new Button();
                    read.Name = "btnRead";
                    read.Text = "Read";
                    read.Width = 75;
                    read.Location = new Point(190, 5);
                    read.Click += delegate
                    {
                        string kind;
                        int radix;
                        // Bad device text is reported over the dialog and leaves the list
                        // unchanged.
                        if (!ParseDevice(device.Text, out kind, out radix))
                        {
                            new LabelRelationImportTreeItemDeviceStartError(CLASS_CODE, 0).ShowMessageBox(form);
                            return;
                        }
                        List<KeyValuePair<int, LabelDeviceData>> comments = new List<KeyValuePair<int, LabelDeviceData>>();
                        foreach (int cpu in commentCpus)
                        {
                            List<LabelDeviceData> read1;
                            // The device text is trimmed and upper-cased, matching what
                            // ParseDevice checked. A failed read on any CPU returns before show,
                            // so the old rows stay.
                            if (!ReadComments(form, cpu, device.Text.Trim().ToUpperInvariant(), (int)points.Value, out read1))
                            {
                                return;
                            }
                            read1.ForEach(comment => comments.Add(new KeyValuePair<int, LabelDeviceData>(cpu, comment)));
                        }
                        show(comments);
                    };
                    buttons.Controls.Add(device);
                    buttons.Controls.Add(points);
                    buttons.Controls.Add(read);
                }
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                form.ClientSize = new Size(490, 360);
                form.Text = Resources.MessageBoxCaption;
                form.StartPosition = FormStartPosition.CenterParent;
                form.DialogAcceptButton = ok;
                form.DialogCancelButton = cancel;
                // A form shown with ShowDialog is hidden rather than disposed when it closes, so
                // it can be shown again. An invalid selection shows a message and reopens the
                // dialog with the check marks kept, and any result other than OK returns null.
                while (form.ShowDialog(owner) == DialogResult.OK)
                {
                    List<KeyValuePair<int, LabelDeviceData>> selected = new List<KeyValuePair<int, LabelDeviceData>>();
                    foreach (ListViewItem item in list.CheckedItems)
                    {
                        selected.Add((KeyValuePair<int, LabelDeviceData>)item.Tag);
                    }
                    // Zero checked rows gives the none error. More than maxCount gives the
                    // multi-select error when maxCount is 1 and the insert-limit error otherwise,
                    // as with 5 rows checked against a limit of 4.
                    if (selected.Count == 0)
                    {
                        new LabelRelationImportLabelNoneError(CLASS_CODE, 0).ShowMessageBox(owner);
                    }
                    else if (selected.Count > maxCount)
                    {
                        (maxCount == 1 ? (CtrlError)new LabelRelationImportMultiSelectedError(CLASS_CODE, 0) : new LabelRelationImportDeviceDataInsertMaxError(CLASS_CODE, 0)).ShowMessageBox(owner);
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
            // Collects the rows after row while they are node rows deeper than it, stopping at the
            // first non-node or same-or-shallower row. Row 3 at level 1, followed by rows 4 and 5
            // at level 2 and row 6 at level 1, gives [4, 5]; grandchildren are included.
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
            // SortedList keys come in ascending order, so the rows are returned sorted; a checked
            // row that is not a key in the map is never returned.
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
            // A node with no rows under it returns false with Unchecked, so the caller leaves its
            // check mark alone.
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
            // All descendants count, not only direct children, and a Grayed row counts as
            // unchecked. With 3 of 4 checked the result is Grayed, and with 0 checked it is
            // Unchecked.
            checkState = count == 0 ? CheckEnum.Unchecked : count == children.Count ? CheckEnum.Checked : CheckEnum.Grayed;
            return true;
        }

        /// <summary>ノード行のチェック表示を子に合わせる</summary>
        public static void RedrawGridTreeInternalNode(CustomFlexGrid grid)
        {
            // Going bottom-up sets a nested node's mark before its parent counts it; the loop
            // stops at Rows.Fixed, so header rows are never changed.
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
