/*
 * Shows, as a read-only tree grid, the devices used by one extended event setting, which is chosen
 * by SettingIndex. The file-name devices are looked up with SettingType and SettingIndex together.
 * When the form loads it calls StartChange on the shared DataManager instance and builds the grid.
 * Every close calls Rollback, so nothing changed while the dialog is open is kept.
 * GetDeviceDataListInfoList builds a flat list in three sections: monitoring groups (M-xx),
 * current-value groups (C-xxxxx) and one file-name group (F-1), each a header row followed by its
 * member rows. RedrawGrid decides from each row's ExEventDataType which columns get text and which
 * are disabled. GetExEventMonitoringDevicePoints separately counts distinct monitoring devices for
 * the summary label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 使用デバイス一覧画面のフォームクラス
    /// </summary>
    public partial class ExDeviceDataListForm : DialogForm
    {
        #region 定数

        /// <summary>
        /// クラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 0x0303;

        /// <summary>
        /// グリッド行
        /// </summary>
        private enum GridRowType
        {
            /// <summary>
            /// 見出し1
            /// </summary>
            Header1 = 0
            ,
            /// <summary>
            /// 見出し2
            /// </summary>
            Header2 = 1
        }
        /// <summary>
        /// グリッド列
        /// </summary>
        private enum GridColType
        {
            /// <summary>
            /// グループ
            /// </summary>
            Group = 0
            ,
            /// <summary>
            /// デバイス（開始）
            /// </summary>
            DevcieStart = 1
            ,
            /// <summary>
            /// デバイス（終了）
            /// </summary>
            DevcieEnd = 2
            ,
            /// <summary>
            /// データ型
            /// </summary>
            DataType = 3
            ,
            /// <summary>
            /// サイズ
            /// </summary>
            Size = 4
            ,
            /// <summary>
            /// スケーリング
            /// </summary>
            Scaling = 5
            ,
            /// <summary>
            /// 出力形式
            /// </summary>
            OutputType = 6
            ,
            /// <summary>
            /// 使用箇所
            /// </summary>
            Use = 7
        }

        #endregion

        #region フィールド
        /// <summary>
        /// 設定種別
        /// </summary>
        private SettingType _settingType;

        /// <summary>
        /// 設定番号
        /// </summary>
        private int _settingIndex = -1;

        #endregion

        #region コンストラクタ（ExDeviceDataListForm）
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExDeviceDataListForm()
        {
            // The designer creates the grid with 2 fixed header rows, and this constructor lays
            // out the headers on top of them. Group, DataType, Size, Scaling, OutputType and Use
            // are each merged down across both header rows. DevcieStart and DevcieEnd share one
            // merged cell in the top row and keep separate captions in the second row.
            InitializeComponent();

            //「使用デバイス一覧画面 - 一覧」-------------------------------------

            //  (0,0,1,0) 見出し1
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(
                    (int)GridRowType.Header1, (int)GridColType.Group
                    , (int)GridRowType.Header2, (int)GridColType.Group));
            //  (0,1,0,2) 見出し2
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(
                    (int)GridRowType.Header1, (int)GridColType.DevcieStart
                    , (int)GridRowType.Header1, (int)GridColType.DevcieEnd));

            // Only the second header row gets captions here, one under each half of the merged
            // device cell; the top-row caption is not set in this constructor.
            grdDeviceDataList[(int)GridRowType.Header2, (int)GridColType.DevcieStart] = Resources.ExDeviceDataListGridDeviceStartText;
            grdDeviceDataList[(int)GridRowType.Header2, (int)GridColType.DevcieEnd] = Resources.ExDeviceDataListGridDeviceEndText;

            // The remaining five columns each form a two-row vertical merge, built the same way as
            // the Group merge above.
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(
                    (int)GridRowType.Header1, (int)GridColType.DataType
                    , (int)GridRowType.Header2, (int)GridColType.DataType));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(
                    (int)GridRowType.Header1, (int)GridColType.Size
                    , (int)GridRowType.Header2, (int)GridColType.Size));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(
                    (int)GridRowType.Header1, (int)GridColType.Scaling
                    , (int)GridRowType.Header2, (int)GridColType.Scaling));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(
                    (int)GridRowType.Header1, (int)GridColType.OutputType
                    , (int)GridRowType.Header2, (int)GridColType.OutputType));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(
                    (int)GridRowType.Header1, (int)GridColType.Use
                    , (int)GridRowType.Header2, (int)GridColType.Use));

            // Use is the only column handed to the grid's ExtentColList. It is also the last
            // column, and the designer sets ExtendLastCol on the grid.
            List<int> extentColList = new List<int>();

            extentColList.Add((int)GridColType.Use);

            grdDeviceDataList.ExtentColList = extentColList;

            // Runs last, after the merged ranges and ExtentColList have been assigned to the grid.
            grdDeviceDataList.InitializeControl();
        }
        #endregion

        #region イベント
        #region フォームのロード
        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExDeviceDataListForm_Load(object sender, EventArgs e)
        {
            // StartChange opens a change on the shared singleton. The FormClosing handler pairs it
            // with Rollback.
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            // The grid is built only after StartChange, so it reads the settings inside that
            // change.
            this.RedrawGrid();
        }
        #endregion


        #region フォームを閉じる時

        /// <summary>
        /// フォームを閉じるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExDeviceDataListForm_FormClosing
        (
          object sender
          , FormClosingEventArgs e
        )
        {
            // キャンセル処理
            DataManager dataManager = DataManager.GetInstance();
            // Runs on every close path, including the Close button, whose DialogResult is Cancel,
            // and the Escape key through CancelButton. The form has no path that keeps changes.
            dataManager.Rollback();
        }
        #endregion
        #endregion

        #region プロパティ
        /// <summary>
        /// 設定種別（プロパティ設定専用）
        /// </summary>
        public SettingType SettingType
        {
            // The property is write-only. The caller sets it before showing the form, and
            // GetDeviceDataListInfoList passes it to GetDeviceDataArray.
            set
            {
                _settingType = value;
            }
        }

        /// <summary>
        /// 設定番号（プロパティ設定専用）
        /// </summary>
        public int SettingIndex
        {
            // The property is write-only. The field starts at -1, so the caller must set a valid
            // index before the form loads, because RedrawGrid uses it to pick the event setting.
            set
            {
                _settingIndex = value;
            }
        }

        #endregion

        #region メソッド
        #region グリッドの再表示
        /// <summary>
        /// グリッドの再表示
        /// </summary>
        private void RedrawGrid()
        {
            // Selects the extended event setting with _settingIndex. Every list and count below
            // comes from this one object.
            ExEventSettingData exEventSettingData = DataManager.GetInstance().SettingData.ExEventSettingDataArray[_settingIndex];
            // Column 0 is the Group column, so the tree outline for the node rows is drawn there.
            grdDeviceDataList.Tree.Column = 0;
            // Painting is suspended while all rows are filled. The finally block turns it back on
            // even if building the list throws.
            grdDeviceDataList.Redraw = false;
            try
            {

                int count;
                int points;
                int groups;

                // 使用デバイス一覧情報を取得する
                List<ExDeviceDataListInfo> list = GetDeviceDataListInfoList(exEventSettingData, out count, out points, out groups);

                // グリッドの行数を設定する
                grdDeviceDataList.Rows.Count = grdDeviceDataList.Rows.Fixed + list.Count;

                // Entry r of the list goes to grid row Fixed + r; with 2 fixed rows, entry 0 lands
                // on row 2. Each row is made a tree node at the level the entry carries.
                for (int r = 0; r < list.Count; r++)
                {
                    // 使用デバイス一覧情報を取得する
                    ExDeviceDataListInfo info = list[r];
                    // 行インデックスを取得する
                    int row = grdDeviceDataList.Rows.Fixed + r;
                    // 行を展開するように設定する
                    grdDeviceDataList.Rows[row].IsNode = true;
                    // 行のツリーレベルを設定する
                    grdDeviceDataList.Rows[row].Node.Level = info.Level;


                    // グループテキストを設定する
                    if (info.ExEventDataType == ExEventDataType.MonitoringBatchGroup
                        || info.ExEventDataType == ExEventDataType.MonitoringRandomGroup
                        || info.ExEventDataType == ExEventDataType.CurrentValueGroup
                        || info.ExEventDataType == ExEventDataType.FileNameGroup)
                    {
                        // Group text appears only on the four group header types. Data rows leave
                        // the Group column empty, so the tree outline shows there instead.
                        grdDeviceDataList.SetValue(row, (int)GridColType.Group, info.GroupText);
                    }

                    // デバイス（開始）、デバイス（終了）に表示文字列を設定する
                    if (info.ExEventDataType == ExEventDataType.MonitoringBatchGroup
                        || info.ExEventDataType == ExEventDataType.MonitoringBatchData
                        || info.ExEventDataType == ExEventDataType.MonitoringRandomData
                        || info.ExEventDataType == ExEventDataType.CurrentValueData
                        || info.ExEventDataType == ExEventDataType.FileNameData)
                    {
                        // Device start and end text appear on batch monitoring group headers and
                        // on all data rows. A batch group header shows the whole range its batch
                        // read covers.
                        grdDeviceDataList.SetValue(row, (int)GridColType.DevcieStart, info.DeviceStartText);
                        grdDeviceDataList.SetValue(row, (int)GridColType.DevcieEnd, info.DeviceEndText);
                    }
                    else
                    {
                        // Random monitoring, current-value and file-name group headers have no
                        // device range. Their device cells are disabled rather than given text.
                        grdDeviceDataList.SetCellEnabled(row, (int)GridColType.DevcieStart, false);
                        grdDeviceDataList.SetCellEnabled(row, (int)GridColType.DevcieEnd, false);
                    }

                    // データ型に表示文字列を設定する
                    if (info.ExEventDataType == ExEventDataType.MonitoringBatchData
                        || info.ExEventDataType == ExEventDataType.MonitoringRandomData
                        || info.ExEventDataType == ExEventDataType.CurrentValueData
                        || info.ExEventDataType == ExEventDataType.FileNameData)
                    {
                        // The data type is shown only on data rows. Every group header disables
                        // this cell.
                        grdDeviceDataList.SetValue(row, (int)GridColType.DataType, info.DataTypeText);
                    }
                    else
                    {
                        grdDeviceDataList.SetCellEnabled(row, (int)GridColType.DataType, false);
                    }

                    // サイズに表示文字列を設定する
                    if (info.ExEventDataType == ExEventDataType.CurrentValueData
                        || info.ExEventDataType == ExEventDataType.FileNameData)
                    {
                        // For current-value and file-name data, the size text is shown only when
                        // the data type is None. Any other data type, and all other row kinds, get
                        // a disabled Size cell.
                        if (info.DataType == DataType.None)
                        {
                            grdDeviceDataList.SetValue(row, (int)GridColType.Size, info.SizeText);
                        }
                        else
                        {
                            grdDeviceDataList.SetCellEnabled(row, (int)GridColType.Size, false);
                        }
                    }
                    else
                    {
                        grdDeviceDataList.SetCellEnabled(row, (int)GridColType.Size, false);
                    }

                    // スケーリングに表示文字列を設定する
                    if (info.ExEventDataType == ExEventDataType.FileNameData)
                    {
                        // Scaling is shown only for file-name data whose type is not None.
                        // Monitoring data and current-value data never show scaling.
                        if (info.DataType != DataType.None)
                        {
                            grdDeviceDataList.SetValue(row, (int)GridColType.Scaling, info.ScalingText);
                        }
                        else
                        {
                            grdDeviceDataList.SetCellEnabled(row, (int)GridColType.Scaling, false);
                        }
                    }
                    else
                    {
                        grdDeviceDataList.SetCellEnabled(row, (int)GridColType.Scaling, false);
                    }

                    // 出力形式に表示文字列を設定する
                    if (info.ExEventDataType == ExEventDataType.CurrentValueData
                        || info.ExEventDataType == ExEventDataType.FileNameData)
                    {
                        // The output format is shown for current-value and file-name data whose
                        // type is not None. For current-value rows this text comes from
                        // GetOutputTypeData, and for file-name rows from
                        // GetSaveFileNameOutputTypeData.
                        if (info.DataType != DataType.None)
                        {
                            grdDeviceDataList.SetValue(row, (int)GridColType.OutputType, info.OutputTypeText);
                        }
                        else
                        {
                            grdDeviceDataList.SetCellEnabled(row, (int)GridColType.OutputType, false);
                        }
                    }
                    else
                    {
                        grdDeviceDataList.SetCellEnabled(row, (int)GridColType.OutputType, false);
                    }

                    // 使用箇所に表示文字列を設定する
                    if (info.ExEventDataType == ExEventDataType.CurrentValueGroup
                        || info.ExEventDataType == ExEventDataType.FileNameGroup
                        || info.ExEventDataType == ExEventDataType.MonitoringBatchData
                        || info.ExEventDataType == ExEventDataType.MonitoringRandomData
                        || info.ExEventDataType == ExEventDataType.CurrentValueData
                        || info.ExEventDataType == ExEventDataType.FileNameData)
                    {
                        // Use text is shown on all data rows and on current-value and file-name
                        // group headers. Monitoring group headers, batch and random alike, have
                        // the cell disabled.
                        grdDeviceDataList.SetValue(row, (int)GridColType.Use, info.UseText);
                    }
                    else
                    {
                        grdDeviceDataList.SetCellEnabled(row, (int)GridColType.Use, false);
                    }
                }

                // 監視デバイスポイント数、デバイスデータグループ数を設定する（イベント設定）
                int pointsBit = 0;
                // The points label is not built from the points value returned by the list
                // builder. It comes from a separate count of distinct monitoring device heads,
                // split into bit and word points.
                int pointsWrod = 0;
                GetExEventMonitoringDevicePoints(exEventSettingData, out pointsBit, out pointsWrod);

                // The format string takes two arguments: the bit point count first, then the word
                // point count.
                this.txtDeviceDataPoint.Text = string.Format(Resources.ExDeviceDataPointsFormat, pointsBit, pointsWrod);
                // groups counts only the monitoring (M-) groups. The C- and F- groups are not
                // added to it.
                this.txtDeviceDataGroups.Text = string.Format(Resources.ExDeviceDataGroupsFormat, groups);
            }
            finally
            {
                grdDeviceDataList.Redraw = true;
            }
        }
        #endregion

        #region 使用デバイス一覧情報リストの取得
        /// <summary>
        /// 使用デバイス一覧情報リストの取得
        /// </summary>
        /// <param name="exEventSettingData"></param>
        /// <param name="count"></param>
        /// <param name="points"></param>
        /// <param name="groups"></param>
        /// <returns></returns>
        private List<ExDeviceDataListInfo> GetDeviceDataListInfoList(ExEventSettingData exEventSettingData
          , out int count
          , out int points
          , out int groups)
        {
            // All three out values start at zero. If no condition, current value or file-name
            // entry exists, the method returns an empty list with zero counts.
            count = 0;
            points = 0;
            groups = 0;
            List<ExDeviceDataListInfo> list = new List<ExDeviceDataListInfo>();

            // These two lists run in parallel. Entry i of deviceInfoList belongs to entry i of
            // exEventConditionInfoList, and each non-null condition adds two entries: Condition1,
            // then Condition2.
            List<ExDeviceInfo> deviceInfoList = new List<ExDeviceInfo>();
            List<ExEventConditionInfo> exEventConditionInfoList = new List<ExEventConditionInfo>();

            // 条件設定1、条件設定2
            for (int conditionIndex = 0; conditionIndex < 10000; conditionIndex++)
            {
                // The condition array is scanned over a fixed 10000 slots, and a null slot means
                // that condition number is unused.
                ExEventConditionData conditionData = exEventSettingData.ExEventConditionDataArray[conditionIndex];
                if (conditionData == null)
                {
                    continue;
                }
                {
                    // The device info is looked up from the start device text of monitoring data 1
                    // only, so it reflects the head device and not the configured size.
                    ExDeviceInfo deviceInfo = DataManager.GetExDeviceInfo(conditionData.MonitoringData1.DeviceData.StrDeviceStart
                      , ExEventDeviceType.Monitoring);
                    deviceInfoList.Add(deviceInfo);
                    // The condition index is stored as a short; the highest index, 9999, fits.
                    exEventConditionInfoList.Add(new ExEventConditionInfo((short)conditionIndex, ExEventMonitoringConditionType.Condition1));
                }
                {
                    ExDeviceInfo deviceInfo = DataManager.GetExDeviceInfo(conditionData.MonitoringData2.DeviceData.StrDeviceStart
                      , ExEventDeviceType.Monitoring);
                    deviceInfoList.Add(deviceInfo);
                    exEventConditionInfoList.Add(new ExEventConditionInfo((short)conditionIndex, ExEventMonitoringConditionType.Condition2));
                }
            }

            List<ExEventConditionDeviceBatchReadData> batchDataList;
            List<ExEventConditionDeviceRandomReadData> randomDataList;
            // Splits the collected monitoring devices into batch-read and random-read groups. The
            // counts of the two resulting lists are what the M- group numbering below relies on.
            DataManager.GetExEventBatchInfoList(deviceInfoList
              , exEventConditionInfoList
              , out batchDataList
              , out randomDataList);


            // Keyed by group text, so the groups come out in key order rather than in the order
            // the conditions were read.
            SortedList<string, List<ExDeviceDataListInfo>> deviceDataListInfoList = new SortedList<string, List<ExDeviceDataListInfo>>();

            // dataIndex must step through the parallel lists in the same order the first loop
            // filled them. That order is the same null-skipping scan with Condition1 before
            // Condition2, so entry dataIndex always matches this device.
            int dataIndex = 0;
            for (int conditionIndex = 0; conditionIndex < 10000; conditionIndex++)
            {
                ExEventConditionData conditionData = exEventSettingData.ExEventConditionDataArray[conditionIndex];
                if (conditionData == null)
                {
                    continue;
                }
                // Monitoring data 1 is added before data 2 to keep the same order as the first
                // loop; conditionTypeIndex 0 is therefore Condition1.
                List<DeviceData> deviceDataList = new List<DeviceData>();
                deviceDataList.Add(conditionData.MonitoringData1.DeviceData);
                deviceDataList.Add(conditionData.MonitoringData2.DeviceData);

                for (int conditionTypeIndex = 0; conditionTypeIndex < deviceDataList.Count; conditionTypeIndex++)
                {
                    // デバイスデータを取得する
                    DeviceData deviceData = deviceDataList[conditionTypeIndex];

                    // 条件設定デバイス取得タイプデータを取得する
                    ExEventConditionDeviceReadTypeData exEventConditionDeviceTypeData = DataManager.GetExEventDeviceTypeData(dataIndex++, deviceInfoList
                      , exEventConditionInfoList
                      , batchDataList
                      , randomDataList);
                    // The condition label for the Use text is chosen from conditionTypeIndex: 0
                    // gives the Condition1 text, and 1 gives the Condition2 text.
                    string conditionName = (conditionTypeIndex == 0)
                      ? Resources.ExEventCondition1Text
                      : Resources.ExEventCondition2Text;

                    // グループ
                    int monitoringDeviceIndex = (exEventConditionDeviceTypeData.MonitoringDeviceReadType == MonitoringDeviceReadType.Batch)
                      ? randomDataList.Count + exEventConditionDeviceTypeData.BatchReadGroupIndex + 1
                      : exEventConditionDeviceTypeData.RandomReadGroupIndex + 1;
                    // Random groups take numbers 1 to R and batch groups follow after them. For
                    // example, with 2 random groups, batch group index 0 becomes M-03 and random
                    // group index 1 becomes M-02.
                    string groupText = string.Format(@"M-{0:d2}", monitoringDeviceIndex);

                    // データタイプ
                    ExEventDataType exEventDataType = (exEventConditionDeviceTypeData.MonitoringDeviceReadType == MonitoringDeviceReadType.Batch)
                      ? ExEventDataType.MonitoringBatchData
                      : ExEventDataType.MonitoringRandomData;

                    // One data row is built per monitoring device. Its device end is computed for
                    // a single element of the data type, while the points total below uses the
                    // configured size.
                    ExDeviceDataListInfo info = new ExDeviceDataListInfo();

                    // データ型
                    info.DataType = deviceData.DataType;
                    // イベントデータタイプ
                    info.ExEventDataType = exEventDataType;

                    // デバイス（開始）
                    info.DeviceStartText = deviceData.StrDeviceStart;
                    // デバイス（終了）
                    info.DeviceEndText = DataManager.GetExDeviceEnd(deviceData.StrDeviceStart
                      , DataManager.GetDeviceDataPoints(deviceData.DataType, 1)
                      , ExEventDeviceType.Monitoring);
                    // データ型
                    info.DataTypeText = DataManager.GetDataTypeText(deviceData.DataType);
                    // 使用箇所
                    info.UseText = string.Format("{0} No.{1:d5} ({2})"
                      , Resources.DeviceDataUseEventText
                      , conditionIndex + 1
                      , conditionName);

                    // グループ使用デバイスリストに追加する
                    if (!deviceDataListInfoList.ContainsKey(groupText))
                    {
                        // Each group gets its own bucket on first use. Two conditions that share a
                        // read group end up under one header.
                        deviceDataListInfoList.Add(groupText, new List<ExDeviceDataListInfo>());
                    }
                    // Member rows keep their scan order inside the bucket.
                    deviceDataListInfoList[groupText].Add(info);

                    // 使用デバイス数をカウントアップする
                    count++;
                    // points adds the point count for the device's data type and size.
                    points += DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                }
            }

            // Each distinct M- label counts as one group.
            groups = groups + deviceDataListInfoList.Keys.Count;

            // Every monitoring group is emitted as a header row followed by its member rows, in
            // the SortedList key order.
            foreach (string groupText in deviceDataListInfoList.Keys)
            {
                // A group is treated as a random-read group with no device range unless it matches
                // a batch group in the loop below.
                ExEventDataType exEventDataType = ExEventDataType.MonitoringRandomGroup;
                string deviceStartText = "";
                string deviceEndText = "";

                for (int index = 0; index < batchDataList.Count; index++)
                {
                    // The batch label is rebuilt with the same formula used when grouping. For
                    // example, with 3 random groups, batch index 1 gives M-05.
                    string b = string.Format("M-{0:d2}", randomDataList.Count + index + 1);
                    if (groupText == b)
                    {
                        exEventDataType = ExEventDataType.MonitoringBatchGroup;
                        deviceStartText = batchDataList[index].ExDeviceInfo.DeviceHead;
                        // The batch group's range runs from its head device across the batch read
                        // count.
                        deviceEndText = DataManager.GetExDeviceEnd(deviceStartText, batchDataList[index].Count, ExEventDeviceType.Monitoring);
                        break;
                    }
                }

                List<ExDeviceDataListInfo> infoList = deviceDataListInfoList[groupText];

                {
                    // The header row uses data type 0 and carries only the group type, the label
                    // and, for batch groups, the device range.
                    ExDeviceDataListInfo info = new ExDeviceDataListInfo();

                    // データ型
                    info.DataType = (DataType)0;
                    // イベントデータタイプ
                    info.ExEventDataType = exEventDataType;
                    // グループ
                    info.GroupText = groupText;
                    // デバイス（開始）
                    info.DeviceStartText = deviceStartText;
                    // デバイス（終了）
                    info.DeviceEndText = deviceEndText;

                    // 使用デバイスリストに追加する
                    list.Add(info);
                }

                // The members follow their header directly, so the tree can nest them under it.
                list.AddRange(infoList);
            }

            // Current-value groups are numbered consecutively and only count conditions that have
            // at least one current value. If only conditions 1 and 3 have current values, they
            // become C-00001 and C-00002, and their Use texts show No.00001 and No.00003.
            int currentValueGroupIndex = 0;
            for (int conditionIndex = 0; conditionIndex < 10000; conditionIndex++)
            {
                ExEventConditionData conditionData = exEventSettingData.ExEventConditionDataArray[conditionIndex];
                if (conditionData == null)
                {
                    continue;
                }
                List<ExDeviceDataListInfo> infoList = new List<ExDeviceDataListInfo>();

                // Each condition has 10 current-value slots; null slots are skipped.
                for (int currentValueIndex = 0; currentValueIndex < 10; currentValueIndex++)
                {
                    ExEventConditionCurrentValueData exEventConditionCurrentValueData = conditionData.CurrentValueDataArray[currentValueIndex];
                    if (exEventConditionCurrentValueData == null)
                    {
                        continue;
                    }
                    DeviceData deviceData = exEventConditionCurrentValueData.DeviceData;


                    // Unlike monitoring rows, the device end here spans the full configured size
                    // of the data.
                    ExDeviceDataListInfo info = new ExDeviceDataListInfo();

                    // データ型
                    info.DataType = deviceData.DataType;
                    // イベントデータタイプ
                    info.ExEventDataType = ExEventDataType.CurrentValueData;
                    // デバイス（開始）
                    info.DeviceStartText = deviceData.StrDeviceStart;
                    // デバイス（終了）
                    info.DeviceEndText = DataManager.GetExDeviceEnd(deviceData.StrDeviceStart
                      , DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize)
                      , ExEventDeviceType.CurrentValue);
                    // データ型
                    info.DataTypeText = DataManager.GetDataTypeText(deviceData.DataType);
                    // サイズ
                    info.SizeText = DataManager.GetSizeText(deviceData.DataType, deviceData.ISize);
                    // 出力形式
                    info.OutputTypeText = GetOutputTypeData(deviceData.DataType, deviceData.OutputTypeData);
                    // 使用箇所
                    info.UseText = string.Format("{0} No.{1:d5} ({2} No.{3:d2})"
                      , Resources.DeviceDataUseEventText
                      , conditionIndex + 1
                      , Resources.ExEventConditionCurrentValueDataText
                      , currentValueIndex + 1);


                    // 設定情報リストに追加する
                    infoList.Add(info);

                    // 使用デバイス数をカウントアップする
                    count++;
                    // Current-value devices are added to the same count and points totals as the
                    // monitoring devices.
                    points += DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                }

                // A header is added only when the condition has at least one current value. The
                // members are collected first so the header can be placed before them.
                if (infoList.Count > 0)
                {
                    ExDeviceDataListInfo info = new ExDeviceDataListInfo();

                    // データ型
                    info.DataType = (DataType)0;
                    // イベントデータタイプ
                    info.ExEventDataType = ExEventDataType.CurrentValueGroup;
                    // グループ
                    info.GroupText = string.Format("C-{0:d5}", currentValueGroupIndex + 1);
                    // 使用箇所
                    info.UseText = string.Format("{0} No.{1:d5}"
                      , Resources.DeviceDataUseEventText
                      , conditionIndex + 1);

                    // 使用デバイスリストに追加する
                    list.Add(info);
                    list.AddRange(infoList);
                    currentValueGroupIndex++;
                }
            }

            // 保存ファイル名
            int saveFileNameGroupIndex = 0;

            // デバイスデータリストを取得する
            DataManager dataManager = DataManager.GetInstance();
            {
                // The save-file-name entries refer to devices by index into this array, which is
                // looked up with the form's SettingType and SettingIndex.
                DeviceData[] array = DataManager.GetDeviceDataArray(_settingType, _settingIndex);

                List<ExDeviceDataListInfo> deviceDataList = new List<ExDeviceDataListInfo>();

                // The loop runs over every save-file-name detail slot, and the slot's position
                // becomes the DATA number in the Use text.
                for (int exEventSaveFileNameDataIndex = 0; exEventSaveFileNameDataIndex < exEventSettingData.EventSettingData.EventSaveData.SaveFileNameData.SaveFileNameDetailDataArray.Length; exEventSaveFileNameDataIndex++)
                {
                    // 保存ファイル名詳細データを取得する
                    SaveFileNameDetailData saveFileNameDetailData = exEventSettingData.EventSettingData.EventSaveData.SaveFileNameData.SaveFileNameDetailDataArray[exEventSaveFileNameDataIndex];
                    // 保存ファイル名詳細設定に存在しない、
                    // またはデバイスデータ番号に-1が設定されている場合
                    if (saveFileNameDetailData == null
                      || !saveFileNameDetailData.BAttached
                      || saveFileNameDetailData.IDeviceDataIndex < 0)
                    {
                        // A slot is skipped when it is null, not attached, or has a negative
                        // device index.
                        continue;
                    }
                    // デバイスデータを取得する
                    DeviceData deviceData = array[saveFileNameDetailData.IDeviceDataIndex];

                    // A device index that points to an empty array entry is also skipped.
                    if (deviceData == null)
                    {
                        continue;
                    }

                    // File-name rows are the only ones that carry scaling text, and their output
                    // format is built by GetSaveFileNameOutputTypeData.
                    ExDeviceDataListInfo info = new ExDeviceDataListInfo();

                    // データ型
                    info.DataType = deviceData.DataType;
                    // イベントデータタイプ
                    info.ExEventDataType = ExEventDataType.FileNameData;
                    // デバイス（開始）
                    info.DeviceStartText = deviceData.StrDeviceStart;
                    // デバイス（終了）
                    info.DeviceEndText = DataManager.GetExDeviceEnd(deviceData.StrDeviceStart
                      , DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize)
                      , ExEventDeviceType.FileName);
                    // データ型
                    info.DataTypeText = DataManager.GetDataTypeText(deviceData.DataType);
                    // サイズ
                    info.SizeText = DataManager.GetSizeText(deviceData.DataType, deviceData.ISize);
                    // スケーリング
                    info.ScalingText = DataManager.GetScaleTransform(deviceData.ScaleTransform);
                    // 出力形式
                    info.OutputTypeText = DataManager.GetSaveFileNameOutputTypeData(deviceData.DataType, deviceData.OutputTypeData);
                    // 使用箇所
                    info.UseText = string.Format("{0} <DATA{1}>"
                      , Resources.ExDeviceDataUseConditionSaveFileNameText
                      , exEventSaveFileNameDataIndex + 1);

                    // 使用デバイスリストに追加する
                    deviceDataList.Add(info);

                    // 使用デバイス数をカウントアップする
                    count++;
                    // File-name devices are counted in the same count and points totals.
                    points += DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                }

                // The file-name devices form at most one group, and it is added only if at least
                // one slot produced a row. The counter starts at 0 and this block runs once, so
                // the label is F-1.
                if (deviceDataList.Count > 0)
                {
                    ExDeviceDataListInfo info = new ExDeviceDataListInfo();

                    // データ型
                    info.DataType = (DataType)0;
                    // イベントデータタイプ
                    info.ExEventDataType = ExEventDataType.FileNameGroup;
                    // グループ
                    info.GroupText = string.Format("F-{0:d1}", saveFileNameGroupIndex + 1);
                    // 使用箇所
                    info.UseText = Resources.ExDeviceDataUseConditionSaveFileNameText;

                    // 使用デバイスリストに追加する
                    list.Add(info);
                    list.AddRange(deviceDataList);
                    saveFileNameGroupIndex++;
                }
            }

            // The list order is the monitoring groups, then the current-value groups, then the
            // file-name group, each header followed by its members.
            return list;
        }
        #endregion

        #region 出力形式表示文字列を取得する
        /// <summary>
        /// 出力形式表示文字列を取得する
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="outputTypeData"></param>
        /// <returns></returns>
        private string GetOutputTypeData(DataType dataType, OutputTypeData outputTypeData)
        {
            // Text is built only for Int, DInt, DReal and Real. Any other data type, or an output
            // type other than the three handled, returns an empty string.
            StringBuilder buf = new StringBuilder();
            switch (dataType)
            {
                case DataType.Int:
                case DataType.DInt:
                case DataType.DReal:
                case DataType.Real:
                    {
                        if (outputTypeData.NumberCsvOutputType == NumberCsvOutputType.Decimal)
                        {
                            // Decimal output formats the digit count into the resource string.
                            buf.Append(string.Format(Resources.OutputTypeDecimalFormat, outputTypeData.IDigit));
                        }
                        else if (outputTypeData.NumberCsvOutputType == NumberCsvOutputType.Index)
                        {
                            // Index output also uses the digit count.
                            buf.Append(string.Format(Resources.OutputTypeIndexFormat, outputTypeData.IDigit));
                        }
                        else if (outputTypeData.NumberCsvOutputType == NumberCsvOutputType.Hex)
                        {
                            // Hex output uses its resource string as is, with no digit count.
                            buf.Append(string.Format(Resources.OutputTypeHexFormat));
                        }
                    }
                    break;
            }

            return buf.ToString();
        }

        #region イベント設定
        /// <summary>
        /// 監視デバイス点数を取得する
        /// </summary>
        /// <param name="exEventSettingData"></param>
        /// <param name="pointsBit"></param>
        /// <param name="pointsWord"></param>
        private void GetExEventMonitoringDevicePoints
        (
          ExEventSettingData exEventSettingData
          , out int pointsBit
          , out int pointsWord
        )
        {
            // Both counts start at zero, so a setting with no conditions reports 0 and 0.
            pointsBit = 0;
            pointsWord = 0;

            // デバイスコンポーネントリストを作成する
            List<ExDeviceInfo> exDeviceInfoList = new List<ExDeviceInfo>();

            // The same 10000 slots are scanned as in the list builder, and null conditions are
            // skipped.
            for (int i = 0; i < 10000; ++i)
            {
                ExEventConditionData exEventConditionData = exEventSettingData.ExEventConditionDataArray[i];

                if (exEventConditionData == null)
                {
                    continue;
                }

                // 条件設定１のコンポーネントを取得する
                ExDeviceInfo exMonitoringDeviceInfo1 = DataManager.GetExDeviceInfo(exEventConditionData.MonitoringData1.DeviceData.StrDeviceStart
                    , ExEventDeviceType.Monitoring);
                // Each non-null condition adds two devices, from monitoring data 1 and 2, even
                // when they name the same head.
                exDeviceInfoList.Add(exMonitoringDeviceInfo1);

                // 条件設定２のコンポーネントを取得する
                ExDeviceInfo exMonitoringDeviceInfo2 = DataManager.GetExDeviceInfo(exEventConditionData.MonitoringData2.DeviceData.StrDeviceStart
                    , ExEventDeviceType.Monitoring);
                exDeviceInfoList.Add(exMonitoringDeviceInfo2);
            }

            // 重複チェック済みデバイスコンポーネントリストを作成する
            List<ExDeviceInfo> resultExDeviceInfoList = new List<ExDeviceInfo>();

            // Devices with the same DeviceHead are counted once, and the first one met is kept.
            // With heads A, A and B, only A and B are counted.
            foreach (ExDeviceInfo exDeviceInfo in exDeviceInfoList)
            {
                // すでに同じデバイスが処理済みの場合は何もしない
                bool bSameDevice = resultExDeviceInfoList.Exists(delegate(ExDeviceInfo tempInfo) { return tempInfo.DeviceHead == exDeviceInfo.DeviceHead; });

                if (bSameDevice)
                {
                    continue;
                }

                // 重複なしデバイスコンポーネントリストに追加する
                resultExDeviceInfoList.Add(exDeviceInfo);

                // Word devices, and bit devices used as a bit expression, add a word point; any
                // other device adds a bit point. For example, a word head A and a plain bit head B
                // give one word point and one bit point.
                if (exDeviceInfo.DeviceType == DeviceType.Word ||
                  (exDeviceInfo.DeviceType == DeviceType.Bit && exDeviceInfo.IsBitExpression))
                {
                    pointsWord++;
                }
                else
                {
                    pointsBit++;
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
