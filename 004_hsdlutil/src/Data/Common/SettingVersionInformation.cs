/*
 * Works out, from one SettingData object, the lowest setting-file version that each part of the
 * configuration needs. Two versions are kept for each part: one for the DLP target and one for the
 * CFG file. The constructor runs every feature check in ascending version order and overwrites the
 * per-part version bytes, so the last check that matches decides the value. It then fills the
 * index lists and name arrays that the read-only properties expose. The Ver2 to Ver6 predicate
 * methods each test one setting entry and serve both the version pass and the GetIndexList
 * builders. GetSettingVersionOfAllOfDlp and GetSettingVersionOfAllOfCfg fold the per-part bytes
 * into one maximum that is never below 1.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using System.Drawing;
using GalleRex.QD81DL96.HSDLUtilBase;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    ///バージョン情報の完全性確認処理を行うクラスです。
    /// </summary>
    public class SettingVersionInformation 
    {
        #region 定数定義
        /// <summary>設定ファイルバージョン1</summary>
        private const byte SETTINGFILE_VERSION_1 = 1;
        /// <summary>設定ファイルバージョン2</summary>
        private const byte SETTINGFILE_VERSION_2 = 2;
        /// <summary>設定ファイルバージョン3</summary>
        private const byte SETTINGFILE_VERSION_3 = 3;
        /// <summary>設定ファイルバージョン4</summary>
        private const byte SETTINGFILE_VERSION_4 = 4;
        /// <summary>設定ファイルバージョン5</summary>
        private const byte SETTINGFILE_VERSION_5 = 5;
        /// <summary>設定ファイルバージョン6</summary>
        private const byte SETTINGFILE_VERSION_6 = 6;

        /// <summary>読み込み要求通信点数の上限</summary>
        private const long SVF_LIMIT_READ_REQUEST = 4096;

        /// <summary>[ロギング設定]の最大数</summary>
        private const int MAXLOGGINGSETTINGNUM = 64;
        /// <summary>[イベント設定]の最大数</summary>
        private const int MAXEVENTSETTINGNUM = 64;
        /// <summary>[レポート設定]の最大数</summary>
        private const int MAXREPORTSETTINGNUM = 64;
        /// <summary>[レイアウト設定]の最大数</summary>
        private const int MAXLAYOUTNUM = 64;
        /// <summary>[イベント出力タイミング設定]の最大数</summary>
        private const int MAXEXEVENTSETTINGNUM = 1;
        /// <summary>ユーザ情報の最大数</summary>
        private const int MAXACCOUNTINFO = 16;
        /// <summary>アクセス先CPUの最大数</summary>
        private const int MAXACCESSCPUINFO = 64;
        /// <summary>デバイスの最大数</summary>
        private const int MAXDEVNUM = 256;
        #endregion

        #region デリゲート
        #endregion

        #region プロパティ
        /// <summary>
        /// [ロギング設定]の名称一覧の取得
        /// </summary>
        /// <value>[ロギング設定]の名称一覧</value>
        public string[] StrLoggingSettingNames
        {
            // Returns the array built once by GetLoggingSettingNames in the constructor, not a
            // copy. It always has MAXLOGGINGSETTINGNUM slots, and a slot whose logging entry is
            // null stays null.
            get
            {
                return strLoggingSettingNames;
            }
        }

        /// <summary>
        /// [イベント設定]の名称一覧の取得
        /// </summary>
        /// <value>[イベント設定]の名称一覧</value>
        public string[] StrEventSettingNames
        {
            // Same array instance that GetEventSettingNames filled in the constructor. Its slots
            // line up with EventSettingDataArray indexes, and null entries leave a null name.
            get
            {
                return strEventSettingNames;
            }
        }

        /// <summary>
        /// [レポート設定]の名称一覧の取得
        /// </summary>
        /// <value>[レポート設定]の名称一覧</value>
        internal ReportSettingNamePair[] StrReportSettingNames
        {
            // ReportSettingNamePair is a value type, but the array itself is returned by
            // reference. Every slot carries a report name (empty string when the report is null)
            // and a layout-name array of MAXLAYOUTNUM entries, whose empty layouts stay null.
            get
            {
                return strReportSettingNames;
            }
        }

        /// <summary>
        /// [イベント出力タイミング設定]の名称一覧の取得
        /// </summary>
        /// <value>[イベント出力タイミング設定]の名称一覧</value>
        public string[] StrExEventSettingNames
        {
            // Holds MAXEXEVENTSETTINGNUM (one) slot. The name comes from the nested
            // EventSettingData of the event-output-timing entry, or is null when that entry is
            // null.
            get
            {
                return strExEventSettingNames;
            }
        }

        /// <summary>
        /// ユーザ情報名称一覧の取得
        /// </summary>
        /// <value>ユーザ情報名称一覧</value>
        public string[] StrAccountNames
        {
            // Every slot is null when account authentication is off, because GetAccountNames only
            // copies user names while BAuthentication is true.
            get
            {
                return strAccountNames;
            }
        }

        /// <summary>
        /// アクセス先CPU名称一覧の取得
        /// </summary>
        /// <value>アクセス先CPU名称一覧</value>
        public string[] StrAccessCpuNames
        {
            // Filled from StrAccessCpuName of each non-null access CPU entry. The slots follow
            // AccessCpuDataArray positions 0 to MAXACCESSCPUINFO-1.
            get
            {
                return strAccessCpuNames;
            }
        }

        /// <summary>
        /// [ロギングファイル名自動付加日時](GXWorks2形式)の設定値が2になる[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[ロギングファイル名自動付加日時]の設定値が2になる[ロギング設定]番号リスト</value>
        public List<int> ListLoggingAddDate
        {
            // Logging indexes in ascending order whose file-name type is Simple with BAddDate set;
            // entries using the Detail type are never listed here. The list is the live instance
            // stored by the constructor, so changes made by a caller affect what later callers
            // see.
            get
            {
                return listLoggingAddDate;
            }
        }

        /// <summary>
        /// [ロギングファイル名自動付加時分秒]の設定値が2になる[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[ロギングファイル名自動付加時分秒]の設定値が2になる[ロギング設定]番号リスト</value>
        public List<int> ListLoggingAddTime
        {
            // Logging indexes in ascending order whose file-name type is Simple with BAddTime set,
            // as tested by Ver2Logging_SaveFileNameAddTime.
            get
            {
                return listLoggingAddTime;
            }
        }

        /// <summary>
        /// [ロギングファイル名詳細]の設定値が2になる[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[ロギングファイル名詳細]の設定値が2になる[ロギング設定]番号リスト</value>
        public List<int> ListLoggingAddDetail
        {
            // Logging indexes whose SaveFileNameType is Detail. For the Detail type the add-date
            // and add-time flags are not consulted.
            get
            {
                return listLoggingAddDetail;
            }
        }

        /// <summary>
        /// [イベント出力ファイル名自動付加日時]の設定値が2になる[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[イベント出力ファイル名自動付加日時]の設定値が2になる[イベント設定]番号リスト</value>
        public List<int> ListEventAddDate
        {
            // Event indexes whose save file name is Simple with BAddDate set. The list is built
            // with the same predicate that raised the event version to 2.
            get
            {
                return listEventAddDate;
            }
        }

        /// <summary>
        /// [イベント出力ファイル名自動付加時分秒]の設定値が2になる[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[イベント出力ファイル名自動付加時分秒]の設定値が2になる[イベント設定]番号リスト</value>
        public List<int> ListEventAddTime
        {
            // Event indexes whose save file name is Simple with BAddTime set.
            get
            {
                return listEventAddTime;
            }
        }

        /// <summary>
        /// [イベント出力ファイル名詳細]の設定値が2になる[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[イベント出力ファイル名詳細]の設定値が2になる[イベント設定]番号リスト</value>
        public List<int> ListEventAddDetail
        {
            // Event indexes whose save file name type is Detail.
            get
            {
                return listEventAddDetail;
            }
        }

        /// <summary>
        /// [レポートファイル名自動付加日時]の設定値が2になる[レポート設定]番号リストの取得
        /// </summary>
        /// <value>[レポートファイル名自動付加日時]の設定値が2になる[レポート設定]番号リスト</value>
        public List<int> ListReportAddDate
        {
            // Report indexes whose save file name is Simple with BAddDate set.
            get
            {
                return listReportAddDate;
            }
        }

        /// <summary>
        /// [レポートファイル名自動付加時分秒]の設定値が2になる[レポート設定]番号リストの取得
        /// </summary>
        /// <value>[レポートファイル名自動付加時分秒]の設定値が2になる[レポート設定]番号リスト</value>
        public List<int> ListReportAddTime
        {
            // Report indexes whose save file name is Simple with BAddTime set.
            get
            {
                return listReportAddTime;
            }
        }

        /// <summary>
        /// [レポートファイル名詳細]の設定値が2になる[レポート設定]番号リストの取得
        /// </summary>
        /// <value>[レポートファイル名詳細]の設定値が2になる[レポート設定]番号リスト</value>
        public List<int> ListReportAddDetail
        {
            // Report indexes whose save file name type is Detail.
            get
            {
                return listReportAddDetail;
            }
        }

        /// <summary>
        /// [ロギング機能-ファイル出力タイミング]の設定値が条件到達時になる[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[ロギング機能-ファイル出力タイミング]の設定値が条件到達時になる[ロギング設定]番号リスト</value>
        public List<int> ListLoggingDataCondition
        {
            // Logging indexes whose file change condition is on, is not complex, and whose simple
            // condition type is Device.
            get
            {
                return listLoggingDataCondition;
            }
        }

        /// <summary>
        /// [イベント機能-ファイル出力タイミング]の設定値が条件到達時になる[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[イベント機能-ファイル出力タイミング]の設定値が条件到達時になる[イベント設定]番号リスト</value>
        public List<int> ListEventDataCondition
        {
            // Event indexes that meet the same test as the logging list: file change condition on,
            // simple, and a Device condition.
            get
            {
                return listEventDataCondition;
            }
        }

        /// <summary>
        /// [0:CPUから取得した最新のファイルを監視フォルダに出力]の設定値が2になる[レポート設定]番号、[レイアウト設定]番号ペアのリストの取得
        /// </summary>
        /// <value>[0:CPUから取得した最新のファイルを監視フォルダに出力]の設定値が2になる[レポート設定]番号、[レイアウト設定]番号ペアのリスト</value>
        internal List<IndexPair> ListReportSavedFile
        {
            // Pairs of report index and layout index, with reports in ascending order and layouts
            // in ascending order inside each report. A layout is listed only when its type is
            // Logging and its output source is Saved.
            get
            {
                return listReportSavedFile;
            }
        }

        /// <summary>
        /// [1:ロギングで作成したフォルダ内にCPUから取得したファイルを追記]の設定値が2になる[レポート設定]番号、[レイアウト設定]番号ペアのリストの取得
        /// </summary>
        /// <value>[1:ロギングで作成したフォルダ内にCPUから取得したファイルを追記]の設定値が2になる[レポート設定]番号、[レイアウト設定]番号ペアのリスト</value>
        internal List<IndexPair> ListReportStoredFile
        {
            // Pairs of report index and layout index for Logging-type layouts whose output source
            // is Accumulating, in the same order as the Saved list.
            get
            {
                return listReportStoredFile;
            }
        }

        /// <summary>
        /// [ロギングファイル新規作成-トリガーの種類]の設定値が7かつ項目が[トリガー到達条件]である[レポート設定]番号リストの取得
        /// </summary>
        /// <value>[ロギングファイル新規作成-トリガーの種類]の設定値が7かつ項目が[トリガー到達条件]である[レポート設定]番号リスト</value>
        public List<int> ListReportDataloggingChanging
        {
            // Report indexes whose trigger is a simple Trigger condition, or whose Compare-And
            // complex trigger has at least one entry of type Trigger. Other complex trigger kinds
            // are never listed.
            get
            {
                return listReportDataloggingChanging;
            }
        }

        /// <summary>
        /// [recipe操作]の設定値が2になる[ユーザ設定]番号リストの取得
        /// </summary>
        /// <value>[recipe操作]の設定値が2になる[ユーザ設定]番号リスト</value>
        public List<int> ListVer3System_AcountRecipe
        {
            // Stays empty whenever account authentication is off. Otherwise it holds the accounts
            // with ReadWrite authority whose BRecipe flag is set.
            get
            {
                return listVer3System_AcountRecipe;
            }
        }

        /// <summary>
        /// [本文内容]の設定値が2になる[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[本文内容]の設定値が2になる[ロギング設定]番号リスト</value>
        public List<int> ListVer3Logging_MailContentTypeDetail
        {
            // Logging indexes that send mail and use the Detail mail content type. Entries with
            // mail sending off are not listed, whatever their content type is.
            get
            {
                return listVer3Logging_MailContentTypeDetail;
            }
        }

        /// <summary>
        /// [一般モード-サンプリングタイプ-周期単位]の設定値が2になる[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[一般モード-サンプリングタイプ-周期単位]の設定値が2になる[ロギング設定]番号リスト</value>
        public List<int> ListVer3Logging_GeneralSamplingTypeTimeInterval
        {
            // Logging indexes in Normal interval mode whose general unit type is Interval.
            // High-speed entries are never listed.
            get
            {
                return listVer3Logging_GeneralSamplingTypeTimeInterval;
            }
        }

        /// <summary>
        /// [複合条件-比較演算条件番号*]の設定値が8になる、または、[単一条件-上段-条件]の設定値が8になる[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[複合条件-比較演算条件番号*]の設定値が8になる、または、[単一条件-上段-条件]の設定値が8になる[ロギング設定]番号リスト</value>
        public List<int> ListVer3Logging_TriggerConditionUseTimeInterval
        {
            // Only Trigger-type logging entries can appear. An entry is listed when its simple
            // condition is Interval, or when any entry of its Compare-And complex condition is
            // Interval.
            get
            {
                return listVer3Logging_TriggerConditionUseTimeInterval;
            }
        }

        /// <summary>
        /// [ファイル出力タイミング-単純条件-条件]の設定値が8になる[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[ファイル出力タイミング-単純条件-条件]の設定値が8になる[ロギング設定]番号リスト</value>
        public List<int> ListVer3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition
        {
            // Logging indexes whose file change condition is on and simple, with an Interval
            // condition type.
            get
            {
                return listVer3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition;
            }
        }

        /// <summary>
        /// [複合条件の有無]が指定される[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[複合条件の有無]が指定される[ロギング設定]番号リスト</value>
        public List<int> ListVer3Logging_IsComplexFileChangeTimingCondition
        {
            // Logging indexes whose file change condition is on and is complex. The kind of
            // complex condition is not checked.
            get
            {
                return listVer3Logging_IsComplexFileChangeTimingCondition;
            }
        }

        /// <summary>
        /// [本文内容]の設定値が2になる[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[本文内容]の設定値が2になる[イベント設定]番号リスト</value>
        public List<int> ListVer3Event_MailContentTypeDetail
        {
            // Event indexes that send mail with the Detail content type.
            get
            {
                return listVer3Event_MailContentTypeDetail;
            }
        }

        /// <summary>
        /// [メール通知内容]の設定値が2になる[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[メール通知内容]の設定値が2になる[イベント設定]番号リスト</value>
        public List<int> ListVer3Event_EmailNoticeUseTag
        {
            // Event indexes whose event mail has both BMailSend and BTag set.
            get
            {
                return listVer3Event_EmailNoticeUseTag;
            }
        }

        /// <summary>
        /// [一般モード-サンプリングタイプ-周期単位]の設定値が2になる[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[一般モード-サンプリングタイプ-周期単位]の設定値が2になる[イベント設定]番号リスト</value>
        public List<int> ListVer3Event_GeneralSamplingTypeTimeInterval
        {
            // Event indexes in Normal interval mode whose general unit type is Interval.
            get
            {
                return listVer3Event_GeneralSamplingTypeTimeInterval;
            }
        }

        /// <summary>
        /// [ファイル出力タイミング-単純条件-条件]の設定値が8になる[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[ファイル出力タイミング-単純条件-条件]の設定値が8になる[イベント設定]番号リスト</value>
        public List<int> ListVer3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition
        {
            // Event indexes with a simple file change condition of type Interval.
            get
            {
                return listVer3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition;
            }
        }

        /// <summary>
        /// [複合条件の有無]が指定される[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[複合条件の有無]が指定される[イベント設定]番号リスト</value>
        public List<int> ListVer3Event_IsComplexFileChangeTimingCondition
        {
            // Event indexes whose file change condition is on and is complex.
            get
            {
                return listVer3Event_IsComplexFileChangeTimingCondition;
            }
        }

        /// <summary>
        /// [本文内容]の設定値が2になる[レポート設定]番号リストの取得
        /// </summary>
        /// <value>[本文内容]の設定値が2になる[レポート設定]番号リスト</value>
        public List<int> ListVer3Report_MailContentTypeDetail
        {
            // Report indexes that send mail with the Detail content type.
            get
            {
                return listVer3Report_MailContentTypeDetail;
            }
        }

        /// <summary>
        /// [基本モード-設計モード-周期単位]の設定値が2になる[レポート設定]番号リストの取得
        /// </summary>
        /// <value>[基本モード-設計モード-周期単位]の設定値が2になる[レポート設定]番号リスト</value>
        public List<int> ListVer3Report_GeneralSamplingTypeTimeInterval
        {
            // Report indexes whose collection interval is Normal and whose unit type is Interval.
            get
            {
                return listVer3Report_GeneralSamplingTypeTimeInterval;
            }
        }

        /// <summary>
        /// [データ取得条件-比較演算条件番号*]の設定値が8になる、または、[データ取得条件-単純条件-条件]の設定値が8になる[レポート設定]番号リストの取得
        /// </summary>
        /// <value>[データ取得条件-比較演算条件番号*]の設定値が8になる、または、[データ取得条件-単純条件-条件]の設定値が8になる[レポート設定]番号リスト</value>
        public List<int> ListVer3Report_TriggerConditionUseTimeInterval
        {
            // Unlike the logging version, this does not depend on a logging type. Any report whose
            // simple trigger is Interval, or whose Compare-And trigger has an Interval entry, is
            // listed.
            get
            {
                return listVer3Report_TriggerConditionUseTimeInterval;
            }
        }
        
        /// <summary>
        /// [保存ファイル変更タイミングの設定の有無]の設定値が4以上で、かつ、[ロギングファイル変更条件(行数)]、[ロギングファイル変更条件(ファイルサイズ)]、[ロギングファイル新規作成条件]、[ロギング回数index指定新規作成条件]の中に1つでも指定がないまたは複数指定されている[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[保存ファイル変更タイミングの設定の有無]の設定値が4以上で、かつ、[ロギングファイル変更条件(行数)]、[ロギングファイル変更条件(ファイルサイズ)]、[ロギングファイル新規作成条件]、[ロギング回数index指定新規作成条件]の中に1つでも指定がないまたは複数指定されている[ロギング設定]番号リスト</value>
        public List<int> ListVer4Logging_SaveFileChangeType
        {
            // Logging indexes where the number of enabled file-change options is not exactly one,
            // so both zero options and two or more options qualify. The trigger-logging option
            // only counts for Trigger-type logging.
            get
            {
                return listVer4Logging_SaveFileChangeType;
            }
        }

        /// <summary>
        /// [ロギングファイル変更条件(行数)]の指定があって、かつ、[ロギングファイル変更行数]の設定値が65535を超えている[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[ロギングファイル変更条件(行数)]の指定があって、かつ、[ロギングファイル変更行数]の設定値が65535を超えている[ロギング設定]番号リスト</value>
        public List<int> ListVer4Logging_SaveFileChangeLine
        {
            // Logging indexes that have line-based file change on with ILineSize above 65535. A
            // value of exactly 65535 is not listed.
            get
            {
                return listVer4Logging_SaveFileChangeLine;
            }
        }

        /// <summary>
        /// [保存ファイル名の設定]で[ファイル名自動付加を有効]にして、[ファイルフォルダ日付-日付]で毎回を指定している[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>[保存ファイル名の設定]で[ファイル名自動付加を有効]にして、[ファイルフォルダ日付-日付]で毎回を指定している[ロギング設定]番号リスト</value>
        public List<int> ListVer4Logging_SaveFileDateType
        {
            // Logging indexes where DataManager reports the file-name date type as enabled and the
            // date type is Condition.
            get
            {
                return listVer4Logging_SaveFileDateType;
            }
        }

        /// <summary>
        /// [保存ファイル変更タイミングの設定の有無]の設定値が4以上で、かつ、[ロギングファイル変更条件(行数)]、[ロギングファイル変更条件(ファイルサイズ)]、[ロギングファイル新規作成条件]、[ロギング回数index指定新規作成条件]の中に1つでも指定がないまたは複数指定されている[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[保存ファイル変更タイミングの設定の有無]の設定値が4以上で、かつ、[ロギングファイル変更条件(行数)]、[ロギングファイル変更条件(ファイルサイズ)]、[ロギングファイル新規作成条件]、[ロギング回数index指定新規作成条件]の中に1つでも指定がないまたは複数指定されている[イベント設定]番号リスト</value>
        public List<int> ListVer4Event_SaveFileChangeType
        {
            // Event indexes whose count of line, size and condition file-change options is not
            // exactly one. There is no trigger-logging option for events.
            get
            {
                return listVer4Event_SaveFileChangeType;
            }
        }

        /// <summary>
        /// [イベント出力ファイル変更条件(行数)]の指定があって、かつ、[イベント出力ファイル変更行数]の設定値が65535を超えている[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[イベント出力ファイル変更条件(行数)]の指定があって、かつ、[イベント出力ファイル変更行数]の設定値が65535を超えている[イベント設定]番号リスト</value>
        public List<int> ListVer4Event_SaveFileChangeLine
        {
            // Event indexes with line-based file change on and ILineSize above 65535.
            get
            {
                return listVer4Event_SaveFileChangeLine;
            }
        }

        /// <summary>
        /// [イベント出力ファイル名の設定]で[ファイル名自動付加を有効]にして、[ファイルフォルダ日付-日付]で毎回を指定している[イベント設定]番号リストの取得
        /// </summary>
        /// <value>[イベント出力ファイル名の設定]で[ファイル名自動付加を有効]にして、[ファイルフォルダ日付-日付]で毎回を指定している[イベント設定]番号リスト</value>
        public List<int> ListVer4Event_SaveFileDateType
        {
            // Event indexes whose enabled file-name date type is Condition.
            get
            {
                return listVer4Event_SaveFileDateType;
            }
        }

        /// <summary>
        /// 接続方式=イーサネットかつ、アクセス先CPU側のオペレーションモードが他局モードかつ、他局の設置場所=マルチCPU間高速通信ユニット(アドレス指定)になっている[アクセス先CPU]番号リストの取得
        /// </summary>
        /// <value>接続方式=イーサネットかつ、アクセス先CPU側のオペレーションモードが他局モードかつ、他局の設置場所=マルチCPU間高速通信ユニット(アドレス指定)になっている[アクセス先CPU]番号リスト</value>
        public List<int> ListVer4System_AccessCpuNetworkModuleType
        {
            // Access CPU indexes whose connection type is Ethernet and whose OwnUnitType is Other.
            // No other field affects membership.
            get
            {
                return listVer4System_AccessCpuNetworkModuleType;
            }
        }

        /// <summary>
        /// 接続方式=イーサネットかつ、アクセス先CPU側のオペレーションモードが他局モードかつ、他局の設置場所がマルチCPU間高速通信ユニット(アドレス指定)以外になっている[アクセス先CPU]番号リストの取得
        /// </summary>
        /// <value>接続方式=イーサネットかつ、アクセス先CPU側のオペレーションモードが他局モードかつ、他局の設置場所がマルチCPU間高速通信ユニット(アドレス指定)以外になっている[アクセス先CPU]番号リスト</value>
        public List<int> ListVer4System_AccessCpuNetworkTargetStationNo
        {
            // Access CPU indexes on Ethernet whose OwnUnitType is Direct, Other, Cclink or
            // Melsecnet and whose IOtherUnitStationNo is 0.
            get
            {
                return listVer4System_AccessCpuNetworkTargetStationNo;
            }
        }

        /// <summary>
        /// 他ネットワーク経由のアクセス=Ture、かつ、接続先CPUがイーサネットユニット、CC-Linkユニット、MELSECNETユニット（モード指定有り）、または、MELSECNETユニット（モード指定無し）の他局モードでない場合（接続先2のメール送付が有効になっている場合も含みます）で、接続先1のネットワーク種別=マルチCPU間高速通信ユニット(アドレス指定)になっている[アクセス先CPU]番号リストの取得
        /// </summary>
        /// <value>他ネットワーク経由のアクセス=Ture、かつ、接続先CPUがイーサネットユニット、CC-Linkユニット、MELSECNETユニット（モード指定有り）、または、MELSECNETユニット（モード指定無し）の他局モードでない場合（接続先2のメール送付が有効になっている場合も含みます）で、接続先1のネットワーク種別=マルチCPU間高速通信ユニット(アドレス指定)になっている[アクセス先CPU]番号リスト</value>
        public List<int> ListVer4System_AccessCpuCoExNetworkModuleType
        {
            // Access CPU indexes on Ethernet with BRelay set and DifferentNetworkUnitType Other.
            get
            {
                return listVer4System_AccessCpuCoExNetworkModuleType;
            }
        }

        /// <summary>
        /// 他ネットワーク経由のアクセス=Ture、かつ、接続先CPUがイーサネットユニット、CC-Linkユニット、MELSECNETユニット（モード指定有り）、または、MELSECNETユニット（モード指定無し）の他局モードでない場合（接続先2のメール送付が有効になっている場合も含みます）で、接続先1のネットワーク種別がマルチCPU間高速通信ユニット(アドレス指定)以外になっている[アクセス先CPU]番号リストの取得
        /// </summary>
        /// <value>他ネットワーク経由のアクセス=Ture、かつ、接続先CPUがイーサネットユニット、CC-Linkユニット、MELSECNETユニット（モード指定有り）、または、MELSECNETユニット（モード指定無し）の他局モードでない場合（接続先2のメール送付が有効になっている場合も含みます）で、接続先1のネットワーク種別がマルチCPU間高速通信ユニット(アドレス指定)以外になっている[アクセス先CPU]番号リスト</value>
        public List<int> ListVer4System_AccessCpuCoExNetworkTargetStationNo
        {
            // Access CPU indexes on Ethernet with BRelay set, a relay unit type of Direct, Other,
            // Cclink or Melsecnet, and a relay station number of 0.
            get
            {
                return listVer4System_AccessCpuCoExNetworkTargetStationNo;
            }
        }

        /// <summary>
        /// CSVヘッダ情報ありになっている[ロギング設定]番号リストの取得
        /// </summary>
        /// <value>CSVヘッダ情報ありになっている[ロギング設定]番号リスト</value>
        public List<int> ListVer5Logging_CsvHeaderEnabled
        {
            // Always empty while the application-wide IsCsvHeaderEnabled switch is off. Otherwise
            // it holds the CSV logging entries whose CSV header flag is set.
            get
            {
                return listVer5Logging_CsvHeaderEnabled;
            }
        }

        /// <summary>
        /// CSVヘッダ情報ありになっている[イベント設定]番号リストの取得
        /// </summary>
        /// <value>CSVヘッダ情報ありになっている[イベント設定]番号リスト</value>
        public List<int> ListVer5Event_CsvHeaderEnabled
        {
            // Event indexes that pass the same three-part CSV header test as logging entries.
            get
            {
                return listVer5Event_CsvHeaderEnabled;
            }
        }

        /// <summary>
        /// デバイス情報が設定されている[ロギング設定]番号、[デバイス]インデックス番号リストの取得
        /// </summary>
        /// <value>デバイス情報が設定されている[ロギング設定]番号、[デバイス]インデックス番号リスト</value>
        public List<Point> ListVer5Logging_DataEnabled
        {
            // Each Point carries X as the logging setting index and Y as the device slot, listed
            // only for slots where IsDeviceEndVer5 returns true with a count of 1.
            get
            {
                return listVer5Logging_DataEnabled;
            }
        }

        /// <summary>
        /// デバイス情報が設定されている[イベント設定]番号、[デバイス]インデックス番号リストの取得
        /// </summary>
        /// <value>デバイス情報が設定されている[イベント設定]番号、[デバイス]インデックス番号リスト</value>
        public List<Point> ListVer5Event_DataEnabled
        {
            // Same shape as the logging list: X is the event index and Y is the device slot. The
            // check uses a count of 1.
            get
            {
                return listVer5Event_DataEnabled;
            }
        }

        /// <summary>
        /// デバイス情報が設定されている[レポート設定]番号、[デバイス]インデックス番号リストの取得
        /// </summary>
        /// <value>デバイス情報が設定されている[レポート設定]番号、[デバイス]インデックス番号リスト</value>
        public List<Point> ListVer5Report_DataEnabled
        {
            // X is the report index and Y is the device slot. Unlike logging and event entries,
            // the count passed to IsDeviceEndVer5 comes from DataManager.GetDeviceDataDeviceCount.
            get
            {
                return listVer5Report_DataEnabled;
            }
        }

        /// <summary>
        /// [イベント出力タイミング-権限]が許可になっている[ユーザ設定]番号リストの取得
        /// </summary>
        /// <value>[イベント出力タイミング-権限]が許可になっている[ユーザ設定]番号リスト</value>
        public List<int> ListVer6System_AcountExEvent
        {
            // Empty when authentication is off. Otherwise it holds the ReadWrite accounts with
            // BExEvent set.
            get
            {
                return listVer6System_AcountExEvent;
            }
        }

        /// <summary>
        /// 設定されている[イベント出力タイミング設定]番号リストの取得
        /// </summary>
        /// <value>設定されている[イベント出力タイミング設定]番号リスト</value>
        public List<int> ListVer6Event_ExEventMode
        {
            // Contains every non-null event-output-timing entry, because Ver6ExEvent_ExEvent
            // returns true without looking at the entry.
            get
            {
                return listVer6Event_ExEventMode;
            }
        }

        #endregion

        #region フィールド
        /// <summary>
        /// Source object for every check. It is assigned in the constructor before any check runs,
        /// and the check methods dereference it without a null test.
        /// </summary>
        private SettingData settingData = null;

        /// <summary>
        /// Code page passed to AppUtil.GetTextBytes. The extended-character checks only do work
        /// when this is 932 (the Japanese Shift_JIS code page).
        /// </summary>
        private int iCodepage;

        /// <summary>
        /// System-wide version for the DLP target. A value of 0 means no check raised it, and the
        /// fold methods treat 0 as version 1.
        /// </summary>
        private byte cSystemSettingVersionOfDlp = 0;

        /// <summary>
        /// One DLP version per logging slot, indexed like LoggingSettingDataArray. Slots whose
        /// entry is null are never written and stay 0.
        /// </summary>
        private byte[] cLoggingSettingDataVersionsOfDlp = new byte[MAXLOGGINGSETTINGNUM];

        /// <summary>
        /// One DLP version per event slot. DLP-only checks can raise these above the matching CFG
        /// value.
        /// </summary>
        private byte[] cEventSettingDataVersionsOfDlp = new byte[MAXEVENTSETTINGNUM];

        /// <summary>
        /// One DLP version per report slot. Layout-level Ver2 checks also write into the owning
        /// report's slot.
        /// </summary>
        private byte[] cReportSettingDataVersionsOfDlp = new byte[MAXREPORTSETTINGNUM];

        /// <summary>
        /// System-wide version for the CFG file. It is only raised by checks that also raise the
        /// DLP value, so it never ends above cSystemSettingVersionOfDlp.
        /// </summary>
        private byte cSystemSettingVersionOfCfg = 0;

        /// <summary>
        /// CFG versions per logging slot. The DLP-only label, name and point-count checks leave
        /// these untouched.
        /// </summary>
        private byte[] cLoggingSettingDataVersionsOfCfg = new byte[MAXLOGGINGSETTINGNUM];

        /// <summary>
        /// CFG versions per event slot, written only together with the matching DLP slot.
        /// </summary>
        private byte[] cEventSettingDataVersionsOfCfg = new byte[MAXEVENTSETTINGNUM];

        /// <summary>
        /// CFG versions per report slot. The Ver3 DLP-only report checks do not write here.
        /// </summary>
        private byte[] cReportSettingDataVersionsOfCfg = new byte[MAXREPORTSETTINGNUM];

        /// <summary>
        /// DLP version per event-output-timing slot. With a single slot, a non-null entry always
        /// yields 6.
        /// </summary>
        private byte[] cExEventSettingDataVersionsOfDlp = new byte[MAXEXEVENTSETTINGNUM];

        /// <summary>
        /// CFG version per event-output-timing slot, always written together with the DLP slot.
        /// </summary>
        private byte[] cExEventSettingDataVersionsOfCfg = new byte[MAXEXEVENTSETTINGNUM];

        /// <summary>
        /// Replaced by the constructor with a fresh array from GetLoggingSettingNames, so this
        /// initial array is never what callers receive.
        /// </summary>
        private string[] strLoggingSettingNames = new string[MAXLOGGINGSETTINGNUM];

        /// <summary>
        /// Replaced by the constructor with the result of GetEventSettingNames.
        /// </summary>
        private string[] strEventSettingNames = new string[MAXEVENTSETTINGNUM];

        /// <summary>
        /// Replaced by the constructor. Because the element type is a struct, the initial default
        /// slots have null names until the constructor swaps in the filled array.
        /// </summary>
        private ReportSettingNamePair[] strReportSettingNames = new ReportSettingNamePair[MAXREPORTSETTINGNUM];

        /// <summary>
        /// Replaced by the constructor with the one-slot array from GetExEventSettingNames.
        /// </summary>
        private string[] strExEventSettingNames = new string[MAXEXEVENTSETTINGNUM];

        /// <summary>
        /// Replaced by the constructor. It holds only nulls when authentication is off.
        /// </summary>
        private string[] strAccountNames = new string[MAXACCOUNTINFO];

        /// <summary>
        /// Replaced by the constructor with one name per access CPU slot.
        /// </summary>
        private string[] strAccessCpuNames = new string[MAXACCESSCPUINFO];

        // Ver2.0における仕様変更項目
        // 事前チェック ： Ver.1Cで作成したプロジェクトファイルのインポートの不可/可

        // Ver2.0機能(1)［[ロギング設定]、[レポート設定]、[イベント設定]の範囲独立の変更］）
        // Ver2.0機能(2)［[レポート設定] レポートコマンド実行状態待ち後にコマンド常時実行有無追加]
        // Ver2.0機能(3)［[イベント設定]デバイス・メモリ設定の割付点数変更(46点→180点)］

        // Ver2.0機能(4)［コンパクトフラッシュカード対応］
        private List<int> listLoggingAddDate = new List<int>();
        /// <summary>
        /// These lists start empty and the constructor replaces each of them with a new list from
        /// the matching GetIndexList method. The getters then return those same instances.
        /// </summary>
        private List<int> listLoggingAddTime = new List<int>();
        /// <summary>
        /// Filled from GetIndexListOfVer2DetailedForLogging.
        /// </summary>
        private List<int> listLoggingAddDetail = new List<int>();
        /// <summary>
        /// Filled from GetIndexListOfVer2AddDateForEvent.
        /// </summary>
        private List<int> listEventAddDate = new List<int>();
        /// <summary>
        /// Filled from GetIndexListOfVer2AddTimeForEvent.
        /// </summary>
        private List<int> listEventAddTime = new List<int>();
        /// <summary>
        /// Filled from GetIndexListOfVer2DetailedForEvent.
        /// </summary>
        private List<int> listEventAddDetail = new List<int>();
        /// <summary>
        /// Filled from GetIndexListOfVer2AddDateForReport.
        /// </summary>
        private List<int> listReportAddDate = new List<int>();
        /// <summary>
        /// Filled from GetIndexListOfVer2AddTimeForReport.
        /// </summary>
        private List<int> listReportAddTime = new List<int>();
        /// <summary>
        /// Filled from GetIndexListOfVer2DetailedForReport.
        /// </summary>
        private List<int> listReportAddDetail = new List<int>();

        // Ver2.0機能(5)［外部ファイルの新規生成機能追加］
        private List<int> listLoggingDataCondition = new List<int>();
        /// <summary>
        /// Filled from GetIndexListOfVer2DataConditionsForEvent: events with a simple Device file
        /// change condition.
        /// </summary>
        private List<int> listEventDataCondition = new List<int>();
        /// <summary>
        /// Pairs (report, layout) for Saved output sources, produced by
        /// GetIndexListOfVer2SavedForReport.
        /// </summary>
        private List<IndexPair> listReportSavedFile = new List<IndexPair>();
        /// <summary>
        /// Pairs (report, layout) for Accumulating output sources, produced by
        /// GetIndexListOfVer2StoredForReport.
        /// </summary>
        private List<IndexPair> listReportStoredFile = new List<IndexPair>();
        /// <summary>
        /// Report indexes whose trigger uses a Trigger condition type, from
        /// GetIndexListOfVer2DatalogginFileChangingForReport.
        /// </summary>
        private List<int> listReportDataloggingChanging = new List<int>();

        // ------------------------
        // Ver3.2では変更項目なし
        // ------------------------


        // ---------------------------
        // Ver3.3で変更の生じた項目
        // ----------------------------
        // Ver3.3変更箇所：変更仕様書⑩4.1.1.1 システム設定画面
        private List<int> listVer3System_AcountRecipe = new List<int>();

        // Ver3.3変更箇所：変更仕様書⑩4.1.1.2 ロギング設定画面
        private List<int> listVer3Logging_MailContentTypeDetail = new List<int>();

        /// <summary>
        /// Logging indexes in Normal mode with an Interval unit type, built in the constructor.
        /// </summary>
        private List<int> listVer3Logging_GeneralSamplingTypeTimeInterval = new List<int>();

        /// <summary>
        /// Trigger-type logging indexes that use an Interval trigger condition.
        /// </summary>
        private List<int> listVer3Logging_TriggerConditionUseTimeInterval = new List<int>();

        /// <summary>
        /// Logging indexes with a simple Interval file change condition.
        /// </summary>
        private List<int> listVer3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition = new List<int>();
        /// <summary>
        /// Logging indexes with a complex file change condition.
        /// </summary>
        private List<int> listVer3Logging_IsComplexFileChangeTimingCondition = new List<int>();
        // Ver3.3変更箇所：変更仕様書⑩4.1.1.3 イベント設定画面
        private List<int> listVer3Event_MailContentTypeDetail = new List<int>();
        /// <summary>
        /// Event indexes whose mail notice uses tags.
        /// </summary>
        private List<int> listVer3Event_EmailNoticeUseTag = new List<int>();
        /// <summary>
        /// Event indexes in Normal mode with an Interval unit type.
        /// </summary>
        private List<int> listVer3Event_GeneralSamplingTypeTimeInterval = new List<int>();
        /// <summary>
        /// Event indexes with a simple Interval file change condition.
        /// </summary>
        private List<int> listVer3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition = new List<int>();
        /// <summary>
        /// Event indexes with a complex file change condition.
        /// </summary>
        private List<int> listVer3Event_IsComplexFileChangeTimingCondition = new List<int>();
        // Ver3.3変更箇所：変更仕様書⑩4.1.1.4 レポート設定画面
        private List<int> listVer3Report_MailContentTypeDetail = new List<int>();
        /// <summary>
        /// Report indexes with a Normal collection interval and Interval unit.
        /// </summary>
        private List<int> listVer3Report_GeneralSamplingTypeTimeInterval = new List<int>();
        /// <summary>
        /// Report indexes with an Interval trigger condition.
        /// </summary>
        private List<int> listVer3Report_TriggerConditionUseTimeInterval = new List<int>();

        // ----------------------------
        // Ver3.4.3で変更の生じた項目
        // ----------------------------
        // Ver3.4.3変更箇所：Ver3.3既存問題修正。Ver2.0作＆Ver3.2保存のファイルをVer3.3で開いて、CFGを作成した場合に、
        //                   Ver3.1以前のバージョンのDLPがエラー検出してしまう問題の修正のため、再度ユーザ情報チェックを行う
        // ------------------------


        // ---------------------------
        // Ver4.0で変更の生じた項目
        // ----------------------------
        private List<int> listVer4Logging_SaveFileChangeType = new List<int>();
        /// <summary>
        /// Logging indexes with line-based file change above 65535 lines.
        /// </summary>
        private List<int> listVer4Logging_SaveFileChangeLine = new List<int>();
        /// <summary>
        /// Logging indexes whose enabled date type is Condition.
        /// </summary>
        private List<int> listVer4Logging_SaveFileDateType = new List<int>();
        /// <summary>
        /// Event indexes whose file change option count is not one.
        /// </summary>
        private List<int> listVer4Event_SaveFileChangeType = new List<int>();
        /// <summary>
        /// Event indexes with line-based file change above 65535 lines.
        /// </summary>
        private List<int> listVer4Event_SaveFileChangeLine = new List<int>();
        /// <summary>
        /// Event indexes whose enabled date type is Condition.
        /// </summary>
        private List<int> listVer4Event_SaveFileDateType = new List<int>();
        /// <summary>
        /// Access CPU indexes on Ethernet whose own unit type is Other.
        /// </summary>
        private List<int> listVer4System_AccessCpuNetworkModuleType = new List<int>();
        /// <summary>
        /// Access CPU indexes on Ethernet with a listed own unit type and station number 0.
        /// </summary>
        private List<int> listVer4System_AccessCpuNetworkTargetStationNo = new List<int>();
        /// <summary>
        /// Access CPU indexes on Ethernet with relay access through a unit of type Other.
        /// </summary>
        private List<int> listVer4System_AccessCpuCoExNetworkModuleType = new List<int>();
        /// <summary>
        /// Access CPU indexes on Ethernet with relay access through a listed unit type at station
        /// 0.
        /// </summary>
        private List<int> listVer4System_AccessCpuCoExNetworkTargetStationNo = new List<int>();
        // ----------------------------
        // Ver5.0で変更の生じた項目
        // ----------------------------
        private List<int> listVer5Logging_CsvHeaderEnabled = new List<int>();
        /// <summary>
        /// Event indexes with CSV header output, subject to the application-wide switch.
        /// </summary>
        private List<int> listVer5Event_CsvHeaderEnabled = new List<int>();
        /// <summary>
        /// (setting, device) points for logging devices that IsDeviceEndVer5 accepts.
        /// </summary>
        private List<Point> listVer5Logging_DataEnabled = new List<Point>();
        /// <summary>
        /// (setting, device) points for event devices.
        /// </summary>
        private List<Point> listVer5Event_DataEnabled = new List<Point>();
        /// <summary>
        /// (setting, device) points for report devices, checked with the per-device output count.
        /// </summary>
        private List<Point> listVer5Report_DataEnabled = new List<Point>();
        // ----------------------------
        // Ver6.0で変更の生じた項目
        // ----------------------------
        private List<int> listVer6System_AcountExEvent = new List<int>();
        /// <summary>
        /// Indexes of every non-null event-output-timing entry.
        /// </summary>
        private List<int> listVer6Event_ExEventMode = new List<int>();
        #endregion

        #region コンストラクタ

        /// <summary>
        /// インスタンスの生成
        /// </summary>
        /// <param name="_settingData">設定データ</param>
        /// <param name="_iCodepage">コードページ</param>
        public SettingVersionInformation(SettingData _settingData, int _iCodepage)
        {
            // Every version byte starts at 0, meaning no versioned feature has been found yet. The
            // fold methods lift a 0 to version 1, so an untouched slot never lowers the overall
            // result.
            settingData = null;

            cSystemSettingVersionOfDlp = 0;
            for (int i = 0; i < cLoggingSettingDataVersionsOfDlp.Length; i++)
            {
                cLoggingSettingDataVersionsOfDlp[i] = 0;
            }
            for (int i = 0; i < cEventSettingDataVersionsOfDlp.Length; i++)
            {
                cEventSettingDataVersionsOfDlp[i] = 0;
            }
            for (int i = 0; i < cReportSettingDataVersionsOfDlp.Length; i++)
            {
                cReportSettingDataVersionsOfDlp[i] = 0;
            }
            
            cSystemSettingVersionOfCfg = 0;
            for (int i = 0; i < cLoggingSettingDataVersionsOfCfg.Length; i++)
            {
                cLoggingSettingDataVersionsOfCfg[i] = 0;
            }
            for (int i = 0; i < cEventSettingDataVersionsOfCfg.Length; i++)
            {
                cEventSettingDataVersionsOfCfg[i] = 0;
            }
            for (int i = 0; i < cReportSettingDataVersionsOfCfg.Length; i++)
            {
                cReportSettingDataVersionsOfCfg[i] = 0;
            }

            for (int i = 0; i < cExEventSettingDataVersionsOfDlp.Length; i++)
            {
                cExEventSettingDataVersionsOfDlp[i] = 0;
            }
            for (int i = 0; i < cExEventSettingDataVersionsOfCfg.Length; i++)
            {
                cExEventSettingDataVersionsOfCfg[i] = 0;
            }

            // Must happen before the first check call, because every predicate reads the
            // settingData field rather than the parameter.
            settingData = _settingData;
            iCodepage = _iCodepage;

            //  Ver.2.0 2003/12/25時点 必要な設定ファイルバージョンのチェック
            bool bVer2System_CompactFlash = Ver2System_CompactFlash();

            // Each block below assigns its version rather than taking a maximum, so the blocks
            // have to stay in ascending version order. Moving a Ver3 block below the Ver4 block
            // would drop a system version of 4 back to 3. Free-space handling on the CompactFlash
            // settings alone is enough to require version 2 on both targets.
            if (bVer2System_CompactFlash)
            {
                cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_2;
                cSystemSettingVersionOfCfg = SETTINGFILE_VERSION_2;
            }

            // Ver3.3の場合の判定
            // Ver3.3変更箇所：変更仕様書⑩4.1.1.1 システム設定画面
            bool bVer3System_FtpResend = Ver3System_FtpResend();
            bool bVer3System_FtpComplete = Ver3System_FtpComplete();
            bool bVer3System_MailResend = Ver3System_MailResend();
            // Any one of FTP resend, FTP move-after-completion or mail resend raises both the DLP
            // and CFG system versions to 3.
            if (bVer3System_FtpResend == true || bVer3System_FtpComplete == true || bVer3System_MailResend == true)
            {
                cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_3;
                cSystemSettingVersionOfCfg = SETTINGFILE_VERSION_3;
            }

            // Walks every account slot. Ver3System_AcountRecipe already returns false when
            // authentication is off, so with authentication off this loop never changes a version.
            for (int j = 0; j < settingData.SystemSettingData.AccountData.AccountDetailDataArray.Length; j++)
            {
                if (settingData.SystemSettingData.AccountData.AccountDetailDataArray[j] != null)
                {
                    bool bVer3System_AcountRecipe = Ver3System_AcountRecipe(j);
                    if (bVer3System_AcountRecipe == true)
                    {
                        cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_3;
                        // Ver3.4.3変更箇所：Ver3.3既存問題修正。Ver2.0作＆Ver3.2保存のファイルをVer3.3で開いて、CFGを作成した場合に、
                        //                   Ver3.1以前のバージョンのDLPがエラー検出してしまう問題の修正のため、再度ユーザ情報チェックを行う
                        cSystemSettingVersionOfCfg = SETTINGFILE_VERSION_3;
                    }
                }
            }

            // These three checks are DLP-only: labels, comments, or extended characters in the CPU
            // name raise only the DLP system version to 3, while the CFG version keeps whatever
            // the earlier blocks set.
            for (int j = 0; j < settingData.SystemSettingData.AccessCpuDataArray.Length; j++)
            {
                if (settingData.SystemSettingData.AccessCpuDataArray[j] != null)
                {
                    bool bVer3DLPSystem_AccessCpuUseLabel = Ver3DLPSystem_AccessCpuUseLabel(j);
                    bool bVer3DLPSystem_AccessCpuUseComment = Ver3DLPSystem_AccessCpuUseComment(j);
                    bool bVer3DLPSystem_AccessCpuNameUseExpandChar = Ver3DLPSystem_AccessCpuNameUseExpandChar(j);
                    if (bVer3DLPSystem_AccessCpuUseLabel == true || bVer3DLPSystem_AccessCpuUseComment == true || bVer3DLPSystem_AccessCpuNameUseExpandChar == true)
                    {
                        cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_3;
                    }
                }
            }

            // A mail group name containing an extended character raises only the DLP version.
            // Outside code page 932 UseVer3ExpandChar always returns false, so this block has no
            // effect there.
            for (int j = 0; j < settingData.SystemSettingData.MailData.MailDetailDataArray.Length; j++)
            {
                if (settingData.SystemSettingData.MailData.MailDetailDataArray[j] != null)
                {
                    bool bVer3DLPSystem_SendGroupNameUseExpandChar = Ver3DLPSystem_SendGroupNameUseExpandChar(j);
                    if (bVer3DLPSystem_SendGroupNameUseExpandChar == true)
                    {
                        cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_3;
                    }
                }
            }

            // The project comment is checked the same way, again for the DLP target only.
            bool bVer3DLPSystem_ProjectCommentUseExpandChar = Ver3DLPSystem_ProjectCommentUseExpandChar();
            if (bVer3DLPSystem_ProjectCommentUseExpandChar == true)
            {
                cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_3;
            }
           
            // Runs after all Ver3 blocks so that a match here can lift both targets to 4. Each
            // non-null access CPU is handed directly to the four predicates, which test only that
            // object.
            for (int j = 0; j < settingData.SystemSettingData.AccessCpuDataArray.Length; j++)
            {
                AccessCpuData accessCpu = settingData.SystemSettingData.AccessCpuDataArray[j];
                if (accessCpu != null)
                {
                    bool isVer4System_AccessCpuNetworkModuleType = Ver4System_AccessCpuNetworkModuleType(accessCpu);
                    bool isVer4System_AccessCpuNetworkTargetStationNo = Ver4System_AccessCpuNetworkTargetStationNo(accessCpu);
                    bool isVer4System_AccessCpuCoExNetworkModuleType = Ver4System_AccessCpuCoExNetworkModuleType(accessCpu);
                    bool isVer4System_AccessCpuCoExNetworkTargetStationNo = Ver4System_AccessCpuCoExNetworkTargetStationNo(accessCpu);

                    // One matching access CPU is enough; later CPUs that do not match leave the 4
                    // in place, because nothing is ever written back on a false result.
                    if (isVer4System_AccessCpuNetworkModuleType == true || isVer4System_AccessCpuNetworkTargetStationNo == true || isVer4System_AccessCpuCoExNetworkModuleType == true || isVer4System_AccessCpuCoExNetworkTargetStationNo == true)
                    {
                        cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_4;
                        cSystemSettingVersionOfCfg = SETTINGFILE_VERSION_4;
                    }
                }
            }
           
            // The Ver6 account check has the same authentication and ReadWrite gate as the recipe
            // check, but reads BExEvent. One qualifying account sets both targets to 6.
            for (int j = 0; j < settingData.SystemSettingData.AccountData.AccountDetailDataArray.Length; j++)
            {
                if (settingData.SystemSettingData.AccountData.AccountDetailDataArray[j] != null)
                {
                    bool bVer6System_AcountExEvent = Ver6System_AcountExEvent(j);
                    if (bVer6System_AcountExEvent == true)
                    {
                        cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_6;
                        cSystemSettingVersionOfCfg = SETTINGFILE_VERSION_6;
                    }
                }
            }
            
            // The event-output-timing mode flag in the operation mode settings also forces version
            // 6 on both targets.
            bool bVer6System_ExEventMode = Ver6System_ExEventMode();
            if (bVer6System_ExEventMode == true)
            {
                cSystemSettingVersionOfDlp = SETTINGFILE_VERSION_6;
                cSystemSettingVersionOfCfg = SETTINGFILE_VERSION_6;
            }
            
            // The loop bound comes from the parameter's array length, while the body reads the
            // field. Both refer to the same object, assigned just above.
            for (int i = 0; i < _settingData.LoggingSettingDataArray.Length; ++i)
            {
                // Null logging slots are skipped entirely, so their DLP and CFG versions stay 0.
                if (settingData.LoggingSettingDataArray[i] != null)
                {
                    bool bVer2Logging_SaveFileNameAddDate = Ver2Logging_SaveFileNameAddDate(i);
                    bool bVer2Logging_SaveFileNameAddTime = Ver2Logging_SaveFileNameAddTime(i);
                    bool bVer2Logging_SaveFileNameDetail = Ver2Logging_SaveFileNameDetail(i);
                    bool bVer2Logging_FileChangeTiming_CondtionAndData = Ver2Logging_FileChangeTiming_CondtionAndData(i);

                    // Any of the four Ver2 logging features sets both targets for this slot to 2.
                    // Because this is the first write for the slot, later blocks can only
                    // overwrite it with higher values.
                    if (bVer2Logging_SaveFileNameAddDate
                        || bVer2Logging_SaveFileNameAddTime
                        || bVer2Logging_SaveFileNameDetail
                        || bVer2Logging_FileChangeTiming_CondtionAndData)
                    {
                        cLoggingSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_2;
                        cLoggingSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_2;
                    }

                    // Ver3.3変更箇所：変更仕様書⑩4.1.1.2 ロギング設定画面
                    bool Ver3Logging_MailContentTypeDetail = this.Ver3Logging_MailContentTypeDetail(i);
                    bool bVer3Logging_GeneralSamplingTypeTimeInterval = this.Ver3Logging_GeneralSamplingTypeTimeInterval(i);
                    bool bVer3Logging_TriggerConditionUseTimeInterval = this.Ver3Logging_TriggerConditionUseTimeInterval(i);
                    bool bVer3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition = this.Ver3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition(i);
                    bool bVer3Logging_IsComplexFileChangeTimingCondition = this.Ver3Logging_IsComplexFileChangeTimingCondition(i);
                    // Ver3 logging features that matter to both targets: detailed mail content,
                    // Interval sampling, Interval trigger conditions, or an Interval or complex
                    // file change condition.
                    if (Ver3Logging_MailContentTypeDetail == true || bVer3Logging_GeneralSamplingTypeTimeInterval == true || bVer3Logging_TriggerConditionUseTimeInterval == true
                        || bVer3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition == true || bVer3Logging_IsComplexFileChangeTimingCondition == true)
                    {
                        cLoggingSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_3;
                        // Ver3.4.3変更箇所：Ver3.3既存問題修正。Ver2.0作＆Ver3.2保存のファイルをVer3.3で開いて、CFGを作成した場合に、
                        //                   Ver3.1以前のバージョンのDLPがエラー検出してしまう問題の修正のため、再度ユーザ情報チェックを行う
                        cLoggingSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_3;
                    }

                    // 以下はDLP専用
                    bool bVer3DLPLogging_TriggerCondition = Ver3DLPLogging_LabelRelation(i);
                    bool bVer3DLPLogging_BeforeTriggerLineNumOver32767 = this.Ver3DLPLogging_BeforeTriggerLineNumOver32767(i);
                    bool bVer3DLPLogging_AfterTriggerLineNumOver32767 = this.Ver3DLPLogging_AfterTriggerLineNumOver32767(i);
                    bool bVer3DLPLogging_DataLoggingNameUseExpandChar = this.Ver3DLPLogging_DataLoggingNameUseExpandChar(i);
                    bool bVer3DLPLogging_DataNameUseExpandChar = this.Ver3DLPLogging_DataNameUseExpandChar(i);
                    bool bVer3DLPLogging_OutputTypeBitOnTextUseExpandChar = this.Ver3DLPLogging_OutputTypeBitOnTextUseExpandChar(i);
                    bool bVer3DLPLogging_OutputTypeBitOffTextUseExpandChar = this.Ver3DLPLogging_OutputTypeBitOffTextUseExpandChar(i);
                    bool bVer3DLPLogging_CsvOutputTextTriggerRiseUpUseExpandChar = this.Ver3DLPLogging_CsvOutputTextTriggerRiseUpUseExpandChar(i);
                    bool bVer3DLPLogging_CsvOutputTextTriggerFallDownUseExpandChar = this.Ver3DLPLogging_CsvOutputTextTriggerFallDownUseExpandChar(i);
                    bool bVer3DLPLogging_ConditionNumOver8_GeneralSamp = this.Ver3DLPLogging_ConditionNumOver8_GeneralSamp(i);
                    bool bVer3DLPLogging_ConditionNumOver4_HighSpeedSamp = this.Ver3DLPLogging_ConditionNumOver4_HighSpeedSamp(i);
                    bool bVer3DLPLogging_VerFDevicePointsCountOver = this.Ver3DLPLogging_VerFDevicePointsCountOver(i);
                    // DLP-only Ver3 checks for this logging slot: label relations, before- or
                    // after-trigger line counts above 32767, extended characters in any of the
                    // listed texts, too many conditions for the sampling mode, or a read-point
                    // total above SVF_LIMIT_READ_REQUEST. Only the DLP byte is raised.
                    if (bVer3DLPLogging_TriggerCondition == true || bVer3DLPLogging_BeforeTriggerLineNumOver32767 == true || bVer3DLPLogging_AfterTriggerLineNumOver32767 == true || bVer3DLPLogging_DataLoggingNameUseExpandChar == true
                        || bVer3DLPLogging_DataNameUseExpandChar == true || bVer3DLPLogging_OutputTypeBitOnTextUseExpandChar == true || bVer3DLPLogging_OutputTypeBitOffTextUseExpandChar == true || bVer3DLPLogging_CsvOutputTextTriggerRiseUpUseExpandChar == true
                        || bVer3DLPLogging_CsvOutputTextTriggerFallDownUseExpandChar == true || bVer3DLPLogging_ConditionNumOver8_GeneralSamp == true || bVer3DLPLogging_ConditionNumOver4_HighSpeedSamp == true
                        || bVer3DLPLogging_VerFDevicePointsCountOver == true)
                    {
                        cLoggingSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_3;
                    }

                    // Ver4.0の場合の判定
                    // Ver4.0変更箇所：変更仕様書⑩①保存ファイル変更タイミングの設定の有無』にチェック追加
                    bool isVer4Logging_SaveFileChangeType = Ver4Logging_SaveFileChangeType(i);
                    // Ver4.0変更箇所：変更仕様書①ロギングファイル変更行数』にチェック追加
                    bool isVer4Logging_SaveFileChangeLine = Ver4Logging_SaveFileChangeLine(i);
                    // Ver4.0変更箇所：変更仕様書''ファイルフォルダ日付-日付①設定誘導にチェック追加
                    bool isVer4Logging_SaveFileDateType = Ver4Logging_SaveFileDateType(i);
                    // Ver4 logging checks: a file-change option count other than one, more than
                    // 65535 lines per file, or a Condition date type. Any match sets both targets
                    // to 4.
                    if (isVer4Logging_SaveFileChangeType == true || isVer4Logging_SaveFileChangeLine == true || isVer4Logging_SaveFileDateType == true)
                    {
                        cLoggingSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_4;
                        cLoggingSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_4;
                    }

                    // Ver5.0の場合の判定
                    // Ver5.0変更箇所：CSVヘッダ情報のチェック追加
                    bool isVer5Logging_CsvHeaderEnabled = Ver5Logging_CsvHeaderEnabled(i);
                    // CSV header output needs version 5. It is only reported when the
                    // application-wide switch is on, see Ver5Logging_CsvHeaderEnabled.
                    if (isVer5Logging_CsvHeaderEnabled == true)
                    {
                        cLoggingSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_5;
                        cLoggingSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_5;
                    }
                    // Ver5.0変更箇所：データ記録点数増加にチェック追加
                    bool isVer5Logging_DataEnabled = Ver5Logging_DataEnabled(i);
                    // If any device of this logging entry ends in the range that IsDeviceEndVer5
                    // accepts, both targets move to 5. This is the last write for the slot.
                    if (isVer5Logging_DataEnabled == true)
                    {
                        cLoggingSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_5;
                        cLoggingSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_5;
                    }
                }
            }

            // Event slots follow the same ascending order as logging: Ver2, Ver3 for both targets,
            // Ver3 DLP-only, Ver4, then Ver5.
            for (int i = 0; i < _settingData.EventSettingDataArray.Length; ++i)
            {
                if (settingData.EventSettingDataArray[i] != null)
                {
                    bool bVer2Event_SaveFileNameAddDate = Ver2Event_SaveFileNameAddDate(i);
                    bool bVer2Event_SaveFileNameAddTime = Ver2Event_SaveFileNameAddTime(i);
                    bool bVer2Event_SaveFileNameDetail = Ver2Event_SaveFileNameDetail(i);
                    bool bVer2Event_FileChangeTiming_CondtionAndData = Ver2Event_FileChangeTiming_CondtionAndData(i);

                    // Same four Ver2 features as for logging, read from EventSaveData.
                    if (bVer2Event_SaveFileNameAddDate
                        || bVer2Event_SaveFileNameAddTime
                        || bVer2Event_SaveFileNameDetail
                        || bVer2Event_FileChangeTiming_CondtionAndData)
                    {
                        cEventSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_2;
                        cEventSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_2;
                    }
                    
                    // Ver3.3変更箇所：変更仕様書⑩4.1.1.3 イベント設定画面
                    bool bVer3Event_MailContentTypeDetail = Ver3Event_MailContentTypeDetail(i);
                    bool bVer3Event_EmailNoticeUseTag = Ver3Event_EmailNoticeUseTag(i);
                    bool bVer3Event_GeneralSamplingTypeTimeInterval = Ver3Event_GeneralSamplingTypeTimeInterval(i);
                    bool bVer3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition = Ver3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition(i);
                    bool bVer3Event_IsComplexFileChangeTimingCondition = Ver3Event_IsComplexFileChangeTimingCondition(i);
                    // The event Ver3 set adds mail-notice tag use to the logging list, and has no
                    // trigger-condition check.
                    if (bVer3Event_MailContentTypeDetail == true || bVer3Event_EmailNoticeUseTag == true || bVer3Event_GeneralSamplingTypeTimeInterval == true
                        || bVer3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition == true || bVer3Event_IsComplexFileChangeTimingCondition == true)
                    {
                        cEventSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_3;
                        //Ver3.4.2変更箇所：パラメータ設定内容の見直しで変更になった項目
                        cEventSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_3;
                    }
                    // 以下はDLP専用
                    bool bVer3DLPEvent_EventCondition = Ver3DLPEvent_LabelRelation(i);
                    bool bVer3DLPEvent_EventLoggingNameUseExpandChar = Ver3DLPEvent_EventLoggingNameUseExpandChar(i);
                    bool bVer3DLPEvent_DataNameUseExpandChar = Ver3DLPEvent_DataNameUseExpandChar(i);
                    bool bVer3DLPEvent_OutputTypeBitOnTextUseExpandChar = Ver3DLPEvent_OutputTypeBitOnTextUseExpandChar(i);
                    bool bVer3DLPEvent_OutputTypeBitOffTextUseExpandChar = Ver3DLPEvent_OutputTypeBitOffTextUseExpandChar(i);
                    bool bVer3DLPEvent_EventNameUseExpandChar = Ver3DLPEvent_EventNameUseExpandChar(i);
                    bool bVer3DLPEvent_EventOccurNameUseExpandChar = Ver3DLPEvent_EventOccurNameUseExpandChar(i);
                    bool bVer3DLPEvent_EventRestorNameUseExpandChar = Ver3DLPEvent_EventRestorNameUseExpandChar(i);
                    bool bVer3DLPEvent_EventMailNoticeTitleUseExpandChar = Ver3DLPEvent_EventMailNoticeTitleUseExpandChar(i);
                    bool bVer3DLPEvent_EventMailNoticeHeaderUseExpandChar = Ver3DLPEvent_EventMailNoticeHeaderUseExpandChar(i);
                    bool bVer3DLPEvent_EventMailNoticeFooterUseExpandChar = Ver3DLPEvent_EventMailNoticeFooterUseExpandChar(i);
                    bool bVer3DLPEvent_ConditionNumOver4_HighSpeedSamp = Ver3DLPEvent_ConditionNumOver4_HighSpeedSamp(i);
                    bool bVer3DLPEvent_VerFDevicePointsCountOver = Ver3DLPEvent_VerFDevicePointsCountOver(i);
                    // DLP-only event checks. Besides the logging-style checks they cover event
                    // names, occurrence and restoration comments, and mail title, header and
                    // footer text. The event set has no general-mode condition-count check.
                    if (bVer3DLPEvent_EventCondition == true || bVer3DLPEvent_EventLoggingNameUseExpandChar == true || bVer3DLPEvent_DataNameUseExpandChar == true || bVer3DLPEvent_OutputTypeBitOnTextUseExpandChar == true || bVer3DLPEvent_OutputTypeBitOffTextUseExpandChar == true
                        || bVer3DLPEvent_EventNameUseExpandChar == true || bVer3DLPEvent_EventOccurNameUseExpandChar == true || bVer3DLPEvent_EventRestorNameUseExpandChar == true || bVer3DLPEvent_EventMailNoticeTitleUseExpandChar == true || bVer3DLPEvent_EventMailNoticeHeaderUseExpandChar == true
                        || bVer3DLPEvent_EventMailNoticeFooterUseExpandChar == true || bVer3DLPEvent_ConditionNumOver4_HighSpeedSamp == true || bVer3DLPEvent_VerFDevicePointsCountOver == true)
                    {
                        cEventSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_3;
                    }

                    // Ver4.0の場合の判定
                    // Ver4.0変更箇所：変更仕様書⑩②保存ファイル変更タイミングの設定の有無』にチェック追加
                    bool isVer4Event_SaveFileChangeType = Ver4Event_SaveFileChangeType(i);
                    // Ver4.0変更箇所：変更仕様書②イベント出力ファイル変更行数』にチェック追加
                    bool isVer4Event_SaveFileChangeLine = Ver4Event_SaveFileChangeLine(i);
                    // Ver4.0変更箇所：変更仕様書''ファイルフォルダ日付-日付①設定誘導にチェック追加
                    bool isVer4Event_SaveFileDateType = Ver4Event_SaveFileDateType(i);
                    // Ver4 event checks mirror the logging ones, minus the trigger-logging option.
                    if (isVer4Event_SaveFileChangeType == true || isVer4Event_SaveFileChangeLine == true || isVer4Event_SaveFileDateType == true)
                    {
                        cEventSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_4;
                        cEventSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_4;
                    }


                    // Ver5.0の場合の判定
                    // Ver5.0変更箇所：CSVヘッダ情報のチェック追加
                    bool isVer5Event_CsvHeaderEnabled = Ver5Event_CsvHeaderEnabled(i);
                    // CSV header for events, subject to the same application-wide switch.
                    if (isVer5Event_CsvHeaderEnabled == true)
                    {
                        cEventSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_5;
                        cEventSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_5;
                    }
                    // Ver5.0変更箇所：データ記録点数増加にチェック追加
                    bool isVer5Event_DataEnabled = Ver5Event_DataEnabled(i);
                    // Device range check for event devices, using a device count of 1.
                    if (isVer5Event_DataEnabled == true)
                    {
                        cEventSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_5;
                        cEventSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_5;
                    }
                }
            }

            // Report slots go through Ver2, Ver3 for both targets, Ver3 DLP-only, then Ver5. There
            // is no Ver4 report check.
            for (int i = 0; i < _settingData.ReportSettingDataArray.Length; ++i)
            {
                if (settingData.ReportSettingDataArray[i] != null)
                {
                    // Ver2.0-START-
                    bool bVer2Report_SaveFileNameAddDate = Ver2Report_SaveFileNameAddDate(i);
                    bool bVer2Report_SaveFileNameAddTime = Ver2Report_SaveFileNameAddTime(i);
                    bool bVer2Report_SaveFileNameDetail = Ver2Report_SaveFileNameDetail(i);
                    bool bVer2Report_CreateTriggerChangindLoggingFile = Ver2Report_CreateTriggerChangindLoggingFile(i);

                    // Save-file-name features and a Trigger-type report trigger each require
                    // version 2.
                    if (bVer2Report_SaveFileNameAddDate
                        || bVer2Report_SaveFileNameAddTime
                        || bVer2Report_SaveFileNameDetail
                        || bVer2Report_CreateTriggerChangindLoggingFile)
                    {
                        cReportSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_2;
                        cReportSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_2;
                    }

                    // Every non-null layout of the report is checked. A Logging-type layout whose
                    // output source is Saved or Accumulating raises the owning report to 2.
                    for (int j = 0; j < _settingData.ReportSettingDataArray[i].ReportLayoutDataArray.Length; ++j)
                    {
                        if (_settingData.ReportSettingDataArray[i].ReportLayoutDataArray[j] != null)
                        {
                            bool bVer2Report_OutputSourceFileSaved = Ver2Report_OutputSourceFileSaved(i, j);
                            bool bVer2Report_OutputSourceFileAccumulating = Ver2Report_OutputSourceFileAccumulating(i, j);

                            if (bVer2Report_OutputSourceFileSaved
                                || bVer2Report_OutputSourceFileAccumulating)
                            {
                                cReportSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_2;
                                cReportSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_2;
                            }
                        }
                    }
                    // Ver2.0-E-N-D-

                    // Ver3.3変更箇所：変更仕様書⑩4.1.1.4 レポート設定画面
                    bool bVer3Report_MailContentTypeDetail = Ver3Report_MailContentTypeDetail(i);
                    bool bVer3Report_GeneralSamplingTypeTimeInterval = Ver3Report_GeneralSamplingTypeTimeInterval(i);
                    bool bVer3Report_TriggerConditionUseTimeInterval = Ver3Report_TriggerConditionUseTimeInterval(i);
                    // Ver3 report features for both targets: detailed mail content, Interval
                    // collection unit, or an Interval trigger condition.
                    if (bVer3Report_MailContentTypeDetail == true || bVer3Report_GeneralSamplingTypeTimeInterval == true || bVer3Report_TriggerConditionUseTimeInterval == true)
                    {
                        cReportSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_3;
                        cReportSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_3;
                    }

                    bool bVer3DLPReport_TriggerCondition = Ver3DLPReport_LabelRelation(i);
                    bool bVer3DLPReport_ReportNameUseExpandChar = Ver3DLPReport_ReportNameUseExpandChar(i);
                    bool bVer3DLPReport_DataNameUseExpandChar = Ver3DLPReport_DataNameUseExpandChar(i);
                    bool bVer3DLPReport_LayoutNameUseExpandChar = Ver3DLPReport_LayoutNameUseExpandChar(i);
                    bool bVer3DLPReport_CellrangeUseExpandChar = Ver3DLPReport_CellrangeUseExpandChar(i);
                    bool bVer3DLPReport_SheetNameUseExpandChar = Ver3DLPReport_SheetNameUseExpandChar(i);
                    bool bVer3DLPReport_ConditionNumOver8_GeneralSamp = Ver3DLPReport_ConditionNumOver8_GeneralSamp(i);
                    bool bVer3DLPReport_ConditionNumOver4_HighSpeedSamp = Ver3DLPReport_ConditionNumOver4_HighSpeedSamp(i);
                    bool bVer3DLPReport_VerFDevicePointsCountOver = Ver3DLPReport_VerFDevicePointsCountOver(i);
                    // DLP-only report checks: label relations, extended characters in report,
                    // data, layout, cell-range or sheet names, condition counts over the mode
                    // limit, or a read-point total beyond the limits in
                    // Ver3DLPReport_VerFDevicePointsCountOver.
                    if (bVer3DLPReport_TriggerCondition == true || bVer3DLPReport_ReportNameUseExpandChar == true || bVer3DLPReport_DataNameUseExpandChar == true || bVer3DLPReport_LayoutNameUseExpandChar == true
                        || bVer3DLPReport_CellrangeUseExpandChar == true || bVer3DLPReport_SheetNameUseExpandChar == true || bVer3DLPReport_ConditionNumOver8_GeneralSamp == true || bVer3DLPReport_ConditionNumOver4_HighSpeedSamp == true
                        || bVer3DLPReport_VerFDevicePointsCountOver == true)
                    {
                        cReportSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_3;
                    }

                    // The report device range check passes each device's output count, so a device
                    // that stays inside the range with one output can still move the report to
                    // version 5.
                    bool isVer5Report_DataEnabled = Ver5Report_DataEnabled(i);
                    if (isVer5Report_DataEnabled == true)
                    {
                        cReportSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_5;
                        cReportSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_5;
                    }
                }
            }

            // Every non-null event-output-timing entry gets version 6 on both targets, because
            // Ver6ExEvent_ExEvent always returns true.
            for (int i = 0; i < _settingData.ExEventSettingDataArray.Length; i++)
            {
                if (settingData.ExEventSettingDataArray[i] != null)
                {
                    bool bVer6ExEvent_ExEvent = Ver6ExEvent_ExEvent();
                    if (bVer6ExEvent_ExEvent == true)
                    {
                        cExEventSettingDataVersionsOfDlp[i] = SETTINGFILE_VERSION_6;
                        cExEventSettingDataVersionsOfCfg[i] = SETTINGFILE_VERSION_6;
                    }
                }
            }

            // Ver2.0-START-
            // Ver2.0がチェックしたい状態のリストの取得
            listLoggingAddDate = GetIndexListOfVer2AddDateForLogging();
            // The index lists are built after the version pass and call the same predicates. Each
            // builder loops to its MAX constant, skips null entries, and adds indexes in ascending
            // order.
            listLoggingAddTime = GetIndexListOfVer2AddTimeForLogging();
            // Detail-type file names for logging entries.
            listLoggingAddDetail = GetIndexListOfVer2DetailedForLogging();
            // Event add-date list.
            listEventAddDate = GetIndexListOfVer2AddDateForEvent();
            // Event add-time list.
            listEventAddTime = GetIndexListOfVer2AddTimeForEvent();
            // Event Detail-type file names.
            listEventAddDetail = GetIndexListOfVer2DetailedForEvent();
            // Report add-date list.
            listReportAddDate = GetIndexListOfVer2AddDateForReport();
            // Report add-time list.
            listReportAddTime = GetIndexListOfVer2AddTimeForReport();
            // Report Detail-type file names.
            listReportAddDetail = GetIndexListOfVer2DetailedForReport();
            // Logging entries whose file change uses a simple Device condition.
            listLoggingDataCondition = GetIndexListOfVer2DataConditionsForLogging();
            // Event entries whose file change uses a simple Device condition.
            listEventDataCondition = GetIndexListOfVer2DataConditionsForEvent();
            // Pairs are built per report and then per layout, so all layouts of report 0 come
            // before those of report 1.
            listReportSavedFile = GetIndexListOfVer2SavedForReport();
            // Accumulating-source layouts as (report, layout) pairs.
            listReportStoredFile = GetIndexListOfVer2StoredForReport();
            // Reports whose trigger includes a Trigger-type condition.
            listReportDataloggingChanging = GetIndexListOfVer2DatalogginFileChangingForReport();
            // Ver2.0-E-N-D-

            // Ver3.3変更箇所：変更仕様書⑩4.1.1.1 システム設定画面
            listVer3System_AcountRecipe = this.GetIndexListOfVer3_System_AcountRecipe();
            // Ver3.3変更箇所：変更仕様書⑩4.1.1.2 ロギング設定画面
            listVer3Logging_MailContentTypeDetail = this.GetIndexListOfVer3_Logging_MailContentTypeDetail();
            // Logging lists for the Ver3 checks that apply to both targets; the DLP-only checks
            // have no list.
            listVer3Logging_GeneralSamplingTypeTimeInterval = this.GetIndexListOfVer3_Logging_GeneralSamplingTypeTimeInterval();
            // Trigger-type logging entries with an Interval condition.
            listVer3Logging_TriggerConditionUseTimeInterval = this.GetIndexListOfVer3_Logging_TriggerConditionUseTimeInterval();
            // Simple Interval file change condition.
            listVer3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition = this.GetIndexListOfVer3_Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition();
            // Complex file change condition.
            listVer3Logging_IsComplexFileChangeTimingCondition = this.GetIndexListOfVer3_Logging_IsComplexFileChangeTimingCondition();
            // Ver3.3変更箇所：変更仕様書⑩4.1.1.3 イベント設定画面
            listVer3Event_MailContentTypeDetail = this.GetIndexListOfVer3_Event_MailContentTypeDetail();
            // Event lists for the Ver3 checks shared by both targets.
            listVer3Event_EmailNoticeUseTag = this.GetIndexListOfVer3_Event_EmailNoticeUseTag();
            // Event entries in Normal mode with an Interval unit.
            listVer3Event_GeneralSamplingTypeTimeInterval = this.GetIndexListOfVer3_Event_GeneralSamplingTypeTimeInterval();
            // Event simple Interval file change condition.
            listVer3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition = this.GetIndexListOfVer3_Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition();
            // Event complex file change condition.
            listVer3Event_IsComplexFileChangeTimingCondition = this.GetIndexListOfVer3_Event_IsComplexFileChangeTimingCondition();
            // Ver3.3変更箇所：変更仕様書⑩4.1.1.4 レポート設定画面
            listVer3Report_MailContentTypeDetail = this.GetIndexListOfVer3_Report_MailContentTypeDetail();
            // Report lists for the shared Ver3 checks.
            listVer3Report_GeneralSamplingTypeTimeInterval = this.GetIndexListOfVer3_Report_GeneralSamplingTypeTimeInterval();
            // Report entries with an Interval trigger condition.
            listVer3Report_TriggerConditionUseTimeInterval = this.GetIndexListOfVer3_Report_TriggerConditionUseTimeInterval();

            // Ver4.0変更箇所：保存ファイル変更タイミング、変更行数、ファイルフォルダ日付
            listVer4Logging_SaveFileChangeType = this.GetIndexListOfVer4_Logging_SaveFileChangeType();
            // Ver4 logging lists, one per predicate used in the version pass.
            listVer4Logging_SaveFileChangeLine = this.GetIndexListOfVer4_Logging_SaveFileChangeLine();
            // Logging date-type list.
            listVer4Logging_SaveFileDateType = this.GetIndexListOfVer4_Logging_SaveFileDateType();
            // Event file-change option count list.
            listVer4Event_SaveFileChangeType = this.GetIndexListOfVer4_Event_SaveFileChangeType();
            // Event line limit list.
            listVer4Event_SaveFileChangeLine = this.GetIndexListOfVer4_Event_SaveFileChangeLine();
            // Event date-type list.
            listVer4Event_SaveFileDateType = this.GetIndexListOfVer4_Event_SaveFileDateType();
            // Ver4.0変更箇所：アクセス先CPUの接続設定
            listVer4System_AccessCpuNetworkModuleType = GetIndexListVer4System_AccessCpuNetworkModuleType();
            // Each access CPU list reuses the predicate that takes the AccessCpuData object
            // directly.
            listVer4System_AccessCpuNetworkTargetStationNo = GetIndexListVer4System_AccessCpuNetworkTargetStationNo();
            // Relay access through a unit of type Other.
            listVer4System_AccessCpuCoExNetworkModuleType = GetIndexListVer4System_AccessCpuCoExNetworkModuleType();
            // Relay access through a listed unit type at station 0.
            listVer4System_AccessCpuCoExNetworkTargetStationNo = GetIndexListVer4System_AccessCpuCoExNetworkTargetStationNo();
            
            // Ver5.0変更箇所：CSVヘッダ情報
            listVer5Logging_CsvHeaderEnabled = GetIndexListVer5Logging_CsvHeaderEnabled();
            // Event CSV header list; it is empty while the application-wide switch is off.
            listVer5Event_CsvHeaderEnabled = GetIndexListVer5Event_CsvHeaderEnabled();
            // Ver5.0変更箇所：データ記録点数増加
            listVer5Logging_DataEnabled = GetIndexListVer5Logging_DataEnabled();
            // Device-level points for events.
            listVer5Event_DataEnabled = GetIndexListVer5Event_DataEnabled();
            // Device-level points for reports, checked with output counts.
            listVer5Report_DataEnabled = GetIndexListVer5Report_DataEnabled();
            // Ver6.0変更箇所：イベント出力タイミング
            listVer6System_AcountExEvent = GetIndexListVer6System_AcountExEvent();
            // Event-output-timing list: every non-null slot.
            listVer6Event_ExEventMode = GetIndexListVer6Event_ExEventModeEnabled();

            // 名称一覧の取得
            strLoggingSettingNames = GetLoggingSettingNames();
            // Name arrays are read last. They do not depend on the checks and are kept only for
            // display next to the index lists.
            strEventSettingNames = GetEventSettingNames();
            // Report names come back as value-type pairs holding layout names.
            strReportSettingNames = GetReportSettingNames();
            // Event-output-timing names, read through the nested event setting.
            strExEventSettingNames = GetExEventSettingNames();
            // Account names, all null when authentication is off.
            strAccountNames = GetAccountNames();
            // Access CPU names.
            strAccessCpuNames = GetAccessCpuNames();
        }

        #endregion

        #region パブリックメソッド
        /// <summary>
        /// システム設定に対する設定ファイルバージョン番号(DLP用)の取得
        /// </summary>
        /// <returns>指定されたシステム設定に対する設定ファイルバージョン番号</returns>
        public byte GetSettingVersionOfSystemOfDlp()
        {
            // Returns the stored system DLP byte as computed in the constructor; 0 means no system
            // feature required a version.
            byte cSettingVersion = cSystemSettingVersionOfDlp;

            return cSettingVersion;
        }

        /// <summary>
        /// システム設定に対する設定ファイルバージョン番号(設定ファイル用)の取得
        /// </summary>
        /// <returns>指定されたシステム設定に対する設定ファイルバージョン番号(設定ファイル用)</returns>
        public byte GetSettingVersionOfSystemOfCfg()
        {
            // Returns the stored system CFG byte, which never exceeds the DLP byte.
            byte cSettingVersion = cSystemSettingVersionOfCfg;

            return cSettingVersion;
        }

        /// <summary>
        /// ロギング設定に対する設定ファイルバージョン番号(DLP用)の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>指定されたロギング設定に対する設定ファイルバージョン番号(DLP用)</returns>
        public byte GetSettingVersionOfLoggingOfDlp(int index)
        {
            // index must lie in 0 to MAXLOGGINGSETTINGNUM-1; any other value throws
            // IndexOutOfRangeException from the array access. A null logging entry reads as 0.
            byte cSettingVersion = cLoggingSettingDataVersionsOfDlp[index];

            return cSettingVersion;
        }

        /// <summary>
        /// ロギング設定に対する設定ファイルバージョン番号(設定ファイル用)の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>指定されたロギング設定に対する設定ファイルバージョン番号(設定ファイル用)</returns>
        public byte GetSettingVersionOfLoggingOfCfg(int index)
        {
            // Same range rule as the DLP getter. The result can be lower than the DLP value when
            // only DLP-only checks matched.
            byte cSettingVersion = cLoggingSettingDataVersionsOfCfg[index];

            return cSettingVersion;
        }

        /// <summary>
        /// イベント設定に対する設定ファイルバージョン番号(DLP用)の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>指定されたイベント設定に対する設定ファイルバージョン番号(DLP用)</returns>
        public byte GetSettingVersionOfEventOfDlp(int index)
        {
            // Event DLP version for one slot, valid for indexes 0 to MAXEVENTSETTINGNUM-1.
            byte cSettingVersion = cEventSettingDataVersionsOfDlp[index];

            return cSettingVersion;
        }

        /// <summary>
        /// イベント設定に対する設定ファイルバージョン番号(設定ファイル用)の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>指定されたイベント設定に対する設定ファイルバージョン番号(設定ファイル用)</returns>
        public byte GetSettingVersionOfEventOfCfg(int index)
        {
            // Event CFG version for one slot.
            byte cSettingVersion = cEventSettingDataVersionsOfCfg[index];

            return cSettingVersion;
        }

        /// <summary>
        /// レポート設定に対する設定ファイルバージョン番号(DLP用)の取得
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>指定されたレポート設定に対する設定ファイルバージョン番号(DLP用)</returns>
        public byte GetSettingVersionOfReportOfDlp(int index)
        {
            // Report DLP version for one slot, including raises from its layouts.
            byte cSettingVersion = cReportSettingDataVersionsOfDlp[index];

            return cSettingVersion;
        }

        /// <summary>
        /// レポート設定に対する設定ファイルバージョン番号(設定ファイル用)の取得
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>指定されたレポート設定に対する設定ファイルバージョン番号(設定ファイル用)</returns>
        public byte GetSettingVersionOfReportOfCfg(int index)
        {
            // Report CFG version for one slot.
            byte cSettingVersion = cReportSettingDataVersionsOfCfg[index];

            return cSettingVersion;
        }

        /// <summary>
        /// イベント出力タイミング設定に対する設定ファイルバージョン番号(DLP用)の取得
        /// </summary>
        /// <param name="index">イベント出力タイミング設定番号</param>
        /// <returns>指定されたイベント出力タイミング設定に対する設定ファイルバージョン番号(DLP用)</returns>
        public byte GetSettingVersionOfExEventOfDlp(int index)
        {
            // Only index 0 is valid, because the array has MAXEXEVENTSETTINGNUM (one) entries.
            byte cSettingVersion = cExEventSettingDataVersionsOfDlp[index];

            return cSettingVersion;
        }

        /// <summary>
        /// イベント出力タイミング設定に対する設定ファイルバージョン番号(設定ファイル用)の取得
        /// </summary>
        /// <param name="index">イベント出力タイミング設定番号</param>
        /// <returns>指定されたイベント出力タイミング設定に対する設定ファイルバージョン番号(設定ファイル用)</returns>
        public byte GetSettingVersionOfExEventOfCfg(int index)
        {
            // CFG version of the single event-output-timing slot.
            byte cSettingVersion = cExEventSettingDataVersionsOfCfg[index];

            return cSettingVersion;
        }

        /// <summary>
        /// 全体の必要な設定ファイルバージョン番号(DLP用)の取得
        /// </summary>
        /// <returns>設定ファイルバージョン番号</returns>
        public ushort GetSettingVersionOfAllOfDlp()
        {
            // Starts at version 1 so that an all-zero configuration still reports 1. Each later
            // value replaces the running result when it is greater than or equal to it, which
            // amounts to taking the maximum. For example, system 3 with one logging slot at 5 and
            // all others 0 gives 5.
            ushort cSettingVersion = SETTINGFILE_VERSION_1;

            byte cSettingVersionOfSystem = this.GetSettingVersionOfSystemOfDlp();
            if (cSettingVersion <= cSettingVersionOfSystem)
            {
                cSettingVersion = cSettingVersionOfSystem;
            }
            // Scans every slot of each array, including slots whose setting is null; those hold 0
            // and never change the result.
            for (int i = 0; i < cLoggingSettingDataVersionsOfDlp.Length; ++i)
            {
                byte cSettingVersionOfLogging = this.GetSettingVersionOfLoggingOfDlp(i);
                if (cSettingVersion <= cSettingVersionOfLogging)
                {
                    cSettingVersion = cSettingVersionOfLogging;
                }
            }
            for (int i = 0; i < cEventSettingDataVersionsOfDlp.Length; ++i)
            {
                byte cSettingVersionOfEvent = this.GetSettingVersionOfEventOfDlp(i);
                if (cSettingVersion <= cSettingVersionOfEvent)
                {
                    cSettingVersion = cSettingVersionOfEvent;
                }
            }
            for (int i = 0; i < cReportSettingDataVersionsOfDlp.Length; ++i)
            {
                byte cSettingVersionOfReport = this.GetSettingVersionOfReportOfDlp(i);
                if (cSettingVersion <= cSettingVersionOfReport)
                {
                    cSettingVersion = cSettingVersionOfReport;
                }
            }
            // The event-output-timing slot is included last. Its 6 wins over any lower value.
            for (int i = 0; i < cExEventSettingDataVersionsOfDlp.Length; ++i)
            {
                byte cSettingVersionOfExEvent = this.GetSettingVersionOfExEventOfDlp(i);
                if (cSettingVersion <= cSettingVersionOfExEvent)
                {
                    cSettingVersion = cSettingVersionOfExEvent;
                }
            }

            // Returned as ushort although every input is a byte; the value is at most 6 with the
            // current checks.
            return cSettingVersion;
        }

        /// <summary>
        /// 全体の必要な設定ファイルバージョン番号(設定ファイル用)の取得
        /// </summary>
        /// <returns>設定ファイルバージョン番号</returns>
        public ushort GetSettingVersionOfAllOfCfg()
        {
            // Same fold as the DLP version but over the CFG bytes. Because DLP-only checks never
            // raise CFG bytes, this result is never greater than GetSettingVersionOfAllOfDlp.
            ushort cSettingVersion = SETTINGFILE_VERSION_1;

            byte cSettingVersionOfSystem = this.GetSettingVersionOfSystemOfCfg();
            if (cSettingVersion <= cSettingVersionOfSystem)
            {
                cSettingVersion = cSettingVersionOfSystem;
            }
            // Logging CFG bytes.
            for (int i = 0; i < cLoggingSettingDataVersionsOfCfg.Length; ++i)
            {
                byte cSettingVersionOfLogging = this.GetSettingVersionOfLoggingOfCfg(i);
                if (cSettingVersion <= cSettingVersionOfLogging)
                {
                    cSettingVersion = cSettingVersionOfLogging;
                }
            }
            // Event CFG bytes.
            for (int i = 0; i < cEventSettingDataVersionsOfCfg.Length; ++i)
            {
                byte cSettingVersionOfEvent = this.GetSettingVersionOfEventOfCfg(i);
                if (cSettingVersion <= cSettingVersionOfEvent)
                {
                    cSettingVersion = cSettingVersionOfEvent;
                }
            }
            // Report CFG bytes.
            for (int i = 0; i < cReportSettingDataVersionsOfCfg.Length; ++i)
            {
                byte cSettingVersionOfReport = this.GetSettingVersionOfReportOfCfg(i);
                if (cSettingVersion <= cSettingVersionOfReport)
                {
                    cSettingVersion = cSettingVersionOfReport;
                }
            }
            // Event-output-timing CFG byte.
            for (int i = 0; i < cExEventSettingDataVersionsOfCfg.Length; ++i)
            {
                byte cSettingVersionOfExEvent = this.GetSettingVersionOfExEventOfCfg(i);
                if (cSettingVersion <= cSettingVersionOfExEvent)
                {
                    cSettingVersion = cSettingVersionOfExEvent;
                }
            }
            return cSettingVersion;
        }


        #endregion

        #region パブリックスタティックメソッド
        #endregion

        #region プライベートメソッド

        #region Ver2.0から対応する仕様
        public bool Ver2System_CompactFlash()
        {
            // Reads the free-space flag of the CompactFlash settings as is; no other CompactFlash
            // field is consulted.
            bool bResult = settingData.SystemSettingData.CompactFlashData.BFreeSpace;
            return bResult;
        }
        
        #region Ver2.0-START-

        #region Logging設定
        /// <summary>
        /// True only when the file-name type is Simple and the add-date flag is set. With the
        /// Detail type the flag is ignored, because Ver2Logging_SaveFileNameDetail handles that
        /// case.
        /// </summary>
        private bool Ver2Logging_SaveFileNameAddDate(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [ロギングファイル名自動付加日時]項目
            bool bResult = false;

            // 自動日付が1行で生成される[ファイルID予備1]項目がチェックされている場合
            SaveFileNameType saveFileNameType = settingData.LoggingSettingDataArray[index].LoggingSaveData.SaveFileNameData.SaveFileNameType;
            // Any type other than Simple leaves the result false.
            if (saveFileNameType == SaveFileNameType.Simple)
            {
                bResult = this.settingData.LoggingSettingDataArray[index].LoggingSaveData.SaveFileNameData.BAddDate;
            }

            return bResult;
        }

        /// <summary>
        /// Same shape as the add-date check, but reads BAddTime.
        /// </summary>
        private bool Ver2Logging_SaveFileNameAddTime(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [ロギングファイル名自動付加時分秒]項目
            bool bResult = false;

            // 自動日付が1行で生成される[ファイルID予備1]項目がチェックされている場合
            SaveFileNameType saveFileNameType = settingData.LoggingSettingDataArray[index].LoggingSaveData.SaveFileNameData.SaveFileNameType;
            if (saveFileNameType == SaveFileNameType.Simple)
            {
                bResult = this.settingData.LoggingSettingDataArray[index].LoggingSaveData.SaveFileNameData.BAddTime;
            }

            return bResult;
        }

        /// <summary>
        /// Result depends only on the type: Detail gives true whatever the add-date and add-time
        /// flags are.
        /// </summary>
        private bool Ver2Logging_SaveFileNameDetail(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [ロギングファイル名詳細]項目
            bool bResult = false;

            // 自動日付が1行で生成されない[ファイルID予備1]項目がチェックされている場合
            bResult = (settingData.LoggingSettingDataArray[index].LoggingSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Detail);

            return bResult;
        }

        /// <summary>
        /// Requires all three conditions: the condition-based file change is on, the condition is
        /// simple rather than complex, and the simple condition's type is Device. A complex
        /// condition is never reported here.
        /// </summary>
        private bool Ver2Logging_FileChangeTiming_CondtionAndData(int index)
        {
            bool bResult = false;

            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            LoggingSaveData loggingSaveData = loggingSettingData.LoggingSaveData;

            // [ファイル出力タイミング]でトリガー条件指定を行い、単純条件の上段をデータ条件に指定したもの
            if (loggingSaveData.BFileChangeCondition
                && !loggingSaveData.BComplex
                && loggingSaveData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Device)
            {
                bResult = true;
            }

            return bResult;
        }

        #endregion

        #region Event設定
        /// <summary>
        /// Event twin of the logging add-date check, reading EventSaveData.
        /// </summary>
        private bool Ver2Event_SaveFileNameAddDate(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [イベント出力ファイル名自動付加日時]項目
            bool bResult = false;

            // 自動日付が1行で生成される[ファイルID予備1]項目がチェックされている場合
            SaveFileNameType saveFileNameType = settingData.EventSettingDataArray[index].EventSaveData.SaveFileNameData.SaveFileNameType;
            if (saveFileNameType == SaveFileNameType.Simple)
            {
                bResult = this.settingData.EventSettingDataArray[index].EventSaveData.SaveFileNameData.BAddDate;
            }

            return bResult;
        }

        /// <summary>
        /// Event twin of the logging add-time check.
        /// </summary>
        private bool Ver2Event_SaveFileNameAddTime(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [イベント出力ファイル名自動付加時分秒]項目
            bool bResult = false;

            // 自動日付が1行で生成される[ファイルID予備1]項目がチェックされている場合
            SaveFileNameType saveFileNameType = settingData.EventSettingDataArray[index].EventSaveData.SaveFileNameData.SaveFileNameType;
            if (saveFileNameType == SaveFileNameType.Simple)
            {
                bResult = this.settingData.EventSettingDataArray[index].EventSaveData.SaveFileNameData.BAddTime;
            }

            return bResult;
        }

        /// <summary>
        /// Event twin of the logging Detail check.
        /// </summary>
        private bool Ver2Event_SaveFileNameDetail(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [イベント出力ファイル名詳細]項目
            bool bResult = false;

            // 自動日付が1行で生成されない[ファイルID予備1]項目がチェックされている場合
            bResult = (settingData.EventSettingDataArray[index].EventSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Detail);

            return bResult;
        }

        /// <summary>
        /// Event twin of the logging Device-condition check.
        /// </summary>
        private bool Ver2Event_FileChangeTiming_CondtionAndData(int index)
        {
            bool bResult = false;

            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            EventSaveData eventSaveData = eventSettingData.EventSaveData;

            // [ファイル出力タイミング]でトリガー条件指定を行い、単純条件の上段をデータ条件に指定したもの
            if (eventSaveData.BFileChangeCondition
                && !eventSaveData.BComplex
                && eventSaveData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Device)
            {
                bResult = true;
            }

            return bResult;
        }

        #endregion

        #region Report設定
        /// <summary>
        /// Report twin of the add-date check, reading ReportSaveData.
        /// </summary>
        private bool Ver2Report_SaveFileNameAddDate(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [レポートファイル名自動付加日時]項目
            bool bResult = false;

            // 自動日付が1行で生成される[ファイルID予備1]項目がチェックされている場合
            SaveFileNameType saveFileNameType = settingData.ReportSettingDataArray[index].ReportSaveData.SaveFileNameData.SaveFileNameType;
            if (saveFileNameType == SaveFileNameType.Simple)
            {
                bResult = this.settingData.ReportSettingDataArray[index].ReportSaveData.SaveFileNameData.BAddDate;
            }

            return bResult;
        }

        /// <summary>
        /// Report twin of the add-time check.
        /// </summary>
        private bool Ver2Report_SaveFileNameAddTime(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [レポートファイル名自動付加時分秒]項目
            bool bResult = false;

            // 自動日付が1行で生成される[ファイルID予備1]項目がチェックされている場合
            SaveFileNameType saveFileNameType = settingData.ReportSettingDataArray[index].ReportSaveData.SaveFileNameData.SaveFileNameType;
            if (saveFileNameType == SaveFileNameType.Simple)
            {
                bResult = this.settingData.ReportSettingDataArray[index].ReportSaveData.SaveFileNameData.BAddTime;
            }

            return bResult;
        }

        /// <summary>
        /// Report twin of the Detail check.
        /// </summary>
        private bool Ver2Report_SaveFileNameDetail(int index) // ２が必要になる場合はTrue、１でよい場合はFalseを返す
        {
            // [レポートファイル名詳細]項目
            bool bResult = false;

            // 自動日付が1行で生成されない[ファイルID予備1]項目がチェックされている場合
            bResult = (settingData.ReportSettingDataArray[index].ReportSaveData.SaveFileNameData.SaveFileNameType == SaveFileNameType.Detail);

            return bResult;
        }

        /// <summary>
        /// ロギングファイル管理対象データの出力元ファイルがロギングファイルで、CPUから取得した最新のファイルを監視フォルダに出力が指定されているか
        /// </summary>
        /// <param name="index">レポート設定配列のインデックス</param>
        /// <param name="layoutIndex">レイアウト設定配列のインデックス</param>
        /// <returns>ロギングファイル管理対象データの出力元ファイルがロギングファイルで、CPUから取得した最新のファイルを監視フォルダに出力が指定されている場合はTrue、そうでない場合はFalse</returns>
        private bool Ver2Report_OutputSourceFileSaved(int index, int layoutIndex)
        {
            // Both indexes are used without range checks. The layout at layoutIndex must be
            // non-null, because its type is read directly.
            ReportSettingData report = settingData.ReportSettingDataArray[index];
            ReportLayoutData layout = report.ReportLayoutDataArray[layoutIndex];

            bool bResult = false;
            // Layouts of any type other than Logging return false even if their output source is
            // set.
            if (report.ReportLayoutDataArray[layoutIndex].ReportSettingType == ReportSettingType.Logging)
            {
                bResult = (layout.LoggingLayoutData.OutputSourceFileType == OutputSourceFileType.Saved);
            }

            return bResult;
        }

        /// <summary>
        /// ロギングファイル管理対象データの出力元ファイルがロギングファイルで、ロギングで作成したフォルダ内にCPUから取得したファイルを追記が指定されているか
        /// </summary>
        /// <param name="index">レポート設定配列のインデックス</param>
        /// <param name="layoutIndex">レイアウト設定配列のインデックス</param>
        /// <returns>ロギングファイル管理対象データの出力元ファイルがロギングファイルで、ロギングで作成したフォルダ内にCPUから取得したファイルを追記が指定されている場合はTrue、そうでない場合はFalse</returns>
        private bool Ver2Report_OutputSourceFileAccumulating(int index, int layoutIndex)
        {
            // Same preconditions as Ver2Report_OutputSourceFileSaved: valid indexes and a non-null
            // layout.
            ReportSettingData report = settingData.ReportSettingDataArray[index];
            ReportLayoutData layout = report.ReportLayoutDataArray[layoutIndex];

            bool bResult = false;
            if (report.ReportLayoutDataArray[layoutIndex].ReportSettingType == ReportSettingType.Logging)
            {
                // Only the Accumulating value counts; Saved is handled by the sibling method.
                bResult = (layout.LoggingLayoutData.OutputSourceFileType == OutputSourceFileType.Accumulating);
            }

            return bResult;
        }

        /// <summary>
        /// [ロギングファイル新規作成-トリガーの種類]の設定値が7かつ項目が[トリガー到達条件]であるかの判断
        /// </summary>
        /// <param name="index">レポート設定配列のインデックス</param>
        /// <returns>[ロギングファイル新規作成-トリガーの種類]の設定値が7かつ項目が[トリガー到達条件]である場合はTrue、そうでない場合はFalse</returns>
        private bool Ver2Report_CreateTriggerChangindLoggingFile(int index)
        {
            // Checks the report trigger, not the logging type, so it applies to every report.
            ReportSettingData report = settingData.ReportSettingDataArray[index];
            bool bResult = false;//[ロギングファイル新規作成]

            // 単純条件の場合
            if (report.ReportTriggerData.BComplex == false)
            {
                // For a simple trigger the single condition decides.
                bResult = (report.ReportTriggerData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Trigger);
            }
            // 同時成立条件の場合
            else if (report.ReportTriggerData.ComplexType == ComplexType.Compare
                    && report.ReportTriggerData.CombinationType == CombinationType.And)
            {
                // Only the Compare kind combined with And is inspected. Count, Order and Or
                // combinations fall through with false.
                for (int i = 0; i < report.ReportTriggerData.ConditionCompareDataArray.Length; ++i)
                {
                    if (report.ReportTriggerData.ConditionCompareDataArray[i] != null)
                    {
                        // The result is overwritten by each non-null entry until one is of type
                        // Trigger, at which point the loop stops. If no entry matches, the value
                        // from the last non-null entry, false, is returned.
                        bResult = (report.ReportTriggerData.ConditionCompareDataArray[i].TriggerConditionType == TriggerConditionType.Trigger);
                        if (bResult)
                        {
                            break;
                        }
                    }
                }
            }

            return bResult;
        }
        
        #endregion

        #endregion

        #endregion

        #region Ver3.2、Ver3.3、Ver3.4.2に向けた変更反映時に変更した項目
        // -----------------------------
        // Ver3.2、Ver3.3、Ver3.4.2 独自
        // -----------------------------
        /// <summary>
        /// 使用可能な文字かどうか調べる
        /// </summary>
        /// <param name="c">対象文字</param>
        /// <returns>使用可能文字は真。（['=',','(0x27),0x0D(CR),0x0A(LF)]@1バイト時も含む)
        ////                    ,([,0x81,0x40(全角スペース)] @ 2バイト時は含まれない)
        /// </returns>

        protected bool IsKeyEnabledVerAtoF(char c)
        {
            // Returns false for characters that the DLP target cannot take, and UseVer3ExpandChar
            // treats any false as the presence of an extended character. The character is first
            // encoded with the configured code page.
            DataManager manager = DataManager.GetInstance();
            byte[] bytes;

            //1byte文字(ASCll)＋全角文字(一部の文字を除く)ならば真
            //設定で規定された文字コード系でStringのバイト列を取る 初期値:日本語
            bool blResult = AppUtil.GetTextBytes(c.ToString(), this.iCodepage, out bytes);
            // A character that cannot be encoded in the code page counts as not allowed.
            if (blResult == false)
            {
                return false;
            }
            //1バイト文字
            if (bytes.Length == 1)
            {
                //改行の場合
                if (c == '\r' || c == '\n')
                {
                    // CR and LF are allowed single-byte characters even though they lie below the
                    // space character.
                    return true;
                }
                //ASCLL以外なら偽を返す
                if (c < ' ' || c > '~')
                {
                    // Other single-byte characters must be printable ASCII from space to tilde
                    // (0x20 to 0x7E).
                    return false;
                }
            }
            //2バイト文字
            else if (bytes.Length == 2)
            {
                //日本語環境でないなら
                if (this.iCodepage != 932)
                {
                    //1バイト文字と2バイト文字しかないので
                    //ここにきたら2バイトのはずだが
                    //元々受付可否判断がしにくいので
                    //ここでは判断しない
                    return true;
                }
                //日本語環境であるなら
                else
                {
                    //文字のバイト列から第1バイト、第2バイトを求める
                    byte byteHigh = bytes[0];
                    // For code page 932 the two bytes are checked against fixed lead-byte and
                    // trail-byte ranges and a list of excluded codes.
                    byte byteLow = bytes[1];
                    // Lead bytes outside 0x81–0x9F and 0xE0–0xEC are rejected.
                    if ((byteHigh >= 0x81 && byteHigh <= 0x9f) ||
                        (byteHigh >= 0xe0 && byteHigh <= 0xec))
                    {
                        //第1バイト 0x81 - 0x9f
                        //第1バイト 0xe0 - 0xec
                    }
                    else
                    {
                        //それ以外は偽
                        return false;
                    }
                    // A trail byte below 0x40 is rejected. Every byte value is at most 0xFF, so
                    // the upper bound never excludes anything.
                    if (byteLow >= 0x40 && byteLow <= 0xff)
                    {
                        //第2バイト 0x40 - 0xff
                    }
                    else
                    {
                        //それ以外は偽
                        return false;
                    }
                    //2バイトの文字コード
                    UInt16 int2bytesChar = (UInt16)(byteHigh << 8);
                    // Lead byte in the high 8 bits, trail byte in the low 8 bits. For example,
                    // bytes 0x87 and 0x50 give 0x8700 + 0x50 = 0x8750, which falls in the excluded
                    // 0x8740–0x879C range and makes the method return false.
                    int2bytesChar = (UInt16)(int2bytesChar + byteLow);

                    //～はダメ
                    if (int2bytesChar == 0x8160)
                    {
                        // These single excluded codes are compared against the combined 16-bit
                        // value, not against the char itself.
                        return false;
                    }

                    //∥はダメ
                    if (int2bytesChar == 0x8161)
                    {
                        // Second single excluded code.
                        return false;
                    }

                    //－はダメ
                    if (int2bytesChar == 0x817c)
                    {
                        // Third single excluded code.
                        return false;
                    }

                    //8740～879cはダメ
                    if ((UInt16)0x8740 <= int2bytesChar && int2bytesChar <= (UInt16)0x879c)
                    {
                        // Range check on the combined value; both ends are included.
                        return false;
                    }
                }
            }
            // Encodings of any other length, and two-byte characters that pass every test, are
            // accepted.
            return true;
        }

        /// <summary>
        /// 文字列の中に拡張文字があるか調べる
        /// </summary>
        /// <param name="strArg">チェック文字列</param>
        /// <returns>true=1つでも拡張文字あり</returns>
        private bool UseVer3ExpandChar(string strArg)
        {
            // Returns false outright unless the code page is 932, so outside the Japanese code
            // page no text ever counts as using extended characters. An empty string also gives
            // false.
            bool bResult = false;
            if (this.iCodepage == 932)
            {
                // Stops at the first character that IsKeyEnabledVerAtoF rejects.
                foreach (char c in strArg.ToCharArray())
                {
                    bool isEnabled = this.IsKeyEnabledVerAtoF(c);
                    if (isEnabled == false)
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }
        
        /// <summary>
        /// 読み込み要求通信点数取得処理(Ver.F)
        /// </summary>
        /// <param name="device">[IN]デバイス名</param>
        /// <param name="dataType">[IN]データ形式</param>
        /// <param name="size">[IN]デバイス点数・文字列長</param>
        /// <returns>読み込み要求通信点数</returns>

        private static int GetDeviceDataPointsVerAtoF(string device, DataType dataType, int size)
        {
            // Counts read-request points for one device. A fixed count from the device table takes
            // precedence; otherwise the count follows the data type, and for strings also the
            // size.
            int iResult = 0;
            DeviceInfo differentInfo;

            // ロギング対象デバイスの規定点数を取得する(Ver.B)
            DataManager.GetDeviceInfo(device, out differentInfo);

            //ロギング点数が存在している場合には規定点数を返す。(Ver.B)
            if (differentInfo.IDeviceDegit > 0)
            {
                // When the device table gives a positive fixed digit count, that count is returned
                // whatever the data type or size is.
                return differentInfo.IDeviceDegit;
            }

            // Types not listed below, and Bit, contribute 0 points.
            switch (dataType)
            {
                // サンプリング値「点数固定」の場合
                case DataType.Bit:
                    iResult = 0;
                    break;
                // サンプリング値「2バイト符号付き」の場合
                case DataType.Int:
                    iResult = 1;
                    break;
                // サンプリング値「2バイト符号」の場合
                case DataType.Word:
                    iResult = 1;
                    break;
                // サンプリング値「4バイト符号付き」の場合
                case DataType.DInt:
                    iResult = 2;
                    break;
                // サンプリング値「4バイト符号」の場合
                case DataType.DWord:
                    iResult = 1;
                    break;
                // サンプリング値「単精度実数」の場合
                case DataType.Real:
                    iResult = 2;
                    break;
                // サンプリング値「アドレス形式」の場合
                case DataType.Address:
                    iResult = 2;
                    break;
                // サンプリング値「8バイト実数」の場合
                case DataType.DReal:
                    iResult = 4;
                    break;
                // サンプリング値「4バイトBCDコード」の場合
                case DataType.Bcd16:
                    iResult = 1;
                    break;
                // サンプリング値「8バイトBCDコード」の場合
                case DataType.Bcd32:
                    iResult = 2;
                    break;
                // サンプリング値「文字列(2バイトコード)」文字列は1文字2バイト固定
                case DataType.String:
                    // Strings count one point per two characters, rounded up. For example, size 5
                    // gives Ceiling(5 / 2.0) = Ceiling(2.5) = 3.
                    iResult = (int)System.Math.Ceiling((double)size / 2d);
                    break;
                // サンプリング値「文字列(1バイトコード)」文字列は1文字1バイト固定: DataType.String (above)
            }
            return iResult;
        }
        #endregion

        #region Ver3.3に向けた変更を反映させる
        // Ver3.3変更箇所：変更仕様書⑩4.1.1.1 システム設定画面
        /// <summary>
        /// ファイル転送再送タイミング(FTP)の取得
        /// </summary>
        /// <returns>ファイル転送再送タイミング(FTP)がTrueならTrue、そうでないならFalse。</returns>
        public bool Ver3System_FtpResend()
        {
            // Reads the FTP resend flag as it stands.
            FtpCommonData ftpCommonData = settingData.SystemSettingData.FtpCommonData;
            bool bResult = ftpCommonData.BResend;
            return bResult;
        }

        /// <summary>
        /// ユーザ入力フォルダ下へ保存完了後ファイルを移動(FTP)の取得
        /// </summary>
        /// <returns>ユーザ入力フォルダ下へ保存完了後ファイルを移動(FTP)がTrueならTrue、そうでないならFalse。</returns>
        public bool Ver3System_FtpComplete()
        {
            // Reads the FTP flag for moving a file after completion.
            FtpCommonData ftpCommonData = settingData.SystemSettingData.FtpCommonData;
            bool bResult = ftpCommonData.BComplete;
            return bResult;
        }

        /// <summary>
        /// ファイル転送再送タイミング(メール)の取得
        /// </summary>
        /// <returns>ファイル転送再送タイミング(メール)がTrueならTrue、そうでないならFalse。</returns>
        public bool Ver3System_MailResend()
        {
            // Reads the mail resend flag.
            MailData mailData = settingData.SystemSettingData.MailData;
            bool bResult = mailData.BResend;
            return bResult;
        }

        /// <summary>
        /// recipe操作の取得
        /// </summary>
        /// <param name="index">ユーザ設定番号</param>
        /// <returns>ユーザ設定番号においてレシピファイル権限による操作を許可で、かつ、権限管理を使用するがTrueならTrue、そうでないならFalse。</returns>
        public bool Ver3System_AcountRecipe(int index)
        {
            // With authentication off no account can need version 3, whatever its own flags say.
            AccountData accountData = settingData.SystemSettingData.AccountData;
            if (accountData.BAuthentication == false)
            {
                return false;
            }

            bool bResult = false;
            // A null account slot yields false.
            AccountDetailData accountDetailData = accountData.AccountDetailDataArray[index];
            if (accountDetailData != null)
            {
                // Only ReadWrite accounts are considered; any other authority returns false even
                // if BRecipe is set.
                if (accountDetailData.AuthorityType == AuthorityType.ReadWrite)
                {
                    bResult = accountDetailData.BRecipe;
                }
                else
                {
                    return false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// アクセス先シンボル&コメント設定用CPU: ラベル使用有無の取得
        /// </summary>
        /// <param name="index">アクセス先CPU番号</param>
        /// <returns>ラベル使用有無</returns>
        public bool Ver3DLPSystem_AccessCpuUseLabel(int index)
        {
            // Access CPU slot read without a range check; a null slot yields false.
            AccessCpuData accessCpuData = settingData.SystemSettingData.AccessCpuDataArray[index];
            bool bResult = false;
            if (accessCpuData != null)
            {
                // The label flag inside the CPU's label relation data decides the result.
                bResult = accessCpuData.AccessCpuLabelRelationData.BLabel;
            }
            return bResult;
        }

        /// <summary>
        /// アクセス先シンボル&コメント設定用CPU: コメント使用有無の取得
        /// </summary>
        /// <param name="index">アクセス先CPU番号</param>
        /// <returns>コメント使用有無</returns>
        public bool Ver3DLPSystem_AccessCpuUseComment(int index)
        {
            // Comment flag counterpart of the label check.
            AccessCpuData accessCpuData = settingData.SystemSettingData.AccessCpuDataArray[index];
            bool bResult = false;
            if (accessCpuData != null)
            {
                bResult = accessCpuData.AccessCpuLabelRelationData.BComment;
            }
            return bResult;
        }

        /// <summary>
        /// アクセス先CPU: CPU名称の取得(DLPだけのチェック)
        /// </summary>
        /// <param name="index">アクセス先CPU番号</param>
        /// <returns>拡張文字列が含まれている場合はTrue。そうでない場合はFalse。</returns>
        private bool Ver3DLPSystem_AccessCpuNameUseExpandChar(int index)
        {
            bool bResult = false;
            AccessCpuData accessCpuData = settingData.SystemSettingData.AccessCpuDataArray[index];
            if (accessCpuData != null)
            {
                // The CPU name goes through the code-page 932 character test.
                bResult = UseVer3ExpandChar(accessCpuData.StrAccessCpuName);
            }
            return bResult;
        }

        /// <summary>
        /// メール送信先一覧のグループ名で拡張文字列が使われているか調べる(DLPだけのチェック)
        /// </summary>
        /// <param name="index">メール送信先の番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPSystem_SendGroupNameUseExpandChar(int index)
        {
            bool bResult = false;
            MailDetailData mailDetailData = settingData.SystemSettingData.MailData.MailDetailDataArray[index];
            if (mailDetailData != null)
            {
                // The group name of this mail destination is tested.
                bResult = UseVer3ExpandChar(mailDetailData.StrGroupName);
            }
            return bResult;
        }

        /// <summary>
        /// プロジェクトコメントで拡張文字列が使われているか調べる(DLPだけのチェック)
        /// </summary>
        /// <returns>使われているなら真</returns>
        private bool Ver3DLPSystem_ProjectCommentUseExpandChar()
        {
            bool bResult = false;

            string strProjectComment = settingData.StrComment;

            // The project-wide comment string is tested; there is no per-slot loop.
            bResult = UseVer3ExpandChar(strProjectComment);

            return bResult;
        }

        /// <summary>
        /// 本文内容の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>メール送信ありで本文内容の設定値が2の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Logging_MailContentTypeDetail(int index)
        {
            // Requires mail sending to be on; the content type is ignored when no mail is sent.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            LoggingTransferData loggingTransferData = loggingSettingData.LoggingTransferData;
            if (loggingTransferData.BMailSend)
            {
                MailContentData mailContentData = loggingTransferData.MailContentData;
                if (mailContentData.MailContentType == MailContentType.Detail)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 一般モード-サンプリングタイプ-周期単位の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>一般モード-サンプリングタイプ-周期単位の設定値が2の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Logging_GeneralSamplingTypeTimeInterval(int index)
        {
            // Both conditions must hold: Normal interval type and Interval general unit.
            // High-speed entries never match.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            LoggingIntervalData loggingIntervalData = loggingSettingData.LoggingIntervalData;
            if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal && loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 複合条件-比較演算条件番号*、単一条件-上段-条件の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>複合条件-比較演算条件番号*の設定値が8、または、単一条件-上段-条件の設定値が8の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Logging_TriggerConditionUseTimeInterval(int index)
        {
            // Only Trigger-type logging is considered. Other logging types give false even if
            // their trigger data has an Interval condition.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            if (loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger)
            {
                LoggingTriggerData loggingTriggerData = loggingSettingData.LoggingTriggerData;
                // 単純条件の場合
                if (loggingTriggerData.BComplex == false)
                {
                    // Simple trigger: the single condition type decides.
                    if (loggingTriggerData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Interval)
                    {
                        bResult = true;
                    }
                }
                // 同時成立条件の場合
                else if (loggingTriggerData.ComplexType == ComplexType.Compare && loggingTriggerData.CombinationType == CombinationType.And)
                {
                    // Complex trigger: only the Compare kind with And is scanned, and the first
                    // non-null Interval entry ends the loop.
                    for (int i = 0; i < loggingTriggerData.ConditionCompareDataArray.Length; ++i)
                    {
                        if (loggingTriggerData.ConditionCompareDataArray[i] != null)
                        {
                            if (loggingTriggerData.ConditionCompareDataArray[i].TriggerConditionType == TriggerConditionType.Interval)
                            {
                                bResult = true;
                                break;
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// ファイル出力タイミング-単純条件-条件の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>ファイル出力タイミング-単純条件-条件の設定値が8の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition(int index)
        {
            // Simple Interval file change conditions only; complex ones go to the next method.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            LoggingSaveData loggingSaveData = loggingSettingData.LoggingSaveData;
            if (loggingSaveData.BFileChangeCondition && !loggingSaveData.BComplex && loggingSaveData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Interval)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 複合条件の有無の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>複合条件の有無が真（複合条件 or 同時成立条件 or 時間付き条件）の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Logging_IsComplexFileChangeTimingCondition(int index)
        {
            // Any complex file change condition counts, whatever its kind, as long as
            // condition-based file change is on.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            LoggingSaveData loggingSaveData = loggingSettingData.LoggingSaveData;
            if (loggingSaveData.BFileChangeCondition && loggingSaveData.BComplex)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// DLP用：[ロギング設定]画面-[ロギングトリガー設定]-[開始条件]-[条件]・[終了条件]-[条件]・[繰返し判定条件]-[条件]の不正確で不完全となる可能性があるラベルの取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>該当するラベルがあればtrue</returns>
        private bool Ver3DLPLogging_LabelRelation(int index)
        {
            // Scans every device slot and stops at the first non-null device with a non-null label
            // relation whose type is not None.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            for (int i = 0; i < loggingSettingData.DeviceDataArray.Length; i++)
            {
                if ((loggingSettingData.DeviceDataArray[i] != null) && (loggingSettingData.DeviceDataArray[i].LabelRelationData != null)
                    && (loggingSettingData.DeviceDataArray[i].LabelRelationData.LabelRelationType != LabelRelationType.None))
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        ///  前段分サンプリングトリガー回数の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>前段分サンプリングトリガー回数の設定値が32767以下の場合はFalse。そうでないならTrue。</returns>
        private bool Ver3DLPLogging_BeforeTriggerLineNumOver32767(int index)
        {
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            // Only Trigger-type logging is checked. 32767 itself is accepted, and 32768 makes this
            // true.
            if ((loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger) && (loggingSettingData.LoggingLineData.IBeforeTrigger > 32767))
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        ///  後段分サンプリングトリガー回数の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>後段分サンプリングトリガー回数の設定値が32767以下の場合はFalse。そうでないならTrue。</returns>
        private bool Ver3DLPLogging_AfterTriggerLineNumOver32767(int index)
        {
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            // Same limit for the after-trigger line count.
            if ((loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger) && (loggingSettingData.LoggingLineData.IAfterTirgger > 32767))
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        ///  設定名称で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPLogging_DataLoggingNameUseExpandChar(int index)
        {
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            string loggingName = loggingSettingData.StrLoggingName;
            // Tests the logging setting's own name.
            bResult = UseVer3ExpandChar(loggingName);
            return bResult;
        }

        /// <summary>
        ///  データ名で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPLogging_DataNameUseExpandChar(int index)
        {
            // The first device data name containing an extended character stops the scan; null
            // devices are skipped.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            for (int i = 0; i < loggingSettingData.DeviceDataArray.Length; i++)
            {
                if (loggingSettingData.DeviceDataArray[i] != null)
                {
                    string name = loggingSettingData.DeviceDataArray[i].StrDataName;
                    bResult = UseVer3ExpandChar(name);
                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  CSVファイルへ出力する-記録データ-ビットデバイスの出力方法-「on時文字列」の指定で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPLogging_OutputTypeBitOnTextUseExpandChar(int index)
        {
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            // Only applies to CSV output and only to Bit devices whose output type is Specify.
            // Other devices have no on-text to test.
            if (loggingSettingData.LoggingTypeData.FileTypeData.BCsv)
            {
                for (int i = 0; i < loggingSettingData.DeviceDataArray.Length; i++)
                {
                    if ((loggingSettingData.DeviceDataArray[i] != null) && (loggingSettingData.DeviceDataArray[i].DataType == DataType.Bit))
                    {
                        OutputTypeData outPutTypeData = loggingSettingData.DeviceDataArray[i].OutputTypeData;
                        if (outPutTypeData.BitOutputType == BitOutputType.Specify)
                        {
                            string strOnText = outPutTypeData.StrOn;
                            bResult = UseVer3ExpandChar(strOnText);
                            if (bResult)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  CSVファイルへ出力する-記録データ-ビットデバイスの出力方法-「off時文字列」の指定で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPLogging_OutputTypeBitOffTextUseExpandChar(int index)
        {
            // Off-text counterpart of the on-text check, with the same CSV, Bit and Specify gates.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            if (loggingSettingData.LoggingTypeData.FileTypeData.BCsv)
            {
                for (int i = 0; i < loggingSettingData.DeviceDataArray.Length; i++)
                {
                    if ((loggingSettingData.DeviceDataArray[i] != null) && (loggingSettingData.DeviceDataArray[i].DataType == DataType.Bit))
                    {
                        OutputTypeData outPutTypeData = loggingSettingData.DeviceDataArray[i].OutputTypeData;
                        if (outPutTypeData.BitOutputType == BitOutputType.Specify)
                        {
                            string strOffText = outPutTypeData.StrOff;
                            bResult = UseVer3ExpandChar(strOffText);
                            if (bResult)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  CSVファイルへ出力する-出力キーワード-トリガー発生/立ち上がりで拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPLogging_CsvOutputTextTriggerRiseUpUseExpandChar(int index)
        {
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            // The rise-up keyword is only tested when CSV output and trigger output are both on.
            if ((loggingSettingData.LoggingTypeData.FileTypeData.BCsv) && (loggingSettingData.LoggingCsvData.BTriggerOutput))
            {
                string occurrence = loggingSettingData.LoggingCsvData.StrTriggerOccurrence;
                bResult = UseVer3ExpandChar(occurrence);
            }
            return bResult;
        }

        /// <summary>
        ///  CSVファイルへ出力する-出力キーワード-トリガー発生/立ち下がりで拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPLogging_CsvOutputTextTriggerFallDownUseExpandChar(int index)
        {
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            // The fall-down keyword is tested only when DataManager.IsTriggerConditionLevel also
            // holds for this logging entry.
            if ((loggingSettingData.LoggingTypeData.FileTypeData.BCsv) && (loggingSettingData.LoggingCsvData.BTriggerOutput) && DataManager.IsTriggerConditionLevel(loggingSettingData))
            {
                string cancel = loggingSettingData.LoggingCsvData.StrTriggerCancel;
                bResult = UseVer3ExpandChar(cancel);
            }
            return bResult;
        }

        /// <summary>
        ///  条件数の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>条件数</returns>
        private int Logging_CountOfConditionNum(int index)
        {
            // Sums the trigger conditions and the data filter conditions. Example: a Compare
            // trigger with 3 non-null entries plus a filter with 6 non-null entries gives 9.
            int count = 0;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            if (loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger)
            {
                LoggingTriggerData loggingTriggerData = loggingSettingData.LoggingTriggerData;
                // 単純条件の場合
                if (loggingTriggerData.BComplex == false)
                {
                    // A simple trigger counts as one condition.
                    count++;
                }
                else
                {
                    // For complex triggers only the array for the active ComplexType is counted;
                    // the other arrays are ignored.
                    switch (loggingTriggerData.ComplexType)
                    {
                        // 比較演算条件の場合
                        case ComplexType.Compare:
                            for (int i = 0; i < loggingTriggerData.ConditionCompareDataArray.Length; i++)
                            {
                                if (loggingTriggerData.ConditionCompareDataArray[i] != null)
                                {
                                    count++;
                                }
                            }
                            break;
                        // 回数条件の場合
                        case ComplexType.Count:
                            for (int i = 0; i < loggingTriggerData.ConditionCountDataArray.Length; i++)
                            {
                                if (loggingTriggerData.ConditionCountDataArray[i] != null)
                                {
                                    count++;
                                }
                            }
                            break;
                        // 順序条件の場合
                        case ComplexType.Order:
                            for (int i = 0; i < loggingTriggerData.ConditionOrderDataArray.Length; i++)
                            {
                                if (loggingTriggerData.ConditionOrderDataArray[i] != null)
                                {
                                    count++;
                                }
                            }
                            break;
                    }
                }
            }
            // データ抽出の場合
            if (loggingSettingData.LoggingFilterData.BFilter)
            {
                for (int i = 0; i < loggingSettingData.LoggingFilterData.FilterDetailDataArray.Length; i++)
                {
                    if (loggingSettingData.LoggingFilterData.FilterDetailDataArray[i] != null)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        ///  [一般モード]の場合で、かつ、[スタート条件]、[終了条件]、[繰返し判定条件]、[データ抽出条件]の条件数の合計が8を超えているかのチェック
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>8を超えているならtrue</returns>
        private bool Ver3DLPLogging_ConditionNumOver8_GeneralSamp(int index)
        {
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            // In Normal mode more than 8 conditions in total needs version 3 on the DLP target.
            // With the count of 9 from the example above this returns true.
            if (loggingSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal)
            {
                int iNum = 0;
                iNum = this.Logging_CountOfConditionNum(index);
                if (iNum > 8)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// In HighSpeed mode the limit is 4, so 5 or more conditions return true. The same count of
        /// 9 would exceed it.
        /// </summary>
        private bool Ver3DLPLogging_ConditionNumOver4_HighSpeedSamp(int index)
        {
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            if (loggingSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
            {
                int iNum = 0;
                iNum = this.Logging_CountOfConditionNum(index);
                if (iNum > 4)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        ///  指定可能デバイスのチェック（対象デバイスをチェックする際に読み込み要求通信点数を用いたデバイスの指定可能範囲のチェックを行い，上記の値を超えた場合はエラー。）
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>上限を超えているならtrue</returns>
        private bool Ver3DLPLogging_VerFDevicePointsCountOver(int index)
        {
            // Only Normal-mode logging is checked. The points of every non-null device are summed
            // in a long and compared with SVF_LIMIT_READ_REQUEST (4096). For example, 256 string
            // devices of size 40 give 256 × 20 = 5120, which exceeds the limit.
            bool bResult = false;
            LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[index];
            long lSum = 0;
            if (loggingSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal)
            {
                foreach (DeviceData devicedata in loggingSettingData.DeviceDataArray)
                {
                    if (devicedata != null)
                    {
                        int iNum = SettingVersionInformation.GetDeviceDataPointsVerAtoF(devicedata.StrDeviceStart, devicedata.DataType, devicedata.ISize);
                        lSum += iNum;
                    }
                }

                // A total of exactly 4096 is still accepted.
                if (lSum > SVF_LIMIT_READ_REQUEST)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        // Ver3.3変更箇所：変更仕様書⑩4.1.1.3 イベント設定画面
        /// <summary>
        /// 本文内容の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>メール送信ありで本文内容の設定値が2の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Event_MailContentTypeDetail(int index)
        {
            // Event mail content check: mail sending must be on and the content type Detail.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            EventTransferData eventTransferData = eventSettingData.EventTransferData;
            if (eventTransferData.BMailSend)
            {
                MailContentData mailContentData = eventTransferData.MailContentData;
                if (mailContentData.MailContentType == MailContentType.Detail)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// メール通知内容の「アラーム発生」、「アラーム復帰」内の発生日時、計測値等を付加するタグ部分の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>メール通知ありでタグを使用している場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Event_EmailNoticeUseTag(int index)
        {
            // Uses EventMailData, not the transfer data: both BMailSend and BTag must be true.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            EventMailData eventMailData = eventSettingData.EventMailData;
            if (eventMailData.BMailSend && eventMailData.BTag)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 一般モード-サンプリングタイプ-周期単位の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>一般モード-サンプリングタイプ-周期単位の設定値が2の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Event_GeneralSamplingTypeTimeInterval(int index)
        {
            // Normal interval with Interval unit, as for logging.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            EventIntervalData eventIntervalData = eventSettingData.EventIntervalData;
            if (eventIntervalData.EventIntervalType == EventIntervalType.Normal && eventIntervalData.EventGeneralUnitType == EventGeneralUnitType.Interval)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// ファイル出力タイミング-単純条件-条件の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>ファイル出力タイミング-単純条件-条件の設定値が8の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition(int index)
        {
            // Simple Interval file change condition on an event.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            EventSaveData eventSaveData = eventSettingData.EventSaveData;
            if (eventSaveData.BFileChangeCondition && !eventSaveData.BComplex && eventSaveData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Interval)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 複合条件の有無の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>複合条件の有無が真（複合条件 or 同時成立条件 or 時間付き条件）の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Event_IsComplexFileChangeTimingCondition(int index)
        {
            // Any complex file change condition on an event.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            EventSaveData eventSaveData = eventSettingData.EventSaveData;
            if (eventSaveData.BFileChangeCondition && eventSaveData.BComplex)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// DLP用：[イベント設定]画面-[単純条件-設定(1)]-[条件]の不正確で不完全となる可能性があるラベルの取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>該当するラベルがあればtrue</returns>
        private bool Ver3DLPEvent_LabelRelation(int index)
        {
            // Same label-relation scan as for logging, over the event's device array.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            for (int i = 0; i < eventSettingData.DeviceDataArray.Length; i++)
            {
                if ((eventSettingData.DeviceDataArray[i] != null) && (eventSettingData.DeviceDataArray[i].LabelRelationData != null)
                    && (eventSettingData.DeviceDataArray[i].LabelRelationData.LabelRelationType != LabelRelationType.None))
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        ///  設定名称で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_EventLoggingNameUseExpandChar(int index)
        {
            // Tests the event setting's own name.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            string eventName = eventSettingData.StrEventName;
            bResult = this.UseVer3ExpandChar(eventName);
            return bResult;
        }

        /// <summary>
        ///  デバイス/名称で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_DataNameUseExpandChar(int index)
        {
            // First device data name with an extended character ends the scan.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            for (int i = 0; i < eventSettingData.DeviceDataArray.Length; i++)
            {
                if (eventSettingData.DeviceDataArray[i] != null)
                {
                    string name = eventSettingData.DeviceDataArray[i].StrDataName;
                    bResult = UseVer3ExpandChar(name);
                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  CSVファイルへ出力する-記録データ-ビットデバイスの出力方法-「on時文字列」の指定で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_OutputTypeBitOnTextUseExpandChar(int index)
        {
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            // The event checks its own FileTypeData for CSV, not a LoggingTypeData object.
            if (eventSettingData.FileTypeData.BCsv)
            {
                for (int i = 0; i < eventSettingData.DeviceDataArray.Length; i++)
                {
                    if ((eventSettingData.DeviceDataArray[i] != null) && (eventSettingData.DeviceDataArray[i].DataType == DataType.Bit))
                    {
                        OutputTypeData outPutTypeData = eventSettingData.DeviceDataArray[i].OutputTypeData;
                        if (outPutTypeData.BitOutputType == BitOutputType.Specify)
                        {
                            string strOnText = outPutTypeData.StrOn;
                            bResult = UseVer3ExpandChar(strOnText);
                            if (bResult)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  CSVファイルへ出力する-記録データ-ビットデバイスの出力方法-「off時文字列」の指定で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_OutputTypeBitOffTextUseExpandChar(int index)
        {
            // Off-text counterpart for event Bit devices.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            if (eventSettingData.FileTypeData.BCsv)
            {
                for (int i = 0; i < eventSettingData.DeviceDataArray.Length; i++)
                {
                    if ((eventSettingData.DeviceDataArray[i] != null) && (eventSettingData.DeviceDataArray[i].DataType == DataType.Bit))
                    {
                        OutputTypeData outPutTypeData = eventSettingData.DeviceDataArray[i].OutputTypeData;
                        if (outPutTypeData.BitOutputType == BitOutputType.Specify)
                        {
                            string strOffText = outPutTypeData.StrOff;
                            bResult = UseVer3ExpandChar(strOffText);
                            if (bResult)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// [条件]-[イベント名称]にて、イベント名称で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_EventNameUseExpandChar(int index)
        {
            // Scans the event condition array and stops at the first event name containing an
            // extended character.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            for (int i = 0; i < eventSettingData.EventConditionDataArray.Length; i++)
            {
                if (eventSettingData.EventConditionDataArray[i] != null)
                {
                    string name = eventSettingData.EventConditionDataArray[i].StrEventName;
                    bResult = UseVer3ExpandChar(name);
                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// [条件]-[発生時コメント]で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_EventOccurNameUseExpandChar(int index)
        {
            // Occurrence comments of every non-null condition are tested.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            for (int i = 0; i < eventSettingData.EventConditionDataArray.Length; i++)
            {
                if (eventSettingData.EventConditionDataArray[i] != null)
                {
                    string name = eventSettingData.EventConditionDataArray[i].StrOccurrenceComment;
                    bResult = UseVer3ExpandChar(name);
                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// [条件]-[復帰時コメント]で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_EventRestorNameUseExpandChar(int index)
        {
            // Restoration comments are only tested for conditions that
            // DataManager.IsEventConditionLevel reports as level conditions. Other conditions are
            // skipped even if their comment has extended characters.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            for (int i = 0; i < eventSettingData.EventConditionDataArray.Length; i++)
            {
                if (eventSettingData.EventConditionDataArray[i] != null)
                {
                    bool IsLevel = DataManager.IsEventConditionLevel(eventSettingData.EventConditionDataArray[i]);
                    if (IsLevel)
                    {
                        string name = eventSettingData.EventConditionDataArray[i].StrRestorationComment;
                        bResult = UseVer3ExpandChar(name);
                        if (bResult)
                        {
                            break;
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// [メール通知内容]の件名で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_EventMailNoticeTitleUseExpandChar(int index)
        {
            // The mail title is only tested when event mail is sent.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            EventMailData eventMailData = eventSettingData.EventMailData;
            if (eventMailData.BMailSend)
            {
                string name = eventMailData.StrMailTitle;
                bResult = this.UseVer3ExpandChar(name);
            }
            return bResult;
        }

        /// <summary>
        /// [メール通知内容]のヘッダで拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_EventMailNoticeHeaderUseExpandChar(int index)
        {
            // Header text, tested under the same mail-sending gate.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];

            EventMailData eventMailData = eventSettingData.EventMailData;
            if (eventMailData.BMailSend)
            {
                string name = eventMailData.StrMailHeader;
                bResult = this.UseVer3ExpandChar(name);
            }
            return bResult;
        }

        /// <summary>
        /// [メール通知内容]のフッタで拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPEvent_EventMailNoticeFooterUseExpandChar(int index)
        {
            // Footer text, tested under the same mail-sending gate.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];

            EventMailData eventMailData = eventSettingData.EventMailData;
            if (eventMailData.BMailSend)
            {
                string name = eventMailData.StrMailFooter;
                bResult = this.UseVer3ExpandChar(name);
            }
            return bResult;
        }

        /// <summary>
        ///  条件数の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>条件数</returns>
        private int Event_CountOfConditionNum(int index)
        {
            // Unlike the logging and report counts, only filter conditions are counted here, and
            // only when the filter is on.
            int count = 0;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];

            // データ抽出の場合
            if (eventSettingData.EventFilterData.BFilter)
            {
                for (int i = 0; i < eventSettingData.EventFilterData.FilterDetailDataArray.Length; i++)
                {
                    if (eventSettingData.EventFilterData.FilterDetailDataArray[i] != null)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        ///  [イベント設定]-[高速モード]の場合で、かつ、条件数の合計が4を超えているかのチェック
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>4を超えているならtrue</returns>
        private bool Ver3DLPEvent_ConditionNumOver4_HighSpeedSamp(int index)
        {
            // HighSpeed events with more than 4 filter conditions need version 3 on the DLP
            // target; there is no Normal-mode count check for events.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            if (eventSettingData.EventIntervalData.EventIntervalType == EventIntervalType.HighSpeed)
            {
                int iNum = 0;
                iNum = this.Event_CountOfConditionNum(index);
                if (iNum > 4)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        ///  指定可能デバイスのチェック（対象デバイスをチェックする際に読み込み要求通信点数を用いたデバイスの指定可能範囲のチェックを行い，上記の値を超えた場合はエラー。）
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>上限を超えているならtrue</returns>
        private bool Ver3DLPEvent_VerFDevicePointsCountOver(int index)
        {
            // Same 4096-point limit as for logging, again only in Normal mode.
            bool bResult = false;
            EventSettingData eventSettingData = settingData.EventSettingDataArray[index];
            long lSum = 0;
            if (eventSettingData.EventIntervalData.EventIntervalType == EventIntervalType.Normal)
            {
                foreach (DeviceData devicedata in eventSettingData.DeviceDataArray)
                {
                    if (devicedata != null)
                    {
                        int iNum = SettingVersionInformation.GetDeviceDataPointsVerAtoF(devicedata.StrDeviceStart, devicedata.DataType, devicedata.ISize);
                        lSum += iNum;
                    }
                }

                if (lSum > SVF_LIMIT_READ_REQUEST)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        // Ver3.3変更箇所：変更仕様書⑩4.1.1.4 レポート設定画面
        /// <summary>
        /// 本文内容の取得
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>メール送信ありで本文内容の設定値が2の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Report_MailContentTypeDetail(int index)
        {
            // Report mail content check: mail sending on and Detail content.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            ReportTransferData reportTransferData = reportSettingData.ReportTransferData;
            if (reportTransferData.BMailSend)
            {
                MailContentData mailContentData = reportTransferData.MailContentData;
                if (mailContentData.MailContentType == MailContentType.Detail)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 基本モード-設計モード-周期単位の取得
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>基本モード-設計モード-周期単位の設定値が2の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Report_GeneralSamplingTypeTimeInterval(int index)
        {
            // Uses the collection interval fields: Normal type with Interval unit.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            ReportIntervalData reportIntervalData = reportSettingData.ReportIntervalData;
            if (reportIntervalData.CollectionIntervalType == CollectionIntervalType.Normal && reportIntervalData.CollectionGeneralUnitType == CollectionGeneralUnitType.Interval)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// データ取得条件-比較演算条件番号*、データ取得条件-単純条件-条件の取得
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>データ取得条件-比較演算条件番号*の設定値が8、または、データ取得条件-単純条件-条件の設定値が8の場合はTrue、そうでないならFalse。</returns>
        private bool Ver3Report_TriggerConditionUseTimeInterval(int index)
        {
            // Reports are checked whatever their mode. The simple condition, or any entry of a
            // Compare-And complex condition, must be Interval.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            ReportTriggerData reportTriggerData = reportSettingData.ReportTriggerData;
            // 単純条件の場合
            if (reportTriggerData.BComplex == false)
            {
                if (reportTriggerData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Interval)
                {
                    bResult = true;
                }
            }
            // 同時成立条件の場合
            else if (reportTriggerData.ComplexType == ComplexType.Compare && reportTriggerData.CombinationType == CombinationType.And)
            {
                for (int i = 0; i < reportTriggerData.ConditionCompareDataArray.Length; ++i)
                {
                    if (reportTriggerData.ConditionCompareDataArray[i] != null)
                    {
                        if (reportTriggerData.ConditionCompareDataArray[i].TriggerConditionType == TriggerConditionType.Interval)
                        {
                            bResult = true;
                            break;
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// DLP用：[レポート定義設定]画面-[データ取得条件]-[データ取得条件-単純条件-条件]・[データ取得条件-比較演算条件]の不正確で不完全となる可能性があるラベルの取得
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>該当するラベルがあればtrue</returns>
        private bool Ver3DLPReport_LabelRelation(int index)
        {
            // Label-relation scan over the report's device array.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            for (int i = 0; i < reportSettingData.DeviceDataArray.Length; i++)
            {
                if ((reportSettingData.DeviceDataArray[i] != null) && (reportSettingData.DeviceDataArray[i].LabelRelationData != null)
                    && (reportSettingData.DeviceDataArray[i].LabelRelationData.LabelRelationType != LabelRelationType.None))
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        ///  設定名称で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPReport_ReportNameUseExpandChar(int index)
        {
            // Tests the report name.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            string reportName = reportSettingData.StrReportName;
            bResult = UseVer3ExpandChar(reportName);
            return bResult;
        }

        /// <summary>
        ///  データ名で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPReport_DataNameUseExpandChar(int index)
        {
            // Report device data names, first match wins.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            for (int i = 0; i < reportSettingData.DeviceDataArray.Length; i++)
            {
                if (reportSettingData.DeviceDataArray[i] != null)
                {
                    string name = reportSettingData.DeviceDataArray[i].StrDataName;
                    bResult = UseVer3ExpandChar(name);
                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  名称で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPReport_LayoutNameUseExpandChar(int index)
        {
            // The layout comment field is what is tested as the layout name.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            for (int i = 0; i < reportSettingData.ReportLayoutDataArray.Length; i++)
            {
                if (reportSettingData.ReportLayoutDataArray[i] != null)
                {
                    string name = reportSettingData.ReportLayoutDataArray[i].StrComment;
                    bResult = UseVer3ExpandChar(name);
                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  出力先データ-ロギングファイルから出力-出力先の指定で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPReport_CellrangeUseExpandChar(int index)
        {
            // Cell range text of every non-null layout.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            for (int i = 0; i < reportSettingData.ReportLayoutDataArray.Length; i++)
            {
                if (reportSettingData.ReportLayoutDataArray[i] != null)
                {
                    string name = reportSettingData.ReportLayoutDataArray[i].StrCellRange;
                    bResult = UseVer3ExpandChar(name);
                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  出力先データ-ロギングファイルから出力-シート出力の指定で拡張文字列が使われているか調べる
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>使われているならtrue</returns>
        private bool Ver3DLPReport_SheetNameUseExpandChar(int index)
        {
            // Sheet name text of every non-null layout.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            for (int i = 0; i < reportSettingData.ReportLayoutDataArray.Length; i++)
            {
                if (reportSettingData.ReportLayoutDataArray[i] != null)
                {
                    string name = reportSettingData.ReportLayoutDataArray[i].StrSheetName;
                    bResult = UseVer3ExpandChar(name);
                    if (bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  条件数の取得
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>条件数</returns>
        private int Report_CountOfConditionNum(int index)
        {
            // Same counting rules as Logging_CountOfConditionNum, but reports have no trigger-type
            // gate: the trigger conditions are always counted.
            int count = 0;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            ReportTriggerData reportTriggerData = reportSettingData.ReportTriggerData;
            // 単純条件の場合
            if (reportTriggerData.BComplex == false)
            {
                count++;
            }
            else
            {
                switch (reportTriggerData.ComplexType)
                {
                    // 比較演算条件の場合
                    case ComplexType.Compare:
                        for (int i = 0; i < reportTriggerData.ConditionCompareDataArray.Length; i++)
                        {
                            if (reportTriggerData.ConditionCompareDataArray[i] != null)
                            {
                                count++;
                            }
                        }
                        break;
                    // 回数条件の場合
                    case ComplexType.Count:
                        for (int i = 0; i < reportTriggerData.ConditionCountDataArray.Length; i++)
                        {
                            if (reportTriggerData.ConditionCountDataArray[i] != null)
                            {
                                count++;
                            }
                        }
                        break;
                    // 順序条件の場合
                    case ComplexType.Order:
                        for (int i = 0; i < reportTriggerData.ConditionOrderDataArray.Length; i++)
                        {
                            if (reportTriggerData.ConditionOrderDataArray[i] != null)
                            {
                                count++;
                            }
                        }
                        break;
                }
            }
            // データ抽出の場合
            if (reportSettingData.ReportFilterData.BFilter)
            {
                for (int i = 0; i < reportSettingData.ReportFilterData.FilterDetailDataArray.Length; i++)
                {
                    if (reportSettingData.ReportFilterData.FilterDetailDataArray[i] != null)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        ///  [レポート設定]-[基本モード]-[レポートモード]で設計モードの場合で、かつ、各条件の条件数の合計が8を超えているかのチェック
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>8を超えているならtrue</returns>
        private bool Ver3DLPReport_ConditionNumOver8_GeneralSamp(int index)
        {
            // Normal collection mode with more than 8 conditions needs version 3 on the DLP
            // target.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            if (reportSettingData.ReportIntervalData.CollectionIntervalType == CollectionIntervalType.Normal)
            {
                int iNum = 0;
                iNum = this.Report_CountOfConditionNum(index);
                if (iNum > 8)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        ///  [レポート設定]-[基本モード]-[レポートモード]で監視モードの場合で、かつ、各条件の条件数の合計が4を超えているかのチェック
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>4を超えているならtrue</returns>
        private bool Ver3DLPReport_ConditionNumOver4_HighSpeedSamp(int index)
        {
            // HighSpeed collection mode with more than 4 conditions needs version 3 on the DLP
            // target.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            if (reportSettingData.ReportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed)
            {
                int iNum = 0;
                iNum = this.Report_CountOfConditionNum(index);
                if (iNum > 4)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 各進捗データ-デバイス毎の出力数の取得
        /// </summary>
        /// <param name="reportSettingData">レポート設定</param>
        /// <returns>各進捗データ-デバイス毎の出力数</returns>
        private int[] Report_PresentDataDataNum(ReportSettingData reportSettingData)
        {
            // Builds one output count per device slot, 0 where no present-data layout refers to
            // the device. If two present-data layouts point at the same device, the later layout's
            // IOutputCount overwrites the earlier one.
            DeviceData[] deviceDatas = reportSettingData.DeviceDataArray;
            int[] iDevDatas = new int[deviceDatas.Length];
            for (int j = 0; j < iDevDatas.Length; j++)
            {
                iDevDatas[j] = 0;
            }
            for (int i = 0; i < reportSettingData.ReportLayoutDataArray.Length; i++)
            {
                ReportLayoutData reportLayout = reportSettingData.ReportLayoutDataArray[i];
                if ((reportLayout != null) && (reportLayout.ReportSettingType == ReportSettingType.PresentData))
                {
                    int iPresentIndex = reportLayout.PresentDataLayoutData.IDeviceDataIndex;
                    // Device indexes outside the array, or pointing at a null device, are ignored
                    // instead of throwing.
                    if (0 <= iPresentIndex && iPresentIndex < iDevDatas.Length && deviceDatas[iPresentIndex] != null)
                    {
                        iDevDatas[iPresentIndex] = reportLayout.PresentDataLayoutData.IOutputCount;
                    }
                }
            }
            return iDevDatas;
        }

        /// <summary>
        ///  指定可能デバイスのチェック（対象デバイスをチェックする際に読み込み要求通信点数を用いたデバイスの指定可能範囲のチェックを行い，上記の値を超えた場合はエラー。）
        /// </summary>
        /// <param name="index">レポート設定番号</param>
        /// <returns>上限を超えているならtrue</returns>
        private bool Ver3DLPReport_VerFDevicePointsCountOver(int index)
        {
            // Two limits apply in Normal collection mode. The first sum multiplies a device's
            // points by its output count only when the trigger is synchronous, and drops devices
            // with outputs entirely when it is not. The second sum always multiplies. Example: a
            // device worth 2 points with 10 outputs adds 20 to both sums when synchronous, and 0
            // to the first sum but 20 to the second when asynchronous.
            bool bResult = false;
            ReportSettingData reportSettingData = settingData.ReportSettingDataArray[index];
            if (reportSettingData.ReportIntervalData.CollectionIntervalType == CollectionIntervalType.Normal)
            {
                DeviceData[] deviceDatas = reportSettingData.DeviceDataArray;
                int[] iDevDatas = Report_PresentDataDataNum(reportSettingData);
                long lSum = 0;
                for (int i = 0; i < deviceDatas.Length; ++i)
                {
                    DeviceData devicedata = deviceDatas[i];
                    if (devicedata != null)
                    {
                        int num = GetDeviceDataPointsVerAtoF(devicedata.StrDeviceStart, devicedata.DataType, devicedata.ISize);

                        // Devices with no present-data output keep their plain point count in both
                        // sums.
                        if(iDevDatas[i]>0)
                        {
                            if (reportSettingData.ReportTriggerData.BSynchronous)
                            {
                                num *= iDevDatas[i];
                            }
                            else
                            {
                                num = 0;
                            }
                        
                        }
                        
                        lSum += num;
                    }
                }

                // First limit: more than 4096 points makes the report need version 3 on the DLP
                // target.
                if (lSum > SVF_LIMIT_READ_REQUEST)
                {
                    bResult = true;
                }

                // The second sum is only computed when the first limit was not exceeded.
                if (bResult == false)
                {
                    // 同期の有無に関わらず各進捗データの出力数分を加算した点数の上限チェック
                    long lTotal = 0;
                    for (int i = 0; i < deviceDatas.Length; ++i)
                    {
                        DeviceData devicedata = deviceDatas[i];
                        if (devicedata != null)
                        {
                            int num = GetDeviceDataPointsVerAtoF(devicedata.StrDeviceStart, devicedata.DataType, devicedata.ISize);
                            if (iDevDatas[i] > 0)
                            {
                                num *= iDevDatas[i];
                            }
                            lTotal += num;
                        }
                    }

                    // Second limit: a total above 0xFFFF (65535) also returns true.
                    if (lTotal > 0xffff)
                    {
                        bResult = true;
                    }
                }
            }
            return bResult;
        }
        #endregion

        #region Ver4.0に向けた変更を反映させる
        // Ver4.0変更箇所：保存ファイル変更タイミングの見直し
        /// <summary>
        /// 保存ファイル変更タイミングの設定の有無の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>
        /// ロギングファイル変更条件(行数)、ロギングファイル変更条件(ファイルサイズ)、ロギングファイル新規作成条件、
        /// ロギング回数index指定新規作成条件の中に1つも指定がないまたは複数指定されている場合はTrue、そうでないならFalse。</returns>
        public bool Ver4Logging_SaveFileChangeType(int index)
        {
            // Counts how many of the four file-change options are on. The trigger-logging option
            // only counts for Trigger-type logging. Any count except exactly one returns true, so
            // both no option and, for example, line plus file size (count 2) qualify.
            bool bResult = false;

            LoggingSaveData saveData = settingData.LoggingSettingDataArray[index].LoggingSaveData;
            LoggingType loggingType = settingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingType;

            int countOfCheckedFileChangeCondition = 0;

            if (saveData.BFileChangeLine)
            {
                countOfCheckedFileChangeCondition++;
            }
            if (saveData.BFileChangeFileSize)
            {
                countOfCheckedFileChangeCondition++;
            }
            if (saveData.BFileChangeCondition)
            {
                countOfCheckedFileChangeCondition++;
            }
            if ((loggingType == LoggingType.Trigger) && (saveData.BFileChangeTriggerLogging))
            {
                countOfCheckedFileChangeCondition++;
            }

            if (countOfCheckedFileChangeCondition != 1)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// ロギングファイル変更行数の取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>ロギングファイル変更条件(行数)の指定があって、かつ、ロギングファイル変更行数の設定値が65535を超えている場合はTrue、そうでないならFalse。</returns>
        public bool Ver4Logging_SaveFileChangeLine(int index)
        {
            // Both the line-based option and ILineSize above 65535 are required. A size of 65536
            // with the option off returns false.
            bool bResult = false;

            LoggingSaveData saveData = settingData.LoggingSettingDataArray[index].LoggingSaveData;

            if (saveData.BFileChangeLine && saveData.ILineSize > 65535)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// [保存ファイル名の設定]で[ファイル名自動付加を有効]にして、[ファイルフォルダ日付-日付]で毎回を指定しているかの判定（DLP用）
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>指定されているならTrue、そうでないならFalse</returns>
        public bool Ver4Logging_SaveFileDateType(int index)
        {
            // The Condition date type only matters when DataManager.GetSaveFileNameDateTypeEnabled
            // says the date setting is in effect for this file name.
            bool bResult = false;

            SaveFileNameData saveData = settingData.LoggingSettingDataArray[index].LoggingSaveData.SaveFileNameData;

            if (DataManager.GetSaveFileNameDateTypeEnabled(saveData))
            {
                if(saveData.SaveFileNameDateType == SaveFileNameDateType.Condition)
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 保存ファイル変更タイミングの設定の有無の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>
        /// イベント出力ファイル変更条件(行数)、イベント出力ファイル変更条件(ファイルサイズ)、イベント出力ファイル新規作成条件の
        /// 中に1つも指定がないまたは複数指定されている場合はTrue、そうでないならFalse。</returns>
        public bool Ver4Event_SaveFileChangeType(int index)
        {
            // Event version of the option count: line, size and condition only, so the range of
            // counts is 0 to 3.
            bool bResult = false;

            EventSaveData saveData = settingData.EventSettingDataArray[index].EventSaveData;

            int countOfCheckedFileChangeCondition = 0;

            if (saveData.BFileChangeLine)
            {
                countOfCheckedFileChangeCondition++;
            }
            if (saveData.BFileChangeFileSize)
            {
                countOfCheckedFileChangeCondition++;
            }
            if (saveData.BFileChangeCondition)
            {
                countOfCheckedFileChangeCondition++;
            }

            if (countOfCheckedFileChangeCondition != 1)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// イベント出力ファイル変更行数の取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>イベント出力ファイル変更条件(行数)の指定があって、かつ、イベント出力ファイル変更行数の設定値が65535を超えている場合はTrue、そうでないならFalse。</returns>
        public bool Ver4Event_SaveFileChangeLine(int index)
        {
            // Event line limit, same rule as logging.
            bool bResult = false;

            EventSaveData saveData = settingData.EventSettingDataArray[index].EventSaveData;

            if (saveData.BFileChangeLine && saveData.ILineSize > 65535)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// [イベント出力ファイル名の設定]で[ファイル名自動付加を有効]にして、[ファイルフォルダ日付-日付]で毎回を指定しているかの判定（DLP用）
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>指定されているならTrue、そうでないならFalse</returns>
        public bool Ver4Event_SaveFileDateType(int index)
        {
            // Event date-type check, same rule as logging.
            bool bResult = false;

            SaveFileNameData saveData = settingData.EventSettingDataArray[index].EventSaveData.SaveFileNameData;

            if (DataManager.GetSaveFileNameDateTypeEnabled(saveData))
            {
                if(saveData.SaveFileNameDateType == SaveFileNameDateType.Condition)
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// [接続方式=イーサネットかつ、アクセス先CPU側のオペレーションモードが他局モードかつ、他局の設置場所=マルチCPU間高速通信ユニット(アドレス指定)]
        /// になっているかの判定（DLP用）
        /// </summary>
        /// <param name="accessCpuData">アクセス先CPU</param>
        /// <returns>指定されているならTrue、そうでないならFalse</returns>
        public bool Ver4System_AccessCpuNetworkModuleType(AccessCpuData accessCpuData)
        {
            // A null argument returns false. Only the Ethernet connection type and OwnUnitType
            // Other decide the result.
            bool bResult = false;

            if(accessCpuData != null && 
                //接続方式=イーサネットの場合
                accessCpuData.AccessCpuType == AccessCpuType.Ethernet && 
                    //アクセス先CPU側のネットワーク番号設定=他局の場合
                    accessCpuData.OwnUnitType == OwnUnitType.Other 
                )
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// [接続方式=イーサネットかつ、アクセス先CPU側のオペレーションモードが他局モードかつ、他局の設置場所がマルチCPU間高速通信ユニット(アドレス指定)以外]
        /// になっているかの判定（DLP用）
        /// </summary>
        /// <param name="accessCpuData">アクセス先CPU</param>
        /// <returns>指定されているならTrue、そうでないならFalse</returns>
        public bool Ver4System_AccessCpuNetworkTargetStationNo(AccessCpuData accessCpuData)
        {
            bool bResult = false;

            // Requires Ethernet, an own unit type of Direct, Other, Cclink or Melsecnet, and an
            // IOtherUnitStationNo of 0. A nonzero station number gives false.
            if (accessCpuData != null &&
                //接続方式=イーサネットの場合
                accessCpuData.AccessCpuType == AccessCpuType.Ethernet)
            {
                //指定ユニット=ダイレクト、他局、CC-Link、MELSECNET/H(モード指定あり)、MELSECNET/10(モード指定あり)
                if (
                    accessCpuData.OwnUnitType == OwnUnitType.Direct ||
                    accessCpuData.OwnUnitType == OwnUnitType.Other || 
                    accessCpuData.OwnUnitType == OwnUnitType.Cclink || 
                    accessCpuData.OwnUnitType == OwnUnitType.Melsecnet || 
                    (accessCpuData.OwnUnitType == OwnUnitType.Melsecnet && accessCpuData.OtherUnitType == OtherUnitType.Other)
                    )
                 {
                     //局番=0の場合
                     if (accessCpuData.IOtherUnitStationNo == 0)
                    {
                        bResult = true;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// [他ネットワーク経由のアクセス=Ture、かつ、接続先CPUがイーサネットユニット、CC-Linkユニット、MELSECNETユニット（モード指定有り）、
        /// または、MELSECNETユニット（モード指定無し）の他局モードでない場合（接続先2のメール送付が有効になっている場合も含みます）で、
        /// 接続先1のネットワーク種別=マルチCPU間高速通信ユニット(アドレス指定)]
        /// になっているかの判定（DLP用）
        /// </summary>
        /// <param name="accessCpuData">アクセス先CPU</param>
        /// <returns>指定されているならTrue、そうでないならFalse</returns>
        public bool Ver4System_AccessCpuCoExNetworkModuleType(AccessCpuData accessCpuData)
        {
            // Needs Ethernet, relay access switched on (BRelay), and a relay unit type of Other.
            bool bResult = false;

            if (accessCpuData != null &&
                //接続方式=イーサネットの場合
                accessCpuData.AccessCpuType == AccessCpuType.Ethernet &&
                accessCpuData.BRelay &&
                //他ネットワーク指定ユニットが他局の場合
                 accessCpuData.DifferentNetworkUnitType == DifferentNetworkUnitType.Other
                )
            {
                        bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// [他ネットワーク経由のアクセス=Ture、かつ、接続先CPUがイーサネットユニット、CC-Linkユニット、MELSECNETユニット（モード指定有り）、または、
        /// MELSECNETユニット（モード指定無し）の他局モードでない場合（接続先2のメール送付が有効になっている場合も含みます）で、
        /// 接続先1のネットワーク種別がマルチCPU間高速通信ユニット(アドレス指定)以外]
        /// になっているかの判定（DLP用）
        /// </summary>
        /// <param name="accessCpuData">アクセス先CPU</param>
        /// <returns>指定されているならTrue、そうでないならFalse</returns>
        public bool Ver4System_AccessCpuCoExNetworkTargetStationNo(AccessCpuData accessCpuData)
        {
            // Needs Ethernet and relay access. The relay unit type must be Direct, Other, Cclink
            // or Melsecnet, and the relay station number must be 0.
            bool bResult = false;

            if (accessCpuData != null &&
                //接続方式=イーサネットの場合
                accessCpuData.AccessCpuType == AccessCpuType.Ethernet &&
                //他ネットワーク経由のアクセスが有効な場合
                accessCpuData.BRelay)
            {
                //他ネットワーク指定ユニットがダイレクト、他局、CC-Link、MELSECNET/H(モード指定あり)の場合
                if (
                    accessCpuData.DifferentNetworkUnitType == DifferentNetworkUnitType.Direct ||
                    accessCpuData.DifferentNetworkUnitType == DifferentNetworkUnitType.Other ||
                    accessCpuData.DifferentNetworkUnitType == DifferentNetworkUnitType.Cclink ||
                    accessCpuData.DifferentNetworkUnitType == DifferentNetworkUnitType.Melsecnet
                    )
                 {
                     //局番=0の場合
                     if (accessCpuData.IDifferentNetworkUnitStationNo == 0)
                     {
                        bResult = true;
                     }
                }
            }

            return bResult;
        }

        #endregion

        #region Ver5.0に向けた変更を反映させる

        // Ver5.0変更箇所：CSVヘッダ情報追加
        /// <summary>
        /// CSVヘッダ情報ありの取得
        /// </summary>
        /// <param name="index">ロギング設定番号</param>
        /// <returns>CSVヘッダ情報あり指定で、かつ、CSVヘッダ情報のチェックがついていたらTrue、そうでないならFalse。</returns>
        public bool Ver5Logging_CsvHeaderEnabled(int index)
        {
            // Three conditions must all hold: the application-wide CSV header switch from
            // AppBaseManager, CSV output for this logging entry, and the entry's own CSV header
            // flag.
            bool bResult = false;

            if (AppBaseManager.GetInstance().IsCsvHeaderEnabled &&
                settingData.LoggingSettingDataArray[index].LoggingTypeData.FileTypeData.BCsv &&
                settingData.LoggingSettingDataArray[index].LoggingCsvData.CsvHeaderData.BCsvHeader)
            {
                bResult = true;
            }

            return bResult;
        }

        // Ver5.0変更箇所：CSVヘッダ情報追加
        /// <summary>
        /// CSVヘッダ情報ありの取得
        /// </summary>
        /// <param name="index">イベント設定番号</param>
        /// <returns>CSVヘッダ情報あり指定で、かつ、CSVヘッダ情報のチェックがついていたらTrue、そうでないならFalse。</returns>
        public bool Ver5Event_CsvHeaderEnabled(int index)
        {
            // Event version of the three-part CSV header test, reading the event's FileTypeData
            // and EventCsvData.
            bool bResult = false;

            if (AppBaseManager.GetInstance().IsCsvHeaderEnabled &&
                settingData.EventSettingDataArray[index].FileTypeData.BCsv &&
                settingData.EventSettingDataArray[index].EventCsvData.CsvHeaderData.BCsvHeader)
            {
                bResult = true;
            }

            return bResult;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// ロギング設定のDataEabled属性取得
        /// </summary>
        /// <param name="index1">ロギング設定番号</param>
        /// <returns>取得DataEabled属性値</returns>
        public bool Ver5Logging_DataEnabled(int index1)
        {
            // A null logging entry returns false. Otherwise device slots 0 to MAXDEVNUM-1 are read
            // directly, so the device array needs at least that many entries. The scan stops at
            // the first device the range check accepts.
            bool bResult = false;
            LoggingSettingData lsd = settingData.LoggingSettingDataArray[index1];
            if (lsd != null)
            {
                //デバイス配列を256回ループする
                for (int i = 0; i < MAXDEVNUM; i++)
                {
                    DeviceData dd = lsd.DeviceDataArray[i];
                    if (dd != null)
                    {
                        bool res = this.Ver5Logging_DataEnabled(index1, i);
                        if (res)
                        {
                            bResult = true;
                            break;
                        }
                    }
                }
            }
            return bResult;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// イベント設定のDataEabled属性取得
        /// </summary>
        /// <param name="index1">イベント設定番号</param>
        /// <returns>取得DataEabled属性値</returns>
        public bool Ver5Event_DataEnabled(int index1)
        {
            // Event version of the device scan, with the same array-length requirement and early
            // exit.
            bool bResult = false;
            EventSettingData esd = settingData.EventSettingDataArray[index1];
            if (esd != null)
            {
                //デバイス配列を256回ループする
                for (int i = 0; i < MAXDEVNUM; i++)
                {
                    DeviceData dd = esd.DeviceDataArray[i];
                    if (dd != null)
                    {
                        bool res = this.Ver5Event_DataEnabled(index1, i);
                        if (res)
                        {
                            bResult = true;
                            break;
                        }
                    }
                }
            }
            return bResult;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// レポート設定のDataEabled属性取得
        /// </summary>
        /// <param name="index1">レポート設定番号</param>
        /// <returns>取得DataEabled属性値</returns>
        public bool Ver5Report_DataEnabled(int index1)
        {
            // Report version of the device scan; each device is checked with its output count.
            bool bResult = false;
            ReportSettingData rsd = settingData.ReportSettingDataArray[index1];
            if (rsd != null)
            {
                //デバイス配列を256回ループする
                for (int i = 0; i < MAXDEVNUM; i++)
                {
                    DeviceData dd = rsd.DeviceDataArray[i];
                    if (dd != null)
                    {
                        bool res = this.Ver5Report_DataEnabled(index1, i);
                        if (res)
                        {
                            bResult = true;
                            break;
                        }
                    }
                }
            }
            return bResult;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// ロギング設定のデバイス欄のDataEabled属性取得(F対応判定)
        /// </summary>
        /// <param name="index1">ロギング設定番号</param>
        /// <param name="index2">ロギング設定の指定デバイス番号</param>
        /// <returns>デバイスの許容可否</returns>
        public bool Ver5Logging_DataEnabled(int index1, int index2)
        {
            // Overload for a single device slot. The device must be non-null, because its fields
            // are read directly; the callers check this before calling.
            bool bResult = false;

            DeviceData dd = settingData.LoggingSettingDataArray[index1].DeviceDataArray[index2];

            // Logging devices are checked with a count of 1.
            bResult = IsDeviceEndVer5(dd.StrDeviceStart, dd.DataType, dd.ISize, 1);
            return bResult;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// イベント設定のデバイス欄のDataEabled属性取得(F対応判定)
        /// </summary>
        /// <param name="index1">イベント設定番号</param>
        /// <param name="index2">イベント設定の指定デバイス番号</param>
        /// <returns>デバイスの許容可否</returns>
        public bool Ver5Event_DataEnabled(int index1, int index2)
        {
            bool bResult = false;

            // Event device, also checked with a count of 1.
            DeviceData dd = settingData.EventSettingDataArray[index1].DeviceDataArray[index2];

            bResult = IsDeviceEndVer5(dd.StrDeviceStart, dd.DataType, dd.ISize, 1);
            return bResult;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// レポート設定のデバイス欄のDataEabled属性取得(F対応判定)
        /// </summary>
        /// <param name="index1">レポート設定番号</param>
        /// <param name="index2">レポート設定の指定デバイス番号</param>
        /// <returns>デバイスの許容可否</returns>
        public bool Ver5Report_DataEnabled(int index1, int index2)
        {
            bool bResult = false;

            DeviceData dd = settingData.ReportSettingDataArray[index1].DeviceDataArray[index2];
            //報告はCPU取得点数なので、固定値1指定はできない
            //各進捗データで集計
            int iCnt = DataManager.GetDeviceDataDeviceCount(SettingType.Report, index1, index2);
            bResult = IsDeviceEndVer5(dd.StrDeviceStart, dd.DataType, dd.ISize, iCnt);
            return bResult;
        }
        #endregion

        #region Ver6.0に向けた変更を反映させる
        // Ver6.0変更箇所：システム設定の[ユーザ情報設定]にある、[イベント出力タイミング-権限]のチェック追加
        /// <summary>
        /// [イベント出力タイミング-権限]の取得
        /// </summary>
        /// <param name="index">ユーザ設定番号</param>
        /// <returns>ユーザ設定番号においてイベント出力タイミング指定を許可で、かつ、権限管理を使用するがTrueならTrue、そうでないならFalse。</returns>
        public bool Ver6System_AcountExEvent(int index)
        {
            // Same gates as Ver3System_AcountRecipe: authentication on and ReadWrite authority.
            // BExEvent decides the result.
            AccountData accountData = settingData.SystemSettingData.AccountData;
            if (accountData.BAuthentication == false)
            {
                return false;
            }

            bool bResult = false;
            AccountDetailData accountDetailData = accountData.AccountDetailDataArray[index];
            if (accountDetailData != null)
            {
                if (accountDetailData.AuthorityType == AuthorityType.ReadWrite)
                {
                    bResult = accountDetailData.BExEvent;
                }
                else
                {
                    return false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// システム設定の[運用モード]にある[イベント出力タイミング]のチェック追加
        /// </summary>
        /// <returns>システム設定の[運用モード]にある[イベント出力タイミング]がTrueならTrue、そうでないならFalse。</returns>
        public bool Ver6System_ExEventMode()
        {
            // Returns the operation-mode flag as is.
            return settingData.SystemSettingData.OperationModeData.BExEventMode;
        }

        /// <summary>
        /// イベント出力タイミング設定がVer6.0を必要とするかを判定する
        /// </summary>
        /// <returns>常にTrue</returns>
        public bool Ver6ExEvent_ExEvent()
        {
            // Takes no index and always returns true, so any existing event-output-timing entry is
            // treated as needing version 6.
            return true;
        }

        #endregion

        #region Verチェック処理のstatic
        /// <summary>
        /// バージョンチェックの内容デバイス範囲チェック
        /// </summary>
        /// <param name="device">対象デバイス名</param>
        /// <param name="dataType">データ形式</param>
        /// <param name="size">デバイス点数</param>
        /// <param name="count">チェック対象デバイス数</param>
        /// <returns>拡張範囲のデバイスならtrue、それ以外はfalse</returns>

        public static bool IsDeviceEndVer5(string device, DataType dataType, int size, int count)
        {
            // Returns true only when the device string matches one of four patterns (K-digit bit,
            // D, W or ZR) and the last device it consumes lies above that pattern's iMaxDevDec and
            // at or below its iMaxDevHex. Any parse failure or unmatched pattern returns false.
            // The string is upper-cased first, so lowercase input matches.
            AppCheckResult result;

            string upperDevice = device.ToUpper();

            int deviceNumber = 0, settingNumber = 0, iHex = 0;
            bool isMode1 = false, isMode2 = false, isMatched = false;
            int iMaxDevDec = 0, iMaxDevHex = 0;
            Match match;
            string strNum;

            // -----
            // 桁指定ビット
            // -----
            // デバイス指定の文字列比較を行う
            if (isMatched == false)
            {
                // K1–K8 followed by B and 1 to 5 hex digits, or B alone. Only when the K digit is
                // present does isMode1 apply; a plain B device falls to the general branch below.
                match = Regex.Match(upperDevice, @"^((K)([1-8]))?(B)([0-9A-F]{1,5})$");
                if (match.Success)
                {
                    strNum = match.Groups[3].Value;
                    if (string.IsNullOrEmpty(strNum) == false)
                    {
                        isMode1 = true;
                        // Group 3 is the digit after K, read as decimal.
                        result = GetNumberValue(strNum, NumberType.Dec, out deviceNumber);
                        if (result.IsError)
                        {
                            return false;
                        }
                    }
                    strNum = match.Groups[5].Value;
                    // Group 5 is the B device number, always read as hex.
                    result = GetNumberValue(strNum, NumberType.Hex, out settingNumber);
                    if (result.IsError)
                    {
                        return false;
                    }
                    // Upper bounds for this pattern: the consumed device must end above the first
                    // value and at or below the second.
                    iMaxDevDec = 0xFFFF;
                    iMaxDevHex = 0x9FFFF;
                    isMatched = true;
                }
            }
            // -----
            // ワードデバイス
            // -----
            // デバイス指定の文字列比較を行う
            if (isMatched == false)
            {
                // D devices take a decimal number of up to 7 digits with an optional dot and one
                // hex bit digit. The bit digit switches on isMode2.
                match = Regex.Match(upperDevice, @"^(D)([0-9]{1,7})((\.)([0-9A-F]))?$");
                if (match.Success)
                {
                    strNum = match.Groups[2].Value;
                    result = GetNumberValue(strNum, NumberType.Dec, out settingNumber);
                    if (result.IsError)
                    {
                        return false;
                    }

                    strNum = match.Groups[5].Value;
                    if (string.IsNullOrEmpty(strNum) == false)
                    {
                        isMode2 = true;
                        // The bit position after the dot is a single hex digit, 0 to F.
                        result = GetNumberValue(strNum, NumberType.Hex, out iHex);
                        if (result.IsError)
                        {
                            return false;
                        }
                    }
                    // Bounds for the D pattern, checked further down.
                    iMaxDevDec = 0x4057FF;
                    iMaxDevHex = 0x4AEBFF;
                    isMatched = true;
                }
            }
            // デバイス指定の文字列比較を行う
            if (isMatched == false)
            {
                // W devices take a hex number of up to 6 digits; otherwise they are handled like
                // D.
                match = Regex.Match(upperDevice, @"^(W)([0-9A-F]{1,6})((\.)([0-9A-F]))?$");
                if (match.Success)
                {
                    strNum = match.Groups[2].Value;
                    result = GetNumberValue(strNum, NumberType.Hex, out settingNumber);
                    if (result.IsError)
                    {
                        return false;
                    }
                    strNum = match.Groups[5].Value;
                    if (string.IsNullOrEmpty(strNum) == false)
                    {
                        isMode2 = true;
                        result = GetNumberValue(strNum, NumberType.Hex, out iHex);
                        if (result.IsError)
                        {
                            return false;
                        }
                    }
                    // W shares the D bounds.
                    iMaxDevDec = 0x4057FF;
                    iMaxDevHex = 0x4AEBFF;
                    isMatched = true;
                }
            }
            // デバイス指定の文字列比較を行う
            if (isMatched == false)
            {
                // ZR devices take a decimal number like D, but have their own bounds.
                match = Regex.Match(upperDevice, @"^(ZR)([0-9]{1,7})((\.)([0-9A-F]))?$");
                if (match.Success)
                {
                    strNum = match.Groups[2].Value;
                    result = GetNumberValue(strNum, NumberType.Dec, out settingNumber);
                    if (result.IsError)
                    {
                        return false;
                    }
                    strNum = match.Groups[5].Value;
                    if (string.IsNullOrEmpty(strNum) == false)
                    {
                        isMode2 = true;
                        result = GetNumberValue(strNum, NumberType.Hex, out iHex);
                        if (result.IsError)
                        {
                            return false;
                        }
                    }
                    iMaxDevDec = 0x3FD7FF;
                    iMaxDevHex = 0x49FFFF;
                    isMatched = true;
                }

            }

            // どのパターンの文字列比較にも一致しなかった場合には、falseを返して終了する。
            if (isMatched == false)
            {
                // Device strings that match none of the four patterns are never reported as
                // extended-range devices.
                return false;
            }


            // 指定デバイスの各パターンの範囲をチェックする。
            // 指定開始デバイス値が0未満、又は上限を超えていたら、falseとする。
            if (settingNumber < 0
                || settingNumber > iMaxDevHex)
            {
                // A start number above the pattern's upper bound returns false before any point
                // count is computed.
                return false;
            }

            // Total points consumed: the per-device point count from DataManager multiplied by the
            // number of repetitions passed in.
            int iDevType = DataManager.GetDeviceDataPoints(dataType, size) * count;
            // 桁指定ビットデバイスの場合
            if (isMode1)
            {
                // For a K-digit bit device each digit consumes 4 bits. Example: K4B10 gives
                // settingNumber 0x10 = 16 and deviceNumber 4, so the last consumed point is 16 +
                // (4 × 4 − 1) = 31. That is not above the lower bound, so the result is false.
                int in16ConsumDevPoint = settingNumber + ((deviceNumber * 4) - 1);
                if (iMaxDevDec < in16ConsumDevPoint && in16ConsumDevPoint <= iMaxDevHex)
                {
                    return true;
                }
            }
            // ワードデバイスのビット指定の場合
            else if (isMode2)
            {
                // For a word device with a bit suffix, the bit offset plus the points minus one is
                // converted into whole 16-bit words. Example: D100.5 with 20 points gives 100 + (5
                // + 19) / 16 = 100 + 1 = 101.
                int in16ConsumDevPoint = settingNumber + ((iHex + (iDevType - 1)) / 16);
                if (iMaxDevDec < in16ConsumDevPoint && in16ConsumDevPoint <= iMaxDevHex)
                {
                    return true;
                }
            }
            // それ以外のデバイスの場合
            else
            {
                // Plain devices end at start + points − 1. For example, start 10 with 4 points
                // ends at 13.
                int in16ConsumDevPoint = settingNumber + (iDevType - 1);
                if (iMaxDevDec < in16ConsumDevPoint && in16ConsumDevPoint <= iMaxDevHex)
                {
                    return true;
                }
            }
            // Reached when the end point is at or below the lower bound, or above the upper bound.
            return false;
        }
        /// <summary>
        /// 数値を取得する(Ver.F)
        /// </summary>
        /// <param name="text">[IN]入力文字列</param>
        /// <param name="numberType">[IN]進数種別</param>
        /// <param name="value">[OUT]変換後の数値情報</param>
        /// <returns>
        /// 数値変換ができなかった場合はエラー  
        /// 制御文字・半角空白の入力もエラー
        /// 未入力の場合も変換ができないのでエラー
        /// </returns>
        public static AppCheckResult GetNumberValue(string text, NumberType numberType, out int value)
        {
            // value is set to 0 first, so it is 0 whenever an error result is returned.
            value = 0;
            try
            {
                if (numberType == NumberType.Hex)
                {
                    // Hex text is parsed with base 16; the regex groups supplying it contain only
                    // 0–9 and A–F.
                    value = Convert.ToInt32(text, 16);
                }
                else
                {
                    value = Convert.ToInt32(text, 10);
                }
                // A default AppCheckResult means success. Callers check IsError.
                return new AppCheckResult();
            }
            catch
            {
                // Any exception from the conversion, for example empty or overflowing text, is
                // turned into a device check error result instead of propagating.
                return new AppCheckResult(new Data.Error.DeviceCheckError(new AppErrorCode()));
            }
        }
        #endregion

        #region Ver2.0から対応する取得処理

        #region  Ver.2.0.0
        // Ver.2.0.0
        private List<int> GetIndexListOfVer2AddDateForLogging()
        {
            // Loops to MAXLOGGINGSETTINGNUM rather than to the array length, so
            // LoggingSettingDataArray must have at least that many slots.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.LoggingSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Logging_SaveFileNameAddDate(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2AddTimeForLogging()
        {
            // Add-time twin of the list above, same bound and null skipping.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.LoggingSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Logging_SaveFileNameAddTime(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2AddDateForEvent()
        {
            // Event add-date indexes, looping to MAXEVENTSETTINGNUM.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.EventSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Event_SaveFileNameAddDate(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2AddTimeForEvent()
        {
            // Event add-time indexes.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.EventSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Event_SaveFileNameAddTime(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2AddDateForReport()
        {
            // Report add-date indexes, looping to MAXREPORTSETTINGNUM.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.ReportSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Report_SaveFileNameAddDate(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2AddTimeForReport()
        {
            // Report add-time indexes.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.ReportSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Report_SaveFileNameAddTime(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2DetailedForLogging()
        {
            // Logging Detail-type indexes.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.LoggingSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Logging_SaveFileNameDetail(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2DetailedForEvent()
        {
            // Event Detail-type indexes.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.EventSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Event_SaveFileNameDetail(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2DetailedForReport()
        {
            // Report Detail-type indexes.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {

                // 要素がnullの場合は対象外
                if (settingData.ReportSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Report_SaveFileNameDetail(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2DataConditionsForLogging()
        {
            // Logging indexes with a simple Device file change condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.LoggingSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Logging_FileChangeTiming_CondtionAndData(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2DataConditionsForEvent()
        {
            // Event indexes with a simple Device file change condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.EventSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Event_FileChangeTiming_CondtionAndData(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        private List<int> GetIndexListOfVer2SavedForLayout(int index)
        {
            // Layouts of one report, looping to MAXLAYOUTNUM. The report at index must be
            // non-null; the caller checks this before calling.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLAYOUTNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.ReportSettingDataArray[index].ReportLayoutDataArray[i] != null)
                {
                    bool bResult = Ver2Report_OutputSourceFileSaved(index, i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        private List<int> GetIndexListOfVer2StoredForLayout(int index)
        {
            // Accumulating-source layouts of one report, with the same preconditions as the Saved
            // version.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLAYOUTNUM; ++i)
            {

                // 要素がnullの場合は対象外
                if (settingData.ReportSettingDataArray[index].ReportLayoutDataArray[i] != null)
                {
                    bool bResult = Ver2Report_OutputSourceFileAccumulating(index, i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<IndexPair> GetIndexListOfVer2SavedForReport()
        {
            // Expands each report's layout list into pairs. Example: report 2 with Saved layouts 0
            // and 5 contributes (2, 0) and (2, 5), after all pairs from reports 0 and 1.
            List<IndexPair> ListIndex = new List<IndexPair>();

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.ReportSettingDataArray[i] != null)
                {
                    List<int> ListIndexForLayout = GetIndexListOfVer2SavedForLayout(i);
                    for (int j = 0; j < ListIndexForLayout.Count; ++j)
                    {
                        IndexPair ip = new IndexPair(i, ListIndexForLayout[j]);
                        ListIndex.Add(ip);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<IndexPair> GetIndexListOfVer2StoredForReport()
        {
            // Same pair expansion for Accumulating-source layouts.
            List<IndexPair> ListIndex = new List<IndexPair>();


            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                // 要素がnullの場合は対象外
                if (settingData.ReportSettingDataArray[i] != null)
                {
                    List<int> ListIndexForLayout = GetIndexListOfVer2StoredForLayout(i);
                    for (int j = 0; j < ListIndexForLayout.Count; ++j)
                    {
                        IndexPair ip = new IndexPair(i, ListIndexForLayout[j]);
                        ListIndex.Add(ip);
                    }
                }
            }

            return ListIndex;
        }

        // Ver.2.0.0
        private List<int> GetIndexListOfVer2DatalogginFileChangingForReport()
        {
            // Report indexes whose trigger uses a Trigger-type condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {

                // 要素がnullの場合は対象外
                if (settingData.ReportSettingDataArray[i] != null)
                {
                    bool bResult = Ver2Report_CreateTriggerChangindLoggingFile(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }
        #endregion

        #region  Ver.3.3
        // Ver3.3変更箇所：変更仕様書⑩4.1.1.1 システム設定画面
        // 1
        private List<int> GetIndexListOfVer3_System_AcountRecipe()
        {
            // Returns an empty list early when authentication is off, matching the early false in
            // Ver3System_AcountRecipe.
            List<int> ListIndex = new List<int>();

            if (settingData.SystemSettingData.AccountData.BAuthentication == false)
            {
                return ListIndex;
            }

            for (int i = 0; i < MAXACCOUNTINFO; ++i)
            {
                if (settingData.SystemSettingData.AccountData.AccountDetailDataArray[i] != null)
                {
                    bool bResult = Ver3System_AcountRecipe(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver3.3変更箇所：変更仕様書⑩4.1.1.2 ロギング設定画面
        // 1
        private List<int> GetIndexListOfVer3_Logging_MailContentTypeDetail()
        {
            // Logging entries that send mail with Detail content.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver3Logging_MailContentTypeDetail(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 2
        private List<int> GetIndexListOfVer3_Logging_GeneralSamplingTypeTimeInterval()
        {
            // Logging entries in Normal mode with an Interval unit.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver3Logging_GeneralSamplingTypeTimeInterval(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 3
        private List<int> GetIndexListOfVer3_Logging_TriggerConditionUseTimeInterval()
        {
            // Trigger-type logging entries with an Interval condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver3Logging_TriggerConditionUseTimeInterval(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 4
        private List<int> GetIndexListOfVer3_Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition()
        {
            // Logging entries with a simple Interval file change condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver3Logging_FileChangeTimingConditionUseTimeIntervalForSimpleCondition(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 5
        private List<int> GetIndexListOfVer3_Logging_IsComplexFileChangeTimingCondition()
        {
            // Logging entries with a complex file change condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver3Logging_IsComplexFileChangeTimingCondition(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver3.3変更箇所：変更仕様書⑩4.1.1.3 イベント設定画面
        // 1
        private List<int> GetIndexListOfVer3_Event_MailContentTypeDetail()
        {
            // Event entries that send mail with Detail content.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver3Event_MailContentTypeDetail(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 2
        private List<int> GetIndexListOfVer3_Event_EmailNoticeUseTag()
        {
            // Event entries whose mail notice uses tags.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver3Event_EmailNoticeUseTag(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 3
        private List<int> GetIndexListOfVer3_Event_GeneralSamplingTypeTimeInterval()
        {
            // Event entries in Normal mode with an Interval unit.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver3Event_GeneralSamplingTypeTimeInterval(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 4
        private List<int> GetIndexListOfVer3_Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition()
        {
            // Event entries with a simple Interval file change condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver3Event_FileChangeTimingConditionUseTimeIntervalForSimpleCondition(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 5
        private List<int> GetIndexListOfVer3_Event_IsComplexFileChangeTimingCondition()
        {
            // Event entries with a complex file change condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver3Event_IsComplexFileChangeTimingCondition(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver3.3変更箇所：変更仕様書⑩4.1.1.4 レポート設定画面
        // 1
        private List<int> GetIndexListOfVer3_Report_MailContentTypeDetail()
        {
            // Report entries that send mail with Detail content.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                ReportSettingData reportSettingData = settingData.ReportSettingDataArray[i];
                if (reportSettingData != null)
                {
                    bool bResult = Ver3Report_MailContentTypeDetail(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 2
        private List<int> GetIndexListOfVer3_Report_GeneralSamplingTypeTimeInterval()
        {
            // Report entries with a Normal collection interval and Interval unit.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                ReportSettingData reportSettingData = settingData.ReportSettingDataArray[i];
                if (reportSettingData != null)
                {
                    bool bResult = Ver3Report_GeneralSamplingTypeTimeInterval(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // 3
        private List<int> GetIndexListOfVer3_Report_TriggerConditionUseTimeInterval()
        {
            // Report entries with an Interval trigger condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                ReportSettingData reportSettingData = settingData.ReportSettingDataArray[i];
                if (reportSettingData != null)
                {
                    bool bResult = Ver3Report_TriggerConditionUseTimeInterval(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }
        #endregion

        #region  Ver.4.0
        // Ver4.0 保存ファイル変更タイミングの設定の有無
        private List<int> GetIndexListOfVer4_Logging_SaveFileChangeType()
        {
            // Logging entries whose file-change option count is not exactly one.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver4Logging_SaveFileChangeType(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver4.0 ロギングファイル変更行数
        private List<int> GetIndexListOfVer4_Logging_SaveFileChangeLine()
        {
            // Logging entries whose line limit exceeds 65535.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver4Logging_SaveFileChangeLine(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver4.0 ファイルフォルダ日付-日付
        private List<int> GetIndexListOfVer4_Logging_SaveFileDateType()
        {
            // Logging entries whose enabled date type is Condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver4Logging_SaveFileDateType(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver4.0 保存ファイル変更タイミングの設定の有無
        private List<int> GetIndexListOfVer4_Event_SaveFileChangeType()
        {
            // Event entries whose file-change option count is not exactly one.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver4Event_SaveFileChangeType(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver4.0 イベント出力ファイル変更行数
        private List<int> GetIndexListOfVer4_Event_SaveFileChangeLine()
        {
            // Event entries whose line limit exceeds 65535.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver4Event_SaveFileChangeLine(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver4.0 ファイルフォルダ日付-日付
        private List<int> GetIndexListOfVer4_Event_SaveFileDateType()
        {
            // Event entries whose enabled date type is Condition.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver4Event_SaveFileDateType(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        private List<int> GetIndexListVer4System_AccessCpuNetworkModuleType()
        {
            // Loops to MAXACCESSCPUINFO over the access CPU array and passes each non-null object
            // to the predicate.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXACCESSCPUINFO; ++i)
            {
                AccessCpuData accessCpuData = settingData.SystemSettingData.AccessCpuDataArray[i];
                if (accessCpuData != null)
                {
                    bool bResult = Ver4System_AccessCpuNetworkModuleType(accessCpuData);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        private List<int> GetIndexListVer4System_AccessCpuNetworkTargetStationNo()
        {
            // Access CPUs with a listed own unit type and station 0.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXACCESSCPUINFO; ++i)
            {
                AccessCpuData accessCpuData = settingData.SystemSettingData.AccessCpuDataArray[i];
                if (accessCpuData != null)
                {
                    bool bResult = Ver4System_AccessCpuNetworkTargetStationNo(accessCpuData);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        private List<int> GetIndexListVer4System_AccessCpuCoExNetworkModuleType()
        {
            // Access CPUs using relay access through a unit of type Other.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXACCESSCPUINFO; ++i)
            {
                AccessCpuData accessCpuData = settingData.SystemSettingData.AccessCpuDataArray[i];
                if (accessCpuData != null)
                {
                    bool bResult = Ver4System_AccessCpuCoExNetworkModuleType(accessCpuData);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        private List<int> GetIndexListVer4System_AccessCpuCoExNetworkTargetStationNo()
        {
            // Access CPUs using relay access through a listed unit type at station 0.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXACCESSCPUINFO; ++i)
            {
                AccessCpuData accessCpuData = settingData.SystemSettingData.AccessCpuDataArray[i];
                if (accessCpuData != null)
                {
                    bool bResult = Ver4System_AccessCpuCoExNetworkTargetStationNo(accessCpuData);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        #endregion

        #region  Ver.5.0

        // Ver5.0変更箇所：CSVヘッダ情報追加
        /// <summary>
        /// CSVヘッダ情報ありになっている[ロギング設定]番号リストの取得
        /// </summary>
        /// <returns>[ロギング設定]番号リスト</returns>
        public List<int> GetIndexListVer5Logging_CsvHeaderEnabled()
        {
            // Public, so callers can rebuild this list at any time. The result then reflects the
            // current application switch and settings, not the values from construction.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    bool bResult = Ver5Logging_CsvHeaderEnabled(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver5.0変更箇所：CSVヘッダ情報追加
        /// <summary>
        /// CSVヘッダ情報ありになっている[イベント設定]番号リストの取得
        /// </summary>
        /// <returns>[イベント設定]番号リスト</returns>
        public List<int> GetIndexListVer5Event_CsvHeaderEnabled()
        {
            // Public event counterpart; it is empty whenever the application-wide CSV header
            // switch is off.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    bool bResult = Ver5Event_CsvHeaderEnabled(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// ロギング設定のデバイス配列中でF対応化していないデバイスの一覧取得
        /// </summary>
        /// <returns>[ロギング設定]番号、[デバイス]インデックス番号リスト</returns>
        public List<Point> GetIndexListVer5Logging_DataEnabled()
        {
            // Visits every device slot 0 to MAXDEVNUM-1 of every non-null logging entry. Each
            // accepted device becomes Point(X = setting index, Y = device slot).
            List<Point> ListIndex = new List<Point>();

            //ロギング数
            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    //デバイス数
                    for (int j = 0; j < MAXDEVNUM; j++)
                    {
                        DeviceData deviceData = loggingSettingData.DeviceDataArray[j];
                        if (deviceData != null)
                        {
                            bool bResult = Ver5Logging_DataEnabled(i, j);
                            if (bResult)
                            {
                                ListIndex.Add(new Point(i, j));
                            }
                        }
                    }
                }
            }

            return ListIndex;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// イベント設定のデバイス配列中でF対応化していないデバイスの一覧取得
        /// </summary>
        /// <returns>[イベント設定]番号、[デバイス]インデックス番号リスト</returns>
        public List<Point> GetIndexListVer5Event_DataEnabled()
        {
            // Event counterpart, producing the same Point layout.
            List<Point> ListIndex = new List<Point>();

            //イベント数
            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    //デバイス数
                    for (int j = 0; j < MAXDEVNUM; j++)
                    {
                        DeviceData deviceData = eventSettingData.DeviceDataArray[j];
                        if (deviceData != null)
                        {
                            bool bResult = Ver5Event_DataEnabled(i, j);
                            if (bResult)
                            {
                                ListIndex.Add(new Point(i, j));
                            }
                        }
                    }
                }
            }

            return ListIndex;
        }

        // Ver5.0変更箇所：データ記録点数増加
        /// <summary>
        /// レポート設定のデバイス配列中でF対応化していないデバイスの一覧取得
        /// </summary>
        /// <returns>[レポート設定]番号、[デバイス]インデックス番号リスト</returns>
        public List<Point> GetIndexListVer5Report_DataEnabled()
        {
            // Report counterpart. The per-device check includes the output count from DataManager.
            List<Point> ListIndex = new List<Point>();

            //レポート数
            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                ReportSettingData reportSettingData = settingData.ReportSettingDataArray[i];
                if (reportSettingData != null)
                {
                    //デバイス数
                    for (int j = 0; j < MAXDEVNUM; j++)
                    {
                        DeviceData deviceData = reportSettingData.DeviceDataArray[j];
                        if (deviceData != null)
                        {
                            bool bResult = Ver5Report_DataEnabled(i, j);
                            if (bResult)
                            {
                                ListIndex.Add(new Point(i, j));
                            }
                        }
                    }
                }
            }

            return ListIndex;
        }
        #endregion

        #region  Ver.6.0

        /// <summary>
        /// [イベント出力タイミング-権限]が許可になっている[ユーザ設定]番号リストの取得
        /// </summary>
        /// <returns>[イベント出力タイミング-権限]が許可になっている[ユーザ設定]番号リスト</returns>
        private List<int> GetIndexListVer6System_AcountExEvent()
        {
            // Empty list when authentication is off. Otherwise it holds the ReadWrite accounts
            // with BExEvent set, in slot order.
            List<int> ListIndex = new List<int>();

            if (settingData.SystemSettingData.AccountData.BAuthentication == false)
            {
                return ListIndex;
            }

            for (int i = 0; i < MAXACCOUNTINFO; ++i)
            {
                if (settingData.SystemSettingData.AccountData.AccountDetailDataArray[i] != null)
                {
                    bool bResult = Ver6System_AcountExEvent(i);
                    if (bResult)
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }

        /// <summary>
        /// 設定されている[イベント出力タイミング設定]番号リストの取得
        /// </summary>
        /// <returns>設定されている[イベント出力タイミング設定]番号リスト</returns>
        public List<int> GetIndexListVer6Event_ExEventModeEnabled()
        {
            // Adds every non-null event-output-timing slot, because the predicate always returns
            // true.
            List<int> ListIndex = new List<int>();

            for (int i = 0; i < MAXEXEVENTSETTINGNUM; ++i)
            {
                ExEventSettingData exEventSettingData = settingData.ExEventSettingDataArray[i];
                if (exEventSettingData != null)
                {
                    if (Ver6ExEvent_ExEvent())
                    {
                        ListIndex.Add(i);
                    }
                }
            }

            return ListIndex;
        }
        #endregion

        #region 名称一覧の取得
        /// <summary>
        /// [ロギング設定]の名称一覧の取得
        /// </summary>
        /// <returns>[ロギング設定]の名称一覧</returns>
        private string[] GetLoggingSettingNames()
        {
            // A fresh array of MAXLOGGINGSETTINGNUM slots; slots whose entry is null keep the
            // default null.
            string[] names = new string[MAXLOGGINGSETTINGNUM];

            for (int i = 0; i < MAXLOGGINGSETTINGNUM; ++i)
            {
                LoggingSettingData loggingSettingData = settingData.LoggingSettingDataArray[i];
                if (loggingSettingData != null)
                {
                    names[i] = loggingSettingData.StrLoggingName;
                }
            }

            return names;
        }

        /// <summary>
        /// [イベント設定]の名称一覧の取得
        /// </summary>
        /// <returns>[イベント設定]の名称一覧</returns>
        private string[] GetEventSettingNames()
        {
            // Event names, same layout and null handling as the logging names.
            string[] names = new string[MAXEVENTSETTINGNUM];

            for (int i = 0; i < MAXEVENTSETTINGNUM; ++i)
            {
                EventSettingData eventSettingData = settingData.EventSettingDataArray[i];
                if (eventSettingData != null)
                {
                    names[i] = eventSettingData.StrEventName;
                }
            }

            return names;
        }

        /// <summary>
        /// [レポート設定]の名称一覧の取得
        /// </summary>
        /// <returns>[レポート設定]の名称一覧</returns>
        private ReportSettingNamePair[] GetReportSettingNames()
        {
            // The pairs are a value type, so each slot can be written through the array index
            // without first creating an object. Every slot gets an empty report name and its own
            // layout-name array, even for reports that do not exist.
            ReportSettingNamePair[] reportSettingNamePairs = new ReportSettingNamePair[MAXREPORTSETTINGNUM];
            for (int i = 0; i < reportSettingNamePairs.Length; ++i)
            {
                reportSettingNamePairs[i].StrReportName = "";
                reportSettingNamePairs[i].StrLayoutNames = new string[MAXLAYOUTNUM];
            }

            for (int i = 0; i < MAXREPORTSETTINGNUM; ++i)
            {
                ReportSettingData reportSettingData = settingData.ReportSettingDataArray[i];
                if (reportSettingData != null)
                {
                    // Present reports overwrite the empty name. Layout names come from each
                    // layout's StrComment, and missing layouts stay null.
                    reportSettingNamePairs[i].StrReportName = reportSettingData.StrReportName;
                    for (int j = 0; j < MAXLAYOUTNUM; ++j)
                    {
                        ReportLayoutData reportLayoutData = reportSettingData.ReportLayoutDataArray[j];
                        if (reportLayoutData != null)
                        {
                            reportSettingNamePairs[i].StrLayoutNames[j] = reportLayoutData.StrComment;
                        }
                    }
                }
            }

            return reportSettingNamePairs;
        }

        /// <summary>
        /// [イベント出力タイミング設定]の名称一覧の取得
        /// </summary>
        /// <returns>[イベント出力タイミング設定]の名称一覧</returns>
        private string[] GetExEventSettingNames()
        {
            // One slot; the name comes from the event setting nested in the event-output-timing
            // entry.
            string[] exEventSettingNames = new string[MAXEXEVENTSETTINGNUM];

            for (int i = 0; i < MAXEXEVENTSETTINGNUM; ++i)
            {
                ExEventSettingData exEventSettingData = settingData.ExEventSettingDataArray[i];
                if (exEventSettingData != null)
                {
                    exEventSettingNames[i] = exEventSettingData.EventSettingData.StrEventName;
                }
            }

            return exEventSettingNames;
        }

        /// <summary>
        /// ユーザ情報名称一覧の取得
        /// </summary>
        /// <returns>ユーザ情報名称一覧</returns>
        private string[] GetAccountNames()
        {
            // Names are copied only when authentication is on; otherwise every slot stays null.
            string[] accountNames = new string[MAXACCOUNTINFO];

            if (settingData.SystemSettingData.AccountData.BAuthentication == true)
            {
                for (int i = 0; i < MAXACCOUNTINFO; ++i)
                {
                    if (settingData.SystemSettingData.AccountData.AccountDetailDataArray[i] != null)
                    {
                        accountNames[i] = settingData.SystemSettingData.AccountData.AccountDetailDataArray[i].StrUserName;
                    }
                }
            }
            return accountNames;
        }

        /// <summary>
        /// アクセス先CPU名称一覧の取得
        /// </summary>
        /// <returns>アクセス先CPU名称一覧</returns>
        private string[] GetAccessCpuNames()
        {
            // One slot per access CPU, null where the CPU entry is null.
            string[] accessCpuNames = new string[MAXACCESSCPUINFO];

            for (int i = 0; i < MAXACCESSCPUINFO; ++i)
            {
                if (settingData.SystemSettingData.AccessCpuDataArray[i] != null)
                {
                    accessCpuNames[i] = settingData.SystemSettingData.AccessCpuDataArray[i].StrAccessCpuName;
                }
            }

            return accessCpuNames;
        }
        #endregion

        #endregion
        #endregion
    }
}
