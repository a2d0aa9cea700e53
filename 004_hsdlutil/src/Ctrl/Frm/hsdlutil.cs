using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using GalleRex.QD81DL96.HSDLUtil.Ctrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// 計測ユニットへの設定データファイル作成処理命令構造体
	/// </summary>
	public struct SettingDataCreateInstraction
	{
		/// <summary>
		/// 作成するファイルのフルパス
		/// </summary>
		public String strFilePath;
	}

	/// <summary>
	/// ユニット制御処理命令構造体
	/// </summary>
	public struct UnitControlInstraction
	{
		/// <summary>
		/// ユニット制御処理命令種別
		/// </summary>
		public UnitControlEnum unitControlEnum;
	}

	/// <summary>
	/// ユニット制御処理命令実行結果構造体
	/// </summary>
	public struct UnitControlResult
	{
		/// <summary>
		/// ユニット制御処理命令種別
		/// </summary>
		public UnitControlEnum unitControlEnum;
		/// <summary>
		/// 通信の戻り値
		/// </summary>
		public ushort usRequestReturnCode;
		/// <summary>
		/// 受信データ配列
		/// </summary>
		public byte[] reciveBytes;
		/// <summary>
		/// 実行した通信の詳細情報
		/// </summary>
		public OnlineDiagnosisCommunication communication;
		/// <summary>
		/// ユニットのバージョン情報が異なる場合はtrue
		/// </summary>
		public bool bVersionCheckError;
		/// <summary>
		/// ユニットのパラメータ不整合が発生した場合はtrue
		/// </summary>
		public bool bModelNameCheckError;
		/// <summary>
		/// ユニットが拡張イベントモードで動作している場合true
		/// </summary>
		public bool bExEventMode;
	}

	/// <summary>
	/// 計測データファイルを触る系のユニット管理画面の種別リスト
	/// </summary>
	internal enum UnsupportedFunctionResultDetailFormType
	{
		/// <summary>
		/// ALLPARAM Write
		/// </summary>
		OnlineWrite,
		/// <summary>
		/// LAPEX
		/// </summary>
		Export,
		/// <summary>
		/// アクセスCPUテスト
		/// </summary>
		AccessCpuTest
	}

	/// <summary>
	/// 非対応機能表示フォームに渡される種別リスト
	/// </summary>
	public enum UnsupportedFunctionResultFormType
	{
		/// <summary>
		/// ALLPARAM Write
		/// </summary>
		OnlineWrite,
		/// <summary>
		/// アクセスCPUテスト
		/// </summary>
		AccessCpuTest
	}

	/// <summary>
	/// 計測現状報告要求結果構造体
	/// </summary>
	public struct ReportControlResult
	{
		/// <summary>
		/// 実行した現状報告制御の種別
		/// </summary>
		public ReportControlEnum reportControlEnum;
		/// <summary>
		/// 実行したインデックス
		/// </summary>
		public int index;
		/// <summary>
		/// 通信の戻り値
		/// </summary>
		public ushort usRequestReturnCode;
		/// <summary>
		/// 受信データ配列
		/// </summary>
		public byte[] reciveBytes;
		/// <summary>
		/// 実行した通信の詳細情報
		/// </summary>
		public OnlineDiagnosisCommunication communication;
		/// <summary>
		/// ユニットのパラメータ不整合が発生した場合はtrue
		/// </summary>
		public bool bModelNameCheckError;
	}

	/// <summary>
	/// 設定ツリー構成要素の分類
	/// </summary>
	public enum SettingNodeType
	{
		/// <summary>
		/// ROOT
		/// </summary>
		ROOT,
		/// <summary>
		/// 計測設定(LOGGING)
		/// </summary>
		LOGGING,
		/// <summary>
		/// イベント設定(EVENT)
		/// </summary>
		EVENT,
		/// <summary>
		/// 現状報告設定(REPORT)
		/// </summary>
		REPORT,
		/// <summary>
		/// 計測データROOT
		/// </summary>
		LOGGINGROOT,
		/// <summary>
		/// イベントROOT
		/// </summary>
		EVENTROOT,
		/// <summary>
		/// 現状報告ROOT
		/// </summary>
		REPORTROOT,
		/// <summary>
		/// システム設定ノード
		/// </summary>
		SYSTEM,
		/// <summary>
		/// ネットワーク設定ノード
		/// </summary>
		NETWORK,
		/// <summary>
		/// 時刻同期ノード
		/// </summary>
		TIMESYNC,
		/// <summary>
		/// アクセスCPU通信設定ノード
		/// </summary>
		ACCESSCPU,
		/// <summary>
		/// アクセスCPU通信設定ROOT
		/// </summary>
		ACCESSCPUROOT,
		/// <summary>
		/// FTPサーバー設定
		/// </summary>
		FTPSERVER,
		/// <summary>
		/// FTPクライアントROOT
		/// </summary>
		FTPROOT,
		/// <summary>
		/// FTPクライアントオプション
		/// </summary>
		FTPOPTION,
		/// <summary>
		/// メールアドレス設定ノード
		/// </summary>
		MAILADDRESS,
		/// <summary>
		/// メールROOT
		/// </summary>
		MAILROOT,
		/// <summary>
		/// メールアカウント設定ノード
		/// </summary>
		MAILACCOUNT,
		/// <summary>
		/// メールアドレスROOT
		/// </summary>
		MAILADDRESSROOT,
		/// <summary>
		/// メールオプション
		/// </summary>
		MAILOPTION,
		/// <summary>
		/// アカウント情報ノード
		/// </summary>
		ACCOUNT,
		/// <summary>
		/// アカウントROOT
		/// </summary>
		ACCOUNTROOT,
		/// <summary>
		/// オート計測設定
		/// </summary>
		AUTOLOGGING,
		/// <summary>
		/// 高速データサンプリング設定
		/// </summary>
		HIGHSPEEDDATASAMPLING,
		/// <summary>
		/// コンパクトフラッシュカード設定
		/// </summary>
		COMPACTFLASHCARD,
		/// <summary>
		/// 非設定ノード
		/// </summary>
		NONE
	}
}
