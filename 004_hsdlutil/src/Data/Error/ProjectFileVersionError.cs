using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// プロジェクトファイルバージョンエラー情報.
	/// </summary>
	internal class ProjectFileVersionError : SettingFileBinOutError
	{
		#region フィールド

		/// <summary>
		/// クラスコード.
		/// </summary>
		private const UInt16 CLASS_CODE = 5630;

		#endregion

		/// <summary>
		/// プロジェクトファイルデータバージョンエラー情報のコンストラクタ.
		/// </summary>
		///<param name="_errorCode">エラーコード-アプリケーション共通エラーコード.</param>
		public ProjectFileVersionError(AppErrorCode _errorCode)
			: base(_errorCode, Resources.OpenProjectFileVersionError)
		{
		}
	}
}
