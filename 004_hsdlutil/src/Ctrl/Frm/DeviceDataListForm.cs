/*
 * A read-only dialog that lists the devices of one logging, event or report setting. The caller
 * sets SettingType and SettingIndex before showing it. Load calls StartChange, picks the setting's
 * file type data, fills the count and point labels, rebuilds the grid and adjusts its columns.
 * Closing calls Rollback. The grid has 2 fixed header rows and 512 data rows: the first 256 rows
 * hold numbered devices placed by their data number, and the last 256 hold condition,
 * save-file-name and mail-content entries packed in array order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class DeviceDataListForm : DialogForm
    {
        private const ushort CLASS_CODE = 0x303;
        /// <summary>
        /// Chooses which setting array Load reads, which No. format the grid shows and which
        /// columns RedrawControls sizes or hides.
        /// </summary>
        private SettingType _settingType;
        /// <summary>
        /// Stays -1 until SettingIndex is set, and Load indexes the logging or event array with it
        /// directly, so it must be set before the form loads.
        /// </summary>
        private int _settingIndex = -1;
        /// <summary>
        /// Absolute grid row indexes, fixed rows included, of devices that carry a label relation.
        /// RedrawGrid rebuilds the list and the owner-draw handler reads it to place the icon.
        /// </summary>
        private List<int> labelRelationDataRowList = new List<int>();

        /// <summary>
        /// Replaced on Load by the current setting's file type data and passed only to
        /// GetOutputTypeData for logging, event and now rows.
        /// </summary>
        private FileTypeData fileTypeData = new FileTypeData();

        /// <summary>
        /// Builds a two-row header: columns 0, 1 and 4 to 11 merge rows 0 and 1 into one caption,
        /// while columns 2 and 3 share a merged row-0 caption with start and end sub-captions in
        /// row 1.
        /// </summary>
        public DeviceDataListForm()
        {
            InitializeComponent();

            // 次のフィールドで結合するセルの領域を取得
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 0, 1, 0));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 1, 1, 1));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 2, 0, 3));
            grdDeviceDataList[1, 2] = Resources.DeviceDataListGridDeviceStartText;
            grdDeviceDataList[1, 3] = Resources.DeviceDataListGridDeviceEndText;
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 4, 1, 4));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 5, 1, 5));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 6, 1, 6));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 7, 1, 7));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 8, 1, 8));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 9, 1, 9));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 10, 1, 10));
            grdDeviceDataList.MergedRanges.Add(grdDeviceDataList.GetCellRange(0, 11, 1, 11));

            // Column 1, the name column, is the only entry given to ExtentColList; it and the
            // merges are set before InitializeControl is called.
            List<int> extentColList = new List<int>();
            extentColList.Add(1);
            grdDeviceDataList.ExtentColList = extentColList;

            grdDeviceDataList.InitializeControl();
        }

        private void DeviceDataListForm_Load(object sender, EventArgs e)
        {
            DataManager dm = DataManager.GetInstance();
            // Paired with Rollback in FormClosing, so each opening of the dialog brackets its work
            // between these two calls.
            dm.StartChange();

            // Logging reads the file type data through LoggingTypeData, Event reads it directly
            // from the setting, and Report or any other type gets a new FileTypeData.
            switch (_settingType)
            {
                case SettingType.Logging:
                    fileTypeData = dm.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.FileTypeData;
                    break;
                case SettingType.Event:
                    fileTypeData = dm.SettingData.EventSettingDataArray[_settingIndex].FileTypeData;
                    break;
                default:
                    fileTypeData = new FileTypeData();
                    break;
            }

            //データ件数
            txtDeviceDataCount.Text = string.Format(Resources.DeviceDataCountFormat, DataManager.GetDeviceDataCount(_settingType, _settingIndex));

            //デバイス点数
            txtDeviceDataPoint.Text = string.Format(Resources.DeviceDataPointsFormat, DataManager.GetSettingDataPoints(_settingType, _settingIndex));

            //グリッドの再描画
            RedrawGrid();

            //コントロールの再描画
            RedrawControls(null);
        }

        /// <summary>
        /// Runs on every close, including the cancel button, and is the counterpart of the
        /// StartChange made on Load.
        /// </summary>
        private void DeviceDataListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataManager dm = DataManager.GetInstance();
            dm.Rollback();
        }

        /// <summary>
        /// Works in two passes: it first resets all 512 data rows to a number label with blank
        /// columns 1 to 10, then writes each non-null device into its row.
        /// </summary>
        private void RedrawGrid()
        {
            // Cleared first so icons only mark rows of the data being drawn now.
            labelRelationDataRowList.Clear();

            DataManager dm = DataManager.GetInstance();

            DeviceData[] devDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);

            //全データのNo,デバイス名,デバイスを空にする
            for (int iDataColIndex = 0; iDataColIndex < 512; ++iDataColIndex)
            {
                // Data row 0 lands on grid row 2, below the two fixed header rows.
                int iDataRowIndex = iDataColIndex + grdDeviceDataList.Rows.Fixed;
                string strNo = "";
                // Rows 0 to 255 are numbered 1 to 256 in the format for the setting type. Report
                // uses the now-value format, and any other type leaves the label empty. Rows 256
                // to 511 restart at 1 in the condition format, so index 300 shows No. 45.
                if (iDataColIndex < 256)
                {
                    switch (_settingType)
                    {
                        case SettingType.Logging:
                            //トリガーログ
                            strNo = string.Format(Resources.DeviceDataLoggingNoFormat,
                                                  iDataColIndex + 1);
                            break;

                        case SettingType.Event:
                            //イベント
                            strNo = string.Format(Resources.DeviceDataEventNoFormat,
                                                  iDataColIndex + 1);
                            break;

                        case SettingType.Report:
                            //現在值
                            strNo = string.Format(Resources.DeviceDataNowNoFormat,
                                                  iDataColIndex + 1);
                            break;
                    }
                }
                else
                {//条件データ
                    strNo = string.Format(Resources.DeviceDataConditionNoFormat,
                                          iDataColIndex + 1 - 256);
                }

                grdDeviceDataList.SetValue(iDataRowIndex, 0, strNo);
                grdDeviceDataList.SetValue(iDataRowIndex, 1, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 2, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 3, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 4, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 5, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 6, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 7, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 8, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 9, "");
                grdDeviceDataList.SetValue(iDataRowIndex, 10, "");
            }

            //パネルデータだけ回して、空いているNoに入れていく
            int iNowIndex = 0;
            // iNowIndex counts the packed entries seen so far, so each one takes the next free row
            // after the first 256.
            for (int iDataIndex = 0; iDataIndex < devDataArray.Length; iDataIndex++)
            {
                DeviceData devData = devDataArray[iDataIndex];

                if (null != devData)
                {
                    int iRowIndex = 0;
                    // Supplies the 1-based data number used for placement and the usage text for
                    // column 10.
                    DeviceDataInfo devDataInfo = DataManager.GetDeviceDataInfo(_settingType, _settingIndex, iDataIndex);

                    switch (devData.DeviceDataType)
                    {
                        case DeviceDataType.Logging:
                        case DeviceDataType.Event:
                        case DeviceDataType.Now:

                            // Placed by data number: No. 1 goes to row 2 and No. 256 goes to row
                            // 257.
                            iRowIndex = devDataInfo.IDeviceDataNo - 1 + grdDeviceDataList.Rows.Fixed;
                            break;

                        case DeviceDataType.Condition:
                        case DeviceDataType.SaveFileName:
                        case DeviceDataType.MailContent:

                            // Packed in order, so the first such entry goes to row 258 (0 + 2 +
                            // 256), the next to 259, and so on, whatever their data numbers are.
                            iRowIndex = iNowIndex + grdDeviceDataList.Rows.Fixed + 256;
                            ++iNowIndex;
                            break;
                    }

                    // iRowIndex stays 0 for any other device data type. Row 0 is a header, so such
                    // entries are skipped.
                    if (0 != iRowIndex)
                    {
                        if (devData.LabelRelationData.LabelRelationType != LabelRelationType.None)
                        {
                            labelRelationDataRowList.Add(iRowIndex);
                        }

                        grdDeviceDataList.SetValue(iRowIndex, 1, devData.StrDataName);
                        grdDeviceDataList.SetValue(iRowIndex, 2, devData.StrDeviceStart);
                        // Now-type rows compute their end device from the per-entry device count
                        // through the report-layout helper, and all other types use GetDeviceEnd.
                        if (devData.DeviceDataType == DeviceDataType.Now)
                        {
                            int iDevCount = DataManager.GetDeviceDataDeviceCount(_settingType, _settingIndex, iDataIndex);
                            grdDeviceDataList.SetValue(iRowIndex, 3, DataManager.GetReportLayoutDeviceEnd(devData.StrDeviceStart, devData.DataType, devData.ISize, iDevCount, devData.IAccessCpuIndex));
                        }
                        else
                        {
                            grdDeviceDataList.SetValue(iRowIndex, 3, DataManager.GetDeviceEnd(devData.StrDeviceStart, devData.DataType, devData.ISize, devData.IAccessCpuIndex));
                        }
                        grdDeviceDataList.SetValue(iRowIndex, 4, DataManager.GetAccessCpuName(devData.IAccessCpuIndex));
                        grdDeviceDataList.SetValue(iRowIndex, 5, DataManager.GetDataTypeText(devData.DataType));
                        grdDeviceDataList.SetValue(iRowIndex, 6, DataManager.GetSizeText(devData.DataType, devData.ISize));
                        grdDeviceDataList.SetValue(iRowIndex, 7, DataManager.GetDeviceCountText(_settingType, _settingIndex, iDataIndex));
                        grdDeviceDataList.SetValue(iRowIndex, 8, DataManager.GetScaleTransformText(devData.DataType, devData.ScaleTransform));

                        // Column 9's output text is chosen by device data type, and only the
                        // ordinary types get the file type data.
                        if (DeviceDataType.SaveFileName == devData.DeviceDataType)
                        {
                            grdDeviceDataList.SetValue(iRowIndex, 9, DataManager.GetSaveFileNameOutputTypeData(devData.DataType, devData.OutputTypeData));
                        }
                        else if (DeviceDataType.MailContent == devData.DeviceDataType)
                        {
                            grdDeviceDataList.SetValue(iRowIndex, 9, DataManager.GetMailContentOutputTypeData(devData.DataType, devData.OutputTypeData));
                        }
                        else
                        {
                            grdDeviceDataList.SetValue(iRowIndex, 9, DataManager.GetOutputTypeData(devData.DataType, devData.OutputTypeData, fileTypeData));
                        }

                        grdDeviceDataList.SetValue(iRowIndex, 10, devDataInfo.StrDeviceDataUse);
                        // Column 11 is written only for rows that hold a device: it shows the
                        // label name, or is emptied when there is no label relation.
                        if (devData.LabelRelationData.LabelRelationType != LabelRelationType.None)
                        {
                            grdDeviceDataList.SetValue(iRowIndex, 11, devData.LabelRelationData.StrLabelName);
                        }
                        else
                        {
                            grdDeviceDataList.SetValue(iRowIndex, 11, string.Empty);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Acts only when sender is null, as Load passes. For Report it sets fixed widths and hides
        /// column 9, with two widths read from resources through int.Parse, which throws if they
        /// are not integers. For other types it hides column 7.
        /// </summary>
        private void RedrawControls(object sender)
        {
            if (null == sender)
            {
                if (_settingType == SettingType.Report)
                {
                    grdDeviceDataList.Cols[1].Width = 110;
                    grdDeviceDataList.Cols[2].Width = 55;
                    grdDeviceDataList.Cols[3].Width = 55;
                    grdDeviceDataList.Cols[4].Width = int.Parse(Resources.DeviceDataListAccessCpuColWidth);
                    grdDeviceDataList.Cols[5].Width = int.Parse(Resources.DeviceDataListDataTypeColWidth);
                    grdDeviceDataList.Cols[6].Width = 50;
                    grdDeviceDataList.Cols[7].Width = 50;
                    grdDeviceDataList.Cols[8].Width = 70;

                    grdDeviceDataList.Cols[9].Visible = false;
                }
                else
                {
                    grdDeviceDataList.Cols[7].Visible = false;
                }
            }
        }

        /// <summary>
        /// Write-only, and read on Load, so it must be assigned before the dialog is shown.
        /// </summary>
        public SettingType SettingType
        {
            set { _settingType = value; }
        }

        /// <summary>
        /// Write-only, and it must be assigned before showing, since Load indexes settings with it.
        /// </summary>
        public int SettingIndex
        {
            set { _settingIndex = value; }
        }

        /// <summary>
        /// Adds the first image list icon to name cells (column 1) of rows recorded in
        /// labelRelationDataRowList; the lookup is a linear search over at most 512 rows.
        /// </summary>
        private void grdDeviceDataList_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (( 1 == e.Col) && (labelRelationDataRowList.Contains(e.Row)))
            {
                e.Image = imageList1.Images[0];
            }
        }
    }
}
