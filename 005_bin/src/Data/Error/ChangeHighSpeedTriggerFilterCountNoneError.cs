/*
 * Builds the error for a change to the high-speed trigger filter count and chooses its message by
 * setting type. Report settings get the report message, while logging, event and any other setting
 * type share the logging message through the default branch. The base receives null, and
 * _errorTitle is then set here.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 高速トリガフィルタ回数（を解除すると、有効%%%として動作）エラーデータクラス
	/// </summary>
	public class ChangeHighSpeedTriggerFilterCountNoneError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1500;

		/// <summary>
		/// 高速トリガフィルタ回数（を解除すると、有効%%%として動作）エラーデータクラスのコンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		/// <param name="settingType">設定種類</param>
		public ChangeHighSpeedTriggerFilterCountNoneError(AppErrorCode _errorCode, SettingType settingType)
			: base(_errorCode, null)
		{
			switch (settingType)
			{
				case SettingType.Report:
					this._errorTitle = Resources.ChangeHighSpeedTriggerFilterCountReportNoneErrorMessage;
					break;
				case SettingType.Logging:
				case SettingType.Event:
				default:
					this._errorTitle = Resources.ChangeHighSpeedTriggerFilterCountLoggingNoneErrorMessage;
					break;
			}
		}
	}
}
