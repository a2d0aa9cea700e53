using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// 非対応機能の一覧画面の共通部：SettingVersionInformation の機能別一覧（設定番号のリスト）から、
    /// 対象ユニットのバージョンで使えない機能を「機能：設定名」の行で表示する
    /// </summary>
    public partial class UnsupportedFunctionFormBase : DialogForm
    {
        private SettingVersionInformation _settingVersionInformation;
        private ushort _unitVersion = 1;

        protected UnsupportedFunctionFormBase(bool canCancel)
        {
            InitializeComponent();
            if (!canCancel)
            {
                this.btnOk.Location = this.btnCancel.Location;
            }
            this.btnCancel.Visible = canCancel;
            this.DialogCancelButton = canCancel ? this.btnCancel : this.btnOk;
        }

        /// <summary>判定結果（プロジェクトの設定で使っている機能）</summary>
        public SettingVersionInformation SettingVersionInformation
        {
            get { return this._settingVersionInformation; }
            set { this._settingVersionInformation = value; }
        }

        /// <summary>対象ユニットのバージョン（これより新しいバージョンの機能を表示する）</summary>
        public ushort UnitVersion
        {
            get { return this._unitVersion; }
            set { this._unitVersion = value; }
        }

        private void form_Load(object sender, EventArgs e)
        {
            this.lstFunction.Items.Clear();
            foreach (string line in GetUnsupportedFunctionLines(this._settingVersionInformation, this._unitVersion))
            {
                this.lstFunction.Items.Add(line);
            }
        }

        /// <summary>
        /// 非対応機能の行「機能：設定名」の一覧
        /// </summary>
        internal static List<string> GetUnsupportedFunctionLines(SettingVersionInformation info, int unitVersion)
        {
            List<string> lines = new List<string>();
            if (info == null)
            {
                return lines;
            }
            string[] logging = info.StrLoggingSettingNames;
            string[] evt = info.StrEventSettingNames;
            string[] exEvent = info.StrExEventSettingNames;
            string[] account = info.StrAccountNames;
            string[] accessCpu = info.StrAccessCpuNames;
            object[][] table = new object[][]
            {
                new object[] { 2, info.ListLoggingAddDate, logging, Resources.UnsupportFuncVer2LoggingAddDateText },
                new object[] { 2, info.ListLoggingAddTime, logging, Resources.UnsupportFuncVer2LoggingAddTimeText },
                new object[] { 2, info.ListLoggingAddDetail, logging, Resources.UnsupportFuncVer2LoggingDetailText },
                new object[] { 2, info.ListLoggingDataCondition, logging, Resources.UnsupportFuncVer2LoggingDataConditionText },
                new object[] { 2, info.ListEventAddDate, evt, Resources.UnsupportFuncVer2EventAddDateText },
                new object[] { 2, info.ListEventAddTime, evt, Resources.UnsupportFuncVer2EventAddTimeText },
                new object[] { 2, info.ListEventAddDetail, evt, Resources.UnsupportFuncVer2EventDetailText },
                new object[] { 2, info.ListEventDataCondition, evt, Resources.UnsupportFuncVer2EventDataConditionText },
                new object[] { 2, info.ListReportAddDate, null, Resources.UnsupportFuncVer2ReportAddDateText },
                new object[] { 2, info.ListReportAddTime, null, Resources.UnsupportFuncVer2ReportAddTimeText },
                new object[] { 2, info.ListReportAddDetail, null, Resources.UnsupportFuncVer2ReportDetailText },
                new object[] { 2, info.ListReportDataloggingChanging, null, Resources.UnsupportFuncVer2ReportDataloggingChangingText },
                new object[] { 3, info.ListVer3System_AcountRecipe, account, Resources.UnsupportFuncVer3SystemAcountRecipeText },
                new object[] { 3, info.ListVer3Logging_MailContentTypeDetail, logging, Resources.UnsupportFuncVer3LoggingMailContentTypeDetailText },
                new object[] { 3, info.ListVer3Logging_GeneralSamplingTypeTimeInterval, logging, Resources.UnsupportFuncVer3LoggingGeneralSamplingTypeTimeIntervalText },
                new object[] { 3, info.ListVer3Logging_TriggerConditionUseTimeInterval, logging, Resources.UnsupportFuncVer3LoggingTriggerConditionUseTimeIntervalText },
                new object[] { 3, info.ListVer3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition, logging, Resources.UnsupportFuncVer3LoggingFileChangeTimingConditionUseTimeIntervalForSimpleConditionText },
                new object[] { 3, info.ListVer3Logging_IsComplexFileChangeTimingCondition, logging, Resources.UnsupportFuncVer3LoggingIsComplexFileChangeTimingConditionText },
                new object[] { 3, info.ListVer3Event_MailContentTypeDetail, evt, Resources.UnsupportFuncVer3EventMailContentTypeDetailText },
                new object[] { 3, info.ListVer3Event_EmailNoticeUseTag, evt, Resources.UnsupportFuncVer3EventEmailNoticeUseTagText },
                new object[] { 3, info.ListVer3Event_GeneralSamplingTypeTimeInterval, evt, Resources.UnsupportFuncVer3EventGeneralSamplingTypeTimeIntervalText },
                new object[] { 3, info.ListVer3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition, evt, Resources.UnsupportFuncVer3EventFileChangeTimingConditionUseTimeIntervalForSimpleConditionText },
                new object[] { 3, info.ListVer3Event_IsComplexFileChangeTimingCondition, evt, Resources.UnsupportFuncVer3EventIsComplexFileChangeTimingConditionText },
                new object[] { 3, info.ListVer3Report_MailContentTypeDetail, null, Resources.UnsupportFuncVer3ReportMailContentTypeDetailText },
                new object[] { 3, info.ListVer3Report_GeneralSamplingTypeTimeInterval, null, Resources.UnsupportFuncVer3ReportGeneralSamplingTypeTimeIntervalText },
                new object[] { 3, info.ListVer3Report_TriggerConditionUseTimeInterval, null, Resources.UnsupportFuncVer3ReportTriggerConditionUseTimeIntervalText },
                new object[] { 4, info.ListVer4Logging_SaveFileChangeType, logging, Resources.UnsupportFuncVer4LoggingSaveFileChangeTypeText },
                new object[] { 4, info.ListVer4Logging_SaveFileChangeLine, logging, Resources.UnsupportFuncVer4LoggingSaveFileChangeLineText },
                new object[] { 4, info.ListVer4Logging_SaveFileDateType, logging, Resources.UnsupportFuncVer4LoggingSaveFileDateTypeText },
                new object[] { 4, info.ListVer4Event_SaveFileChangeType, evt, Resources.UnsupportFuncVer4EventSaveFileChangeTypeText },
                new object[] { 4, info.ListVer4Event_SaveFileChangeLine, evt, Resources.UnsupportFuncVer4EventSaveFileChangeLineText },
                new object[] { 4, info.ListVer4Event_SaveFileDateType, evt, Resources.UnsupportFuncVer4EventSaveFileDateTypeText },
                new object[] { 4, info.ListVer4System_AccessCpuNetworkModuleType, accessCpu, Resources.UnsupportFuncVer4AccessCpuNetworkModuleTypeText },
                new object[] { 4, info.ListVer4System_AccessCpuNetworkTargetStationNo, accessCpu, Resources.UnsupportFuncVer4AccessCpuNetworkTargetStationNoText },
                new object[] { 4, info.ListVer4System_AccessCpuCoExNetworkModuleType, accessCpu, Resources.UnsupportFuncVer4AccessCpuCoExNetworkModuleTypeText },
                new object[] { 4, info.ListVer4System_AccessCpuCoExNetworkTargetStationNo, accessCpu, Resources.UnsupportFuncVer4AccessCpuCoExNetworkTargetStationNoText },
                new object[] { 5, info.ListVer5Logging_CsvHeaderEnabled, logging, Resources.UnsupportFuncVer5LoggingCsvHeaderEnabledText },
                new object[] { 5, info.ListVer5Event_CsvHeaderEnabled, evt, Resources.UnsupportFuncVer5EventCsvHeaderEnabledText },
                new object[] { 6, info.ListVer6System_AcountExEvent, account, Resources.UnsupportFuncVer6SystemAcountExEventText },
                new object[] { 6, info.ListVer6Event_ExEventMode, exEvent, Resources.UnsupportFuncVer6ExEventConditionExEventModeEnabledText },
            };
            foreach (object[] row in table)
            {
                List<int> indexes = (List<int>)row[1];
                if ((int)row[0] <= unitVersion || indexes == null)
                {
                    continue;
                }
                string[] names = (string[])row[2];
                foreach (int index in indexes)
                {
                    string name = names != null && 0 <= index && index < names.Length && !string.IsNullOrEmpty(names[index])
                        ? names[index] : string.Format(Resources.SettingDataNoFormat, index + 1);
                    lines.Add(string.Format("{0}: {1}", row[3], name));
                }
            }
            return lines;
        }
    }

    /// <summary>
    /// ユニット設定ファイル出力前の確認：非対応機能を表示し、OK で出力を続ける
    /// </summary>
    public class UnsupportedFunctionExportForm : UnsupportedFunctionFormBase
    {
        public UnsupportedFunctionExportForm() : base(true)
        {
        }
    }

    /// <summary>
    /// 書込み・アクセスCPUテストの結果：接続ユニットで使えない機能を表示する
    /// </summary>
    public class UnsupportedFunctionResultForm : UnsupportedFunctionFormBase
    {
        private UnsupportedFunctionResultFormType _formType = UnsupportedFunctionResultFormType.OnlineWrite;

        public UnsupportedFunctionResultForm() : base(false)
        {
        }

        /// <summary>表示の種別（書込み／アクセスCPUテスト）</summary>
        public UnsupportedFunctionResultFormType UnsupportedFunctionResultFormType
        {
            get { return this._formType; }
            set { this._formType = value; }
        }
    }
}
