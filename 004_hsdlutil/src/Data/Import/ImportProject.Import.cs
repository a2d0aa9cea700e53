/*
 * Imports mapped settings from a source setting set into this class's destination data, then
 * checks the merged result. Import deep-clones the source, stores the code page and batch list,
 * and snapshots the destination before calling ImportAll. ImportAll runs its stages in a fixed
 * order: system settings, then data logging, event history and report, each imported and then
 * checked as a whole, then ConsistencyCheck for limits that span all three categories. Each stage
 * runs only if every earlier stage succeeded. On any failure, Import puts the snapshot back as the
 * destination. The file also defines a small holder for a location hit flag and a location name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
	/// <summary>
	/// インポートを行うクラス
	/// </summary>
	partial class ImportProject
	{
		#region ImportBatch処理 for Report

		/// <summary>
		/// バッチ個別のインポートを行う
		/// ユニット定義設定
		/// </summary>
		/// <returns>true:成功/false:失敗</returns>
		private bool ImportRepotSetting()
		{
			bool bRet = true;

			// Each entry pairs a source slot index with a destination slot index, and the loop
			// copies them in list order.
			List<ImportBatch> importBatchList = batch.GetImportBatchListOfReport();

			//各リストからインポートする
			for (int i = 0; i < importBatchList.Count; i++)
			{
				ImportBatch ibatch = importBatchList[i];

				//ユニット定義設定のインポート
				//(配列は参照をコピーしている)
				destination.ReportSettingDataArray[(ibatch.IndexOfDestination)]
					= source.ReportSettingDataArray[(ibatch.IndexOfSource)];

				// Renumbers indexes for the slot just written; its result replaces bRet, so the
				// single-slot check runs only when renumbering succeeded.
				bRet = RenumberingIndexOfDestinationForReport(ibatch.IndexOfDestination);

				//インポート先の設定チェック
				if (bRet)
				{
					// Only the destination slot filled by this entry is checked here;
					// CheckReportSettingForAll in ImportAll later checks every slot.
					bRet = CheckReportSettingForSingle(ibatch.IndexOfDestination);
				}

				//インポートに失敗したので、これ以上の処理は中止
				if (!bRet)
				{
					// Stops at the first failing entry and leaves later entries uncopied; Import
					// then restores the whole destination from its snapshot.
					break;
				}
				
			}
			
			// An empty batch list skips the loop and returns true.
			return bRet;
		}

		#endregion

		#region データマージ

		/// <summary>
		/// 整合性チェック
		/// (データ管理クラスの AssertInfo を使用している)
		/// </summary>
		/// <returns>true:成功/false:失敗</returns>
		private bool ConsistencyCheck()
		{
			// Three limits are checked in order, and each later check runs only while bRet is
			// still true, so at most one failure is reported.
			bool bRet = true;

			//=================================================================
			//データログ数＋イベント履歴数＋レポート数＞64の場合エラー
			//=================================================================
			int setting_sum = 0;
			// Counts every non-null slot across the logging, event and report arrays, whatever its
			// interval type; for example 20 + 20 + 25 = 65 is over the limit of 64.
			for (int i = 0; i < destination.LoggingSettingDataArray.Length; i++)
			{
				if (destination.LoggingSettingDataArray[i] != null)
				{
					setting_sum++;
				}
			}
			for (int i = 0; i < destination.EventSettingDataArray.Length; i++)
			{
				if (destination.EventSettingDataArray[i] != null)
				{
					setting_sum++;
				}
			}
			for (int i = 0; i < destination.ReportSettingDataArray.Length; i++)
			{
				if (destination.ReportSettingDataArray[i] != null)
				{
					setting_sum++;
				}
			}
			// This failure is recorded only as an AssertInfo in DataManager, with no message box,
			// unlike the two checks below.
			if (setting_sum > 64)
			{
				(DataManager.GetInstance()).AddAssertInfo(new AssertInfo(this.ToString(), "ConsistencyCheck", "", "setting data max over"));
				bRet = false;
			}

			//==========================================================================================
			//データロギング設定・イベント履歴設定・ユニット定義設定を通して
			//間欠ロギング、レポート（サンプリング）
			//の総和が32を超えた場合はエラー
			//==========================================================================================
			if (bRet)
			{
				int setting_count = 0;
				for (int i = 0; i < destination.LoggingSettingDataArray.Length; i++)
				{
					if (destination.LoggingSettingDataArray[i] != null)
					{
						// Counts only settings whose interval type is HighSpeed, across all three
						// arrays.
						if (destination.LoggingSettingDataArray[i].LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed)
						{
							setting_count++;
						}
					}
				}
				for (int i = 0; i < destination.EventSettingDataArray.Length; i++)
				{
					if (destination.EventSettingDataArray[i] != null)
					{
						if (destination.EventSettingDataArray[i].EventIntervalData.EventIntervalType == EventIntervalType.HighSpeed)
						{
							setting_count++;
						}
					}
				}
				for (int i = 0; i < destination.ReportSettingDataArray.Length; i++)
				{
					if (destination.ReportSettingDataArray[i] != null)
					{
						if (destination.ReportSettingDataArray[i].ReportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed)
						{
							setting_count++;
						}
					}
				}
				if (setting_count > 32)
				{
					// The message is built from the actual count and the limit of 32, so 33
					// HighSpeed settings give the arguments 33 and 32.
					string strMessage
						= String.Format(Resources.ImportText_ImportFailed_HighSpeedSamp32OverMessage,
										setting_count,
										32);
					// The warning box is shown with the stored owner; the method still returns
					// false, and Import performs the rollback.
					CtrlError ctrl_error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, strMessage);
					ctrl_error.ShowMessageBox(owner);
					bRet = false;
				}
			}
			//==========================================================================================
			//データロギング設定・イベント履歴設定・ユニット定義設定を通して
			//間欠ロギングもしくはレポート（サンプリング）でかつ連続ではない
			//ものの総和が5を超えた場合はエラー
			//==========================================================================================
			if (bRet)
			{
				int setting_count = 0;
				for (int i = 0; i < destination.LoggingSettingDataArray.Length; i++)
				{
					if (destination.LoggingSettingDataArray[i] != null)
					{
						// A setting counts here only when it is HighSpeed and BContinuous is
						// false, so continuous HighSpeed settings count toward the limit of 32 but
						// not toward this limit of 5.
						if (destination.LoggingSettingDataArray[i].LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed &&
							!destination.LoggingSettingDataArray[i].LoggingIntervalData.BContinuous)
						{
							setting_count++;
						}
					}
				}
				for (int i = 0; i < destination.EventSettingDataArray.Length; i++)
				{
					if (destination.EventSettingDataArray[i] != null)
					{
						if (destination.EventSettingDataArray[i].EventIntervalData.EventIntervalType == EventIntervalType.HighSpeed &&
							!destination.EventSettingDataArray[i].EventIntervalData.BContinuous)
						{
							setting_count++;
						}
					}
				}
				for (int i = 0; i < destination.ReportSettingDataArray.Length; i++)
				{
					if (destination.ReportSettingDataArray[i] != null)
					{
						if (destination.ReportSettingDataArray[i].ReportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed &&
							!destination.ReportSettingDataArray[i].ReportIntervalData.BContinuous)
						{
							setting_count++;
						}
					}
				}
				// For example, 6 non-continuous HighSpeed settings spread over the three arrays
				// fail here even though 6 is well below 32.
				if (setting_count > 5)
				{
					string strMessage
						= String.Format(Resources.ImportText_ImportFailed_HighSpeedSampAndRand5OverMessage,
										setting_count,
										5);
					CtrlError ctrl_error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, strMessage);
					ctrl_error.ShowMessageBox(owner);
					bRet = false;
				}
			}

			return bRet;
		}
		
		/// <summary>
		/// 全復元：インポートを実行する
		/// </summary>
		/// <returns>true:成功/false:失敗</returns>
		private bool ImportAll()
		{
			// Stays true when no batch of any kind exists, but the per-category checks and
			// ConsistencyCheck below still run on the destination.
			bool bRet = true;

			//存在フラグ
			bool bNetwork = batch.ImportBatchExist(SettingTypeOfImport.Network);
			bool bTimeSync = batch.ImportBatchExist(SettingTypeOfImport.TimeSync);
			bool bAccessCpu = batch.ImportBatchExist(SettingTypeOfImport.AccessCpu);
			bool bFtp = batch.ImportBatchExist(SettingTypeOfImport.Ftp);
			bool bFtpOption = batch.ImportBatchExist(SettingTypeOfImport.FtpOption);
			bool bMailSender = batch.ImportBatchExist(SettingTypeOfImport.MailSender);
			bool bMailTarget = batch.ImportBatchExist(SettingTypeOfImport.MailTarget);
			bool bMailOption = batch.ImportBatchExist(SettingTypeOfImport.MailOption);
			bool bAccount = batch.ImportBatchExist(SettingTypeOfImport.Account);
			bool bAutoLogging = batch.ImportBatchExist(SettingTypeOfImport.AutoLogging);
			bool bHighSpeedSampling = batch.ImportBatchExist(SettingTypeOfImport.HighSpeedSampling);
			bool bCompactFlashCard = batch.ImportBatchExist(SettingTypeOfImport.CompactFlashCard);

			//システム設定
			if (bNetwork || bTimeSync
				|| bAccessCpu || bFtp || bFtpOption
				|| bMailSender || bMailTarget || bMailOption
				|| bAccount			//アカウント情報
				|| bAutoLogging
				|| bHighSpeedSampling
				|| bCompactFlashCard
				)
			{
				bRet = ImportSystemSetting();
			}

			//データロギング
			if (bRet)
			{
				// The check that follows runs even when no DataLogging batch exists, so existing
				// destination logging settings are also checked.
				bool bData = batch.ImportBatchExist(SettingTypeOfImport.DataLogging);
				if (bData)
				{
					bRet = ImportLoggingSetting();
				}
				if (bRet)
				{
					// Runs after the import so that it sees the merged logging array.
					bRet = CheckLoggingSettingForAll();
				}
			}

			//イベント履歴
			if (bRet)
			{
				bool bEvent = batch.ImportBatchExist(SettingTypeOfImport.EventLogging);
				if (bEvent)
				{
					bRet = ImportEventSetting();
				}
				if (bRet)
				{
					bRet = CheckEventSettingForAll();
				}
			}

			//レポート
			if (bRet)
			{
				bool bReport = batch.ImportBatchExist(SettingTypeOfImport.Report);
				if (bReport)
				{
					bRet = ImportRepotSetting();
				}
				if (bRet)
				{
					bRet = CheckReportSettingForAll();
				}
			}

			//整合性チェック
			if (bRet)
			{
				// Runs last because it counts across the logging, event and report arrays after
				// all three have been merged.
				bRet = ConsistencyCheck();
			}

			return bRet;
		}
		#endregion

		#region メンバ関数

		/// <summary>
		/// インポートの処理の実行
		/// </summary>
		/// <param name="_source">インポートの基準データ</param>
		/// <param name="_sourceCodePage">インポートするデータの文字コードページ</param>
		/// <param name="_batch">対応付けバッチリスト</param>
		/// <returns>true:成功/false:失敗</returns>
		public bool Import(SettingData _source, int _sourceCodePage, ImportBatchListData _batch)
		{
			// A null source or batch list returns true without touching the destination or the
			// stored fields.
			if (_source == null || _batch == null)
			{
				return true;
			}
			//Import用にディープコピーでデータを取る
			source = (SettingData)_source.Clone();
			// Stored in fields because the import stages read source, sourceCodepage and batch
			// instead of taking them as parameters.
			sourceCodepage = _sourceCodePage;
			batch = _batch;

			//失敗した場合に元に戻す。
			SettingData cloneDestData = (SettingData)destination.Clone();

			//インポート実行
			bool bRet = ImportAll();

			//途中でインポートに失敗した場合は元に戻す
			if (!bRet)
			{
				// Replaces the destination reference with the snapshot taken before ImportAll,
				// discarding every partial change, including reference-copied report entries.
				destination = cloneDestData;
			}
			// True means every stage and every check passed against the merged destination.
			return bRet;
		}
		#endregion
	}

	/// <summary>
	/// インポートファイル用 ファイルロケーション使用ディレクトリ情報クラス
	/// </summary>
	/// <remarks>
	/// なるべく情報は閉じ込めたクラス定義（使用ディレクトリで該当箇所ありかのみ有れば可）
	/// </remarks>
	public class UseLocationDeviceDataInformation
	{
		#region メンバ変数
		/// <summary>
		/// ロケーション指定場所ヒットフラグ
		/// </summary>
		private bool bHit;

		/// <summary>
		/// ファイルロケーション定義名称
		/// </summary>
		private string strLocation = "";


		#endregion

		#region プロパティ
		/// <summary>
		/// ロケーション指定場所ヒットフラグ
		/// </summary>
		public bool BHit
		{
			get
			{
				return bHit;
			}
			set
			{
				bHit = value;
			}
		}

		/// <summary>
		/// ファイルロケーション定義名称
		/// </summary>
		public string StrLocation
		{
			get
			{
				return strLocation;
			}
			set
			{
				strLocation = value;
			}
		}
		#endregion

		#region コンストラクタ

		//=============================================================================================================
		/// <summary>コンストラクタ</summary>
		//=============================================================================================================
		public UseLocationDeviceDataInformation()
		{
		}
		#endregion
	}
}
