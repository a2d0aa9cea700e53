/*
 * Declares the public enumerations the settings screens share. LeaveFormType tells how the user
 * leaves the current screen. FormType names the kind of tree-view node. PageType names a page
 * inside a condition folder. The remaining enums choose number radix, output format, how device
 * data, labels and comments are shown, the device expression kind, the GD2 label-import screen and
 * the count-order display mode.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// カレント画面から次に移行するか否かを取得するEnum
    /// </summary>
    public enum LeaveFormType
    {
        SelectTree = 0,
        /// <summary>
        /// BtnOk and BtnCancel take 1 and 2 by following SelectTree = 0.
        /// </summary>
        BtnOk,
        BtnCancel,
    }
    
    /// <summary>
    /// ツリービュー上の状態を判別するenum
    /// </summary>
    public enum FormType
    {
        // 項目無し
        None = 0,
        /// <summary>
        /// FormType values 1 through 20 are written out, so each tree-node kind keeps a fixed
        /// integer however the members are reordered.
        /// </summary>
        Project = 1,
        SystemMenu = 2,
        SystemNetwork = 3,
        SystemTime = 4,
        SystemAccessCpu = 5,
        SystemFtp = 6,
        SystemMail = 7,
        SystemAccount = 8,
        SystemAutoStart = 9,
        SystemScan = 10,
        SystemCompactFlash = 11,
        SystemOperationMode = 12,
        LoggingSummary = 13,
        LoggingSetting = 14,
        EventSummary = 15,
        EventSetting = 16,
        ExEventSummary = 17,
        ExEventSetting = 18,
        ReportSummary = 19,
        ReportSetting = 20,
    }

    /// <summary>
    /// 条件画面の条件設定フォルダのページ区分
    /// </summary>
    public enum PageType
    {
        /// <summary>
        /// PageType numbers run without gaps from 1 to 30: Logging pages 1 to 10, Event 11 to 19,
        /// Report 20 to 25 and ExEvent 26 to 30, with None as 0.
        /// </summary>
        None = 0,
        LoggingType = 1,
        LoggingInterval = 2,
        LoggingData = 3,
        LoggingTrigger = 4,
        LoggingFilter = 5, 
        LoggingLine = 6, 
        LoggingCsv = 7, 
        LoggingBinary = 8, 
        LoggingSave = 9, 
        LoggingComplete = 10, 
        EventType = 11, 
        EventInterval = 12,
        EventCondition = 13, 
        EventFilter = 14, 
        EventCsv = 15, 
        EventBinary = 16, 
        EventSave = 17, 
        EventMail = 18, 
        EventComplete = 19,
        ReportInterval = 20,
        ReportLayout = 21,
        ReportTrigger = 22,
        ReportFilter = 23,
        ReportSave = 24,
        ReportComplete = 25,
        ExEventInterval = 26,
        ExEventCondition = 27,
        ExEventCsv = 28,
        ExEventSave = 29,
        ExEventComplete = 30,
    }

    /// <summary>
    /// 表示フォームの数値書式変換設定を取得するEnum
    /// </summary>
    public enum InputNumberFormatType
    {
        Decimal,
        Hexadecimal
    }

    /// <summary>
    /// 数値書式変換ロジックで扱う進数を取得するEnum
    /// </summary>
    public enum NumberType
    {
        None = 0,
        /// <summary>
        /// Dec and Hex equal their radix, 10 and 16, so a member cast to int can be passed as the
        /// base argument, for example Convert.ToInt32(text, (int)NumberType.Hex).
        /// </summary>
        Dec = 10,
        Hex = 16
    }

    /// <summary>
    /// 表示フォームの出力書式指定変換設定の取得タイプを取得するEnum
    /// </summary>
    public enum OutputFormType
    {
        None = 0,
        Bit = 1,
        Number = 2,
        Type = 3,
    }

    /// <summary>
    /// 表示フォームのデバイスデータ、ラベル、コメントの表示設定を取得するEnum
    /// </summary>
    public enum DeviceDataLabelRelationFormType
    {
        All = 0,
        Label,
        Comment
    }

    /// <summary>
    /// デバイス指定式タイプを取得するEnum
    /// </summary>
    public enum DeviceExpressionType
    {
        /// <summary>
        /// Numbering starts at 1, so default(DeviceExpressionType) is 0, which names no member.
        /// </summary>
        Normal = 1,
        BitExpression = 2,
        DigitSpecify = 3
    }

    /// <summary>
    /// CSV取込ラベル種別がGD2の場合に管理Project有無によって表示画面を変更するEnum
    /// </summary>
    public enum LabelImportGd2ProjectType
    {
        None,
        ManagedProject,
        UnManagedProject
    }
    
    /// <summary>
    /// 条件設定フォルダ設定値表示フォームの条件カウント指定の表示モードを指定するEnum
    /// </summary>
    public enum ConditionCountOrderFormType
    {
        Trigger = 0,
        Save
    }
}
