/*
 * Defines error types for data-validation failures, each derived from DataManagerError. Every type
 * takes the caller's AppErrorCode and passes it to the base constructor. All but one also pass a
 * fixed message from the resources. DeleteDeviceDataIndexCheckReportError instead passes null as
 * the message and then builds _errorTitle from a resource format string and an item name.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデータ夛更新画面データクラスチェックでデバイスデータ夛更新画面データクラスが内部に保持している
    /// データインデックス番号情報をラベルに対して再登録したかどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class DeleteDeviceDataIndexCheckReportError : DataManagerError 
    {
        /// <summary>
        /// Every class in this file declares its own private CLASS_CODE with the same value,
        /// 0x1500.
        /// </summary>
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// DeleteDeviceDataIndexCheckReportErrorのインスタンスを初期化します。
        /// </summary>
        public DeleteDeviceDataIndexCheckReportError(AppErrorCode _errorCode, String itemName)
            : base(_errorCode, null)
        {
            // The base constructor gets null for its message, so the only text specific to this
            // error is the title set here, formatted with itemName as its single argument.
            this._errorTitle = String.Format(Properties.Resources.DeleteDeviceDataIndexCheckReportErrorMessageFormat, itemName);
        }
    }

    /// <summary>
    /// デバイスデータ夛更新画面データクラスチェックで除数が0になるかどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class ScaleTransformCheckZeroDivideError : DataManagerError
    {
        /// <summary>
        /// From here on, each constructor passes its fixed resource message straight to the base
        /// class; the same message is used for every occurrence, and only the AppErrorCode the
        /// caller passes differs.
        /// </summary>
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// ScaleTransformCheckZeroDivideErrorのインスタンスを初期化します。
        /// </summary>
        public ScaleTransformCheckZeroDivideError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.ScaleTransformCheckZeroDivideErrorMessage)
        {
        }
    }
    
    /// <summary>
    /// 出力形式データクラスチェック2進数データBCD16ビット変換時の整数部桁数と小数部桁数の指定値をチェックが許容値かどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class OutputTypeDataCheckNumberBinaryBcd16Error : DataManagerError
    {
        /// <summary>
        /// This one and the CSV variant below share their wording except for the conversion they
        /// name, and each has its own resource message.
        /// </summary>
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// OutputTypeDataCheckNumberBinaryBcd16Errorのインスタンスを初期化します。
        /// </summary>
        public OutputTypeDataCheckNumberBinaryBcd16Error(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.OutputTypeDataCheckNumberBinaryBcd16ErrorMessage)
        {
        }
    }

    /// <summary>
    /// 出力形式データクラスチェックCSV変換の整数部桁数と小数部桁数の指定値をチェックが許容値かどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class OutputTypeDataCheckNumberCsvError : DataManagerError
    {
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// OutputTypeDataCheckNumberCsvErrorのインスタンスを初期化します。
        /// </summary>
        public OutputTypeDataCheckNumberCsvError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.OutputTypeDataCheckNumberCsvErrorMessage)
        {
        }
    }

    /// <summary>
    /// 期間指定(Any)データクラスチェックトリガー日時指定モードが許容値かどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class DateRangeAnyCheckTriggerDayTypeError : DataManagerError
    {
        /// <summary>
        /// The day-mode and hour-mode trigger checks have separate types, so callers pick the type
        /// that matches the field that failed.
        /// </summary>
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// DateRangeAnyCheckTriggerDayTypeErrorのインスタンスを初期化します。 
        /// </summary>
        public DateRangeAnyCheckTriggerDayTypeError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.DateRangeAnyCheckTriggerDayTypeErrorMessage)
        {
        }
    }

    /// <summary>
    /// 期間指定(Any)データクラスチェックトリガー時刻指定モードで指定時刻チェックが許容値かどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class DateRangeAnyCheckTriggerHourTypeError : DataManagerError
    {
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// DateRangeAnyCheckTriggerHourTypeErrorのインスタンスを初期化します。
        /// </summary>
        public DateRangeAnyCheckTriggerHourTypeError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.DateRangeAnyCheckTriggerHourTypeErrorMessage)
        {
        }
    }

    /// <summary>
    /// 比較条件データクラスチェック2進数データ比較対象データの値の形式が許容値かどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class CompareConditionTypeCheckBinaryCompareTargetTypeError : DataManagerError
    {
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// CompareConditionTypeCheckBinaryCompareTargetTypeErrorのインスタンスを初期化します。
        /// </summary>
        public CompareConditionTypeCheckBinaryCompareTargetTypeError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.CompareConditionTypeCheckBinaryCompareTargetTypeErrorMessage)
        {
        }
    }
    
    /// <summary>
    /// 時刻範囲指定(Any)データクラスチェック条件時刻(分のみ)が許容値かどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class FilterTimeRangeAnyCheckMinuteTypeError : DataManagerError
    {
        /// <summary>
        /// The minute check for time ranges and the month check for date ranges below follow the
        /// same pattern: the caller's code plus a fixed resource message.
        /// </summary>
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// FilterTimeRangeAnyCheckMinuteTypeErrorのインスタンスを初期化します。
        /// </summary>
        public FilterTimeRangeAnyCheckMinuteTypeError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.FilterTimeRangeAnyCheckMinuteTypeErrorMessage)
        {
        }
    }

    /// <summary>
    /// 期間指定(Any)データクラスチェック条件日時指定モードが許容値かどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class FilterDataRangeAnyCheckMonthTypeError : DataManagerError
    {
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// FilterDataRangeAnyCheckMonthTypeErrorのインスタンスを初期化します。
        /// </summary>
        public FilterDataRangeAnyCheckMonthTypeError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.FilterDataRangeAnyCheckMonthTypeErrorMessage)
        {
        }
    }

    /// <summary>
    /// 変化トリガーデータクラスチェック組み合わせが許容値かどうかのチェックに失敗したときの処理
    /// クラスです。
    /// </summary>
    public class ChangeTriggerCombinationTypeCheckError : DataManagerError
    {
        /// <summary>
        /// This is the last type in the file; like the others, it adds no fields or methods beyond
        /// its constructor.
        /// </summary>
        const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// ChangeTriggerCombinationTypeCheckErrorのインスタンスを初期化します。
        /// </summary>
        public ChangeTriggerCombinationTypeCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.ChangeTriggerCombinationTypeCheckErrorMessage)
        {
        }
    }

}
