/*
 * Converts setting objects to and from the fixed byte layouts of project-file records by reading
 * and writing at byte offsets through raw pointers. Each writer stores the record's total byte
 * length at offset 0 and clears or defaults every field. It then overwrites only the fields that
 * the source's mode selects, so unselected fields hold defaults rather than leftover bytes.
 * Readers copy fields back into the passed object and return it, and composite records are handled
 * by calling the record-level converters at computed offsets. Callers must supply buffers at least
 * as long as that stored length. The DEBUG define keeps the Debug.Assert in the mail writer active
 * in every build.
 */
#define DEBUG

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer2;
using System.Diagnostics;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
	#region 各種変換メソッド

	#region デバイスデータ

	/// <summary>
	/// プロジェクトファイルから取り出した形式をデバイスデータに変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルから取り出した形式</param>
	/// <param name="src">変換先デバイスデータ</param>
	/// <returns>変換先デバイスデータ</returns>
	internal static unsafe DeviceData FromProjectFile(tag_DEVICEDATASTRUCTEX* t, DeviceData src)
	{
		// Only the first byte of the record is used, packing two settings into one byte.
		byte header = *(byte*)t;
		// The high bit selects the number base: clear means Decimal, set means Hex.
		if ((header & 0x80) == 0) {
			src.OutputTypeData.SaveFileOutputType = SaveFileOutputType.Decimal;
		} else {
			src.OutputTypeData.SaveFileOutputType = SaveFileOutputType.Hex;
		}

		// The low seven bits give the padding digit count, for example 0x85 gives Hex with 5
		// digits and 0x80 gives Hex with no padding.
		byte bit = (byte)(header & 0x7F);
		// A zero count turns padding off and leaves IZeroPaddingDigit as it was.
		if (bit == 0) {
			src.OutputTypeData.BZeroPadding = false;
		} else {
			src.OutputTypeData.BZeroPadding = true;
			src.OutputTypeData.IZeroPaddingDigit = (int)bit;
		}

		return src;
	}
	#endregion

	#region ロギングサンプリング周期

	/// <summary>
	/// ロギングサンプリング周期を、プロジェクトファイルに出力する形式に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	/// <param name="src">変換元ロギングサンプリング周期</param>
	/// <returns>プロジェクトファイルに出力する形式</returns>
	internal static unsafe tag_LOGGINGINTERVALDATESTRUCT* ToProjectFile(tag_LOGGINGINTERVALDATESTRUCT* t, LoggingIntervalData src)
	{
		// Offsets: 4 general unit type, 5 interval time, 9 time unit; the length 15 is
		// 4+1+4+1+1+4, and every field after it is cleared first.
		byte* p = (byte*)t;
		*(int*)p = 15;
		*(sbyte*)(p + 4) = 0;
		*(int*)(p + 5) = 0;
		*(sbyte*)(p + 9) = 0;
		*(sbyte*)(p + 10) = 0;
		*(int*)(p + 11) = 0;

		// A fresh object supplies default values, so the record is complete even when the source's
		// fields are not copied below.
		LoggingIntervalData data = new LoggingIntervalData();

		*(sbyte*)(p + 4) = (sbyte)data.LoggingGeneralUnitType;
		*(int*)(p + 5) = data.IIntervalTime;
		*(sbyte*)(p + 9) = (sbyte)data.IntervalTimeUnitType;

		// Any interval type other than Normal keeps the defaults just written.
		if (src.LoggingIntervalType == LoggingIntervalType.Normal)
		{
			*(sbyte*)(p + 4) = (sbyte)src.LoggingGeneralUnitType;
			// Interval time and unit are meaningful only for the Interval unit type; otherwise the
			// default values stay.
			if (src.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval) {
				*(int*)(p + 5) = src.IIntervalTime;
				*(sbyte*)(p + 9) = (sbyte)src.IntervalTimeUnitType;
			}
		}

		return t;
	}

	/// <summary>
	/// プロジェクトファイルから取り出した形式をロギングサンプリング周期に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルから取り出した形式</param>
	/// <param name="src">変換先ロギングサンプリング周期</param>
	/// <returns>変換先ロギングサンプリング周期</returns>
	internal static unsafe LoggingIntervalData FromProjectFile(tag_LOGGINGINTERVALDATESTRUCT* t, LoggingIntervalData src)
	{
		// Reads the same offsets the writer uses; LoggingIntervalType has no place in this record,
		// so it keeps whatever value the caller set.
		byte* p = (byte*)t;
		src.LoggingGeneralUnitType = (LoggingGeneralUnitType)(*(sbyte*)(p + 4));
		src.IIntervalTime = *(int*)(p + 5);
		src.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(p + 9));

		return src;
	}
	#endregion

	#region デバイスデータラベル関連

	/// <summary>
	/// デバイスデータラベル関連を、プロジェクトファイルに出力する形式に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	/// <param name="src">変換元デバイスデータラベル関連</param>
	/// <returns>プロジェクトファイルに出力する形式</returns>
	internal static unsafe tag_DEVICEDATALABELRELATIONSTRUCT* ToProjectFile(tag_DEVICEDATALABELRELATIONSTRUCT* t, DeviceData src)
	{
		// Layout: 4 valid flag, 5 relation type, 6 an 800-byte alias text; the length 806 is
		// 4+1+1+800.
		byte* p = (byte*)t;
		*(int*)p = 806;
		*(sbyte*)(p + 5) = 0;
		Text800* pStrAlias = (Text800*)(p + 6);
		WriteText800(pStrAlias, string.Empty);

		// A null source returns a record with the type cleared and an empty alias.
		if (src == null) {
			return t;
		}

		*(sbyte*)(p + 4) = 1;

		// Defaults are written first and then overwritten from the source.
		DeviceData data = new DeviceData();

		*(sbyte*)(p + 5) = (sbyte)data.LabelRelationData.LabelRelationType;
		WriteText800(pStrAlias, data.LabelRelationData.StrLabelName);

		*(sbyte*)(p + 5) = (sbyte)src.LabelRelationData.LabelRelationType;
		// The label name is copied only when a relation is set; with None the default name stays.
		if (src.LabelRelationData.LabelRelationType != LabelRelationType.None)
		{
			WriteText800(pStrAlias, src.LabelRelationData.StrLabelName);
		}

		return t;
	}

	/// <summary>
	/// プロジェクトファイルから取り出した形式をデバイスデータラベル関連に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルから取り出した形式</param>
	/// <param name="src">変換先デバイスデータラベル関連</param>
	/// <returns>変換先デバイスデータラベル関連</returns>
	internal static unsafe DeviceData FromProjectFile(tag_DEVICEDATALABELRELATIONSTRUCT* t, DeviceData src)
	{
		// Uses the writer's offsets; a zero flag at offset 4 leaves src unchanged.
		byte* p = (byte*)t;

		//アタッチメント情報で有効/無効判定
		if (*(sbyte*)(p + 4) != 0) {
			src.LabelRelationData.LabelRelationType = (LabelRelationType)(*(sbyte*)(p + 5));
			src.LabelRelationData.StrLabelName = ReadText800((Text800*)(p + 6));
		}
		return src;
	}
	#endregion

	#region メール内容

	/// <summary>
	/// メール送信時に送信するデバイスデータの出力形式を初期化します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	internal static unsafe void InitMailContentDetail(tag_MAILCONTENTDETAILDATA* t)
	{
		// Layout: 4 valid flag, 5 attached flag, 6 device data index; the length 10 is 4+1+1+4.
		byte* p = (byte*)t;
		*(int*)p = 10;
		*(sbyte*)(p + 4) = 0;
		*(sbyte*)(p + 5) = 0;
		*(int*)(p + 6) = 0;
	}

	/// <summary>
	/// メール送信時に送信するデバイスデータの出力形式に既定値を設定します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	internal static unsafe void SetDefaultMailContentDetail(tag_MAILCONTENTDETAILDATA* t)
	{
		// Touches only the two payload fields, leaving the length and valid flag as they were.
		byte* p = (byte*)t;
		MailContentDetailData data = new MailContentDetailData();
		*(sbyte*)(p + 5) = (sbyte)(data.BAttached ? 1 : 0);
		*(int*)(p + 6) = data.IDeviceDataIndex;
	}

	/// <summary>
	/// メール送信時に送信するデバイスデータを、プロジェクトファイルに出力する形式に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	/// <param name="src">変換元メール送信時に送信するデバイスデータ</param>
	/// <returns>プロジェクトファイルに出力する形式</returns>
	internal static unsafe tag_MAILCONTENTDETAILDATA* ToProjectFile(tag_MAILCONTENTDETAILDATA* t, MailContentDetailData src)
	{
		byte* p = (byte*)t;
		// Clearing first gives every byte a defined value before either branch.
		InitMailContentDetail(t);

		if (src == null) {
			// A null source is flagged in debug builds but still produces a record marked invalid.
			Debug.Assert(false);
			*(sbyte*)(p + 4) = 0;
			return t;
		}

		*(sbyte*)(p + 4) = 1;
		SetDefaultMailContentDetail(t);

		*(sbyte*)(p + 5) = (sbyte)(src.BAttached ? 1 : 0);
		// When not attached, the index keeps its default value.
		if (src.BAttached)
		{
			*(int*)(p + 6) = src.IDeviceDataIndex;
		}
		return t;
	}

	/// <summary>
	/// プロジェクトファイルから取り出した形式をメール送信時に送信するデバイスデータに変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルから取り出した形式</param>
	/// <param name="src">変換先メール送信時に送信するデバイスデータ</param>
	/// <returns>変換先メール送信時に送信するデバイスデータ</returns>
	internal static unsafe MailContentDetailData FromProjectFile(tag_MAILCONTENTDETAILDATA* t, MailContentDetailData src)
	{
		byte* p = (byte*)t;
		// A zero valid flag yields null and discards the passed object, so callers must store the
		// return value.
		if (*(sbyte*)(p + 4) == 0) {
			src = null;
			return src;
		}

		// A new object is built, so the instance passed in is never modified.
		src = new MailContentDetailData();

		src.BAttached = (*(sbyte*)(p + 5) == 0) ? false : true;
		src.IDeviceDataIndex = *(int*)(p + 6);

		return src;
	}

	/// <summary>
	/// プロジェクトファイルから取り出した形式をメール内容に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルから取り出した形式</param>
	/// <param name="src">変換先メール内容</param>
	/// <returns>変換先メール内容</returns>
	internal static unsafe MailContentData FromProjectFile(tag_MAILDATASTRUCTEX* t, MailContentData src)
	{
		// Offsets: 4 content type, 23 a 256-byte title, 279 (23+256) a 2048-byte body, 2327
		// (279+2048) tag flag, and 2328 two 10-byte detail records ending at 2348.
		byte* p = (byte*)t;
		src.MailContentType = (MailContentType)(*(sbyte*)(p + 4));
		src.StrTitle = ReadText256((Text256*)(p + 23));
		src.StrBody = ReadText2048((Text2048*)(p + 279));
		src.BTag = (*(sbyte*)(p + 2327) == 0) ? false : true;

		byte* pDeviceData = p + 2328;
		for (int iCount = 0; iCount < 2; iCount++)
		{
			// Each array slot is replaced by the reader's result, which is null when that record's
			// valid flag is zero.
			src.MailContentDetailDataArray[iCount] = FromProjectFile((tag_MAILCONTENTDETAILDATA*)pDeviceData, src.MailContentDetailDataArray[iCount]);
			pDeviceData += 10;
		}
		return src;
	}
	#endregion

	#region トリガー条件比較データ

	/// <summary>
	/// トリガー条件比較データの出力形式を初期化します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	internal static unsafe void InitTriggerConditionCompare(tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX* t)
	{
		// Layout: 4 interval time, 8 time unit, then two cleared fields; the length 14 is
		// 4+4+1+1+4.
		byte* p = (byte*)t;
		*(int*)p = 14;
		*(int*)(p + 4) = 0;
		*(sbyte*)(p + 8) = 0;
		*(sbyte*)(p + 9) = 0;
		*(int*)(p + 10) = 0;
	}

	/// <summary>
	/// トリガー条件比較データの出力形式に既定値を設定します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	internal static unsafe void SetDefaultTriggerConditionCompare(tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX* t)
	{
		byte* p = (byte*)t;
		TriggerConditionCompareData data = new TriggerConditionCompareData();
		*(int*)(p + 4) = data.IIntervalTime;
		*(sbyte*)(p + 8) = (sbyte)data.IntervalTimeUnitType;
	}

	/// <summary>
	/// トリガー条件比較データを、プロジェクトファイルに出力する形式に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	/// <param name="src">変換元トリガー条件比較データ</param>
	/// <returns>プロジェクトファイルに出力する形式</returns>
	internal static unsafe tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX* ToProjectFile(tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX* t, TriggerConditionCompareData src)
	{
		byte* p = (byte*)t;
		// With a null source the record stays fully cleared.
		InitTriggerConditionCompare(t);

		if (src == null)
		{
			return t;
		}

		SetDefaultTriggerConditionCompare(t);

		// Only time-based conditions carry an interval, and other types keep the defaults.
		if (src.TriggerConditionType == TriggerConditionType.Time)
		{
			*(int*)(p + 4) = src.IIntervalTime;
			*(sbyte*)(p + 8) = (sbyte)src.IntervalTimeUnitType;
		}
		return t;
	}

	/// <summary>
	/// プロジェクトファイルから取り出した形式をトリガー条件比較データに変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルから取り出した形式</param>
	/// <param name="src">変換先トリガー条件比較データ</param>
	/// <returns>変換先トリガー条件比較データ</returns>
	internal static unsafe TriggerConditionCompareData FromProjectFile(tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX* t, TriggerConditionCompareData src)
	{
		byte* p = (byte*)t;
		src.IIntervalTime = *(int*)(p + 4);
		src.IntervalTimeUnitType = (TimeUnitType)(*(sbyte*)(p + 8));

		return src;
	}
	#endregion

	#region ロギングトリガーデータ

	/// <summary>
	/// ロギングトリガーデータを、プロジェクトファイルに出力する形式に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	/// <param name="src">変換元ロギングトリガーデータ</param>
	/// <returns>プロジェクトファイルに出力する形式</returns>
	internal static unsafe tag_LOGGINGTRIGGERDATASTRUCTEX* ToProjectFile(tag_LOGGINGTRIGGERDATASTRUCTEX* t, LoggingTriggerData src)
	{
		// The length 130 is 4+9×14, with the simple condition at 4 and eight complex conditions at
		// 18 through 129.
		byte* p = (byte*)t;
		*(int*)p = 130;

		// 単純条件と8個の条件を初期化
		for (int iCount = 0; iCount < 9; iCount++)
		{
			InitTriggerConditionCompare((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 4 + iCount * 14));
		}

		// Defaults fill all nine records. The source then overwrites either the simple record or
		// the eight complex ones, and the other group keeps its defaults; BComplex itself is not
		// stored here.
		LoggingTriggerData data = new LoggingTriggerData();
		ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 4), data.SimpleConditionData);
		byte* pCondition = p + 18;
		for (int iCount = 0; iCount < 8; iCount++)
		{
			ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)pCondition, data.ConditionCompareDataArray[iCount]);
			pCondition += 14;
		}

		if (src.BComplex == false)
		{
			ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 4), src.SimpleConditionData);
		}
		else
		{
			pCondition = p + 18;
			for (int iCount = 0; iCount < 8; iCount++)
			{
				ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)pCondition, src.ConditionCompareDataArray[iCount]);
				pCondition += 14;
			}
		}
		return t;
	}

	/// <summary>
	/// プロジェクトファイルから取り出した形式をロギングトリガーデータに変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルから取り出した形式</param>
	/// <param name="src">変換先ロギングトリガーデータ</param>
	/// <returns>変換先ロギングトリガーデータ</returns>
	internal static unsafe LoggingTriggerData FromProjectFile(tag_LOGGINGTRIGGERDATASTRUCTEX* t, LoggingTriggerData src)
	{
		byte* p = (byte*)t;
		// Null targets are skipped, but the pointer still advances 14 bytes, so entry iCount
		// always maps to offset 18+14×iCount.
		if (src.SimpleConditionData != null)
		{
			src.SimpleConditionData = FromProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 4), src.SimpleConditionData);
		}

		byte* pCondition = p + 18;
		for (int iCount = 0; iCount < 8; iCount++)
		{
			if (src.ConditionCompareDataArray[iCount] != null)
			{
				src.ConditionCompareDataArray[iCount] = FromProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)pCondition, src.ConditionCompareDataArray[iCount]);
			}
			pCondition += 14;
		}
		return src;
	}
	#endregion

	#region ロギング転送データ

	/// <summary>
	/// ロギング転送データを、プロジェクトファイルに出力する形式に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	/// <param name="src">変換元ロギング転送データ</param>
	/// <returns>プロジェクトファイルに出力する形式</returns>
	internal static unsafe tag_LOGGINGTRANSFERDATASTRUCTEX* ToProjectFile(tag_LOGGINGTRANSFERDATASTRUCTEX* t, LoggingTransferData src)
	{
		// The length 2352 is 4 plus the 2348-byte mail record (2328+2×10) that starts at offset 4.
		byte* p = (byte*)t;
		*(int*)p = 2352;
		LoggingTransferData data = new LoggingTransferData();
		tag_MAILDATASTRUCTEX* pMail = (tag_MAILDATASTRUCTEX*)(p + 4);
		// Defaults are written first, so the record is complete even when mail sending is off.
		WriteMailContentData(pMail, data.MailContentData);
		if (src.BMailSend)
		{
			WriteMailContentData(pMail, src.MailContentData);
		}

		return t;
	}

	/// <summary>
	/// プロジェクトファイルから取り出した形式をロギング転送データに変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルから取り出した形式</param>
	/// <param name="src">変換先ロギング転送データ</param>
	/// <returns>変換先ロギング転送データ</returns>
	internal static unsafe LoggingTransferData FromProjectFile(tag_LOGGINGTRANSFERDATASTRUCTEX* t, LoggingTransferData src)
	{
		// The mail record is read whether or not sending is enabled.
		src.MailContentData = FromProjectFile((tag_MAILDATASTRUCTEX*)((byte*)t + 4), src.MailContentData);
		return src;
	}
	#endregion

	#region ロギング/ファイル保存条件

	/// <summary>
	/// ロギング/ファイル保存条件を、プロジェクトファイルに出力する形式に変換します。
	/// </summary>
	/// <param name="t">プロジェクトファイルに出力する形式</param>
	/// <param name="src">変換元ロギング/ファイル保存条件</param>
	/// <returns>プロジェクトファイルに出力する形式</returns>
	internal static unsafe tag_LOGGINGSAVEDATACONDITIONEX* ToProjectFile(tag_LOGGINGSAVEDATACONDITIONEX* t, LoggingSaveData src)
	{
		// Layout: 4 complex flag, 5 simple 14-byte record, 19 combination type, 20 eight 69-byte
		// records ending at 572 (20+8×69), 572 eight 14-byte records ending at 684.
		byte* p = (byte*)t;
		*(int*)p = 684;
		*(sbyte*)(p + 4) = 0;
		*(sbyte*)(p + 19) = 0;

		LoggingSaveData data = new LoggingSaveData();
		*(sbyte*)(p + 4) = (sbyte)(data.BComplex ? 1 : 0);
		*(sbyte*)(p + 19) = (sbyte)data.CombinationType;
		ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 5), data.SimpleConditionData);

		int iCount = 0;
		byte* pCondition = p + 20;
		byte* pExCondition = p + 572;
		// Each condition is written twice, once in the 69-byte form and once in the 14-byte form,
		// with both pointers moving in step so entry iCount lands in matching slots.
		for (iCount = 0; iCount < 8; iCount++)
		{
			SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)pCondition, data.ConditionCompareDataArray[iCount]);
			ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)pExCondition, data.ConditionCompareDataArray[iCount]);
			pCondition += 69;
			pExCondition += 14;
		}

		*(sbyte*)(p + 4) = (sbyte)(src.BComplex ? 1 : 0);
		// In simple mode the combination type and both condition arrays keep their defaults.
		if (src.BComplex == false)
		{
			ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)(p + 5), src.SimpleConditionData);
		}
		else
		{
			*(sbyte*)(p + 19) = (sbyte)src.CombinationType;
			pExCondition = p + 572;
			pCondition = p + 20;
			for (iCount = 0; iCount < 8; iCount++)
			{
				SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)pCondition, src.ConditionCompareDataArray[iCount]);
				ToProjectFile((tag_TRIGGERCONDITIONCOMPAREDATASTRUCTEX*)pExCondition, src.ConditionCompareDataArray[iCount]);
				pCondition += 69;
				pExCondition += 14;
			}
		}

		return t;
	}
	#endregion
	#endregion
}
}
