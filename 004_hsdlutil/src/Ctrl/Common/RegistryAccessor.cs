/*
 * Keeps the application's settings in the Windows registry and gives each setting its own static
 * getter and setter. Per-user choices such as window placement, print options, graph colours,
 * output folders, recent-folder lists and toolbar flags are read and written under CurrentUser.
 * Installation data and Viewer limits are only read, from LocalMachine. Every getter goes through
 * a typed helper into GetRegValue, which throws when the key or value is absent. The getter
 * catches that and returns its own built-in default, so callers normally get a value rather than
 * an exception. Setters go through SetRegValue without any catch, and booleans are stored as DWORD
 * 1 or 0.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
	/// <summary>
	/// レジストリアクセスクラス
	/// </summary>
	public class RegistryAccessor
	{
		// HSDLUtilが使用するパス
		protected const string REG_HSDLUTIL_APP_PATH = "SOFTWARE\\MELVIRIX\\SWnDN-DLUTL";			// アンインストール用トップパス
		/// <summary>
		/// Each path constant is a subkey relative to a hive that the chosen helper supplies. In
		/// this class REG_PATH_APP, REG_PATH_CONFIG, REG_PATH_CURRENTVERSION and REG_PATH_DLUTL_APP
		/// are only passed to LocalMachine readers. REG_PATH_APP_SETTING, REG_PATH_PRINT,
		/// REG_PATH_TREND and the two recent-folder paths are only used with CurrentUser helpers.
		/// </summary>
		protected const string REG_VIEWER_TOP_PATH = "SOFTWARE\\MELVIRIX\\SWnDNN-VIEWER";			// ViewerのSoftware登録トップパス
		protected const string REG_HSDLUTIL_TOP_PATH = "SOFTWARE\\MELVIRIX\\SWnDN-DLUTL\\DLUTL";	// HSDLUtilのSoftware登録トップパス
		/// <summary>
		/// REG_PATH_APP and REG_PATH_DLUTL_APP both hold a value named by REG_NAME_FILE_LOCATION.
		/// GetViewerPath reads it from the first key and GetHSDLUtilPath from the second, so the
		/// two folders are stored independently.
		/// </summary>
		protected const string REG_PATH_APP = "SOFTWARE\\MELVIRIX\\SWnDNN-VIEWER\\App";			// アプリケーション情報
		protected const string REG_PATH_CURRENTVERSION = "SOFTWARE\\MELVIRIX\\SWnDN-DLUTL\\CurrentVersion";	// HSDLUtilやViewer情報
		protected const string REG_PATH_CONFIG	   = "SOFTWARE\\MELVIRIX\\SWnDNN-VIEWER\\Config";			// Viewer構成情報
		protected const string REG_PATH_DLUTL_APP = "SOFTWARE\\MELVIRIX\\SWnDN-DLUTL\\DLUTL\\App";		// HSDLUtilアプリケーション情報
		protected const string REG_PATH_APP_SETTING = "SOFTWARE\\MELVIRIX\\SWnDNN-VIEWER\\AppSetting";	// アプリ保存設定
		protected const string REG_PATH_PRINT = "SOFTWARE\\MELVIRIX\\SWnDNN-VIEWER\\Print";				// 印刷設定
		protected const string REG_PATH_TREND = "SOFTWARE\\MELVIRIX\\SWnDNN-VIEWER\\Trend";				// トレンドモニタ設定
		protected const string REG_PATH_RECENT_FOLDER = "SOFTWARE\\MELVIRIX\\SWnDNN-VIEWER\\RecentFolder";		// ローカルシナリオファイルのディレクトリ
		protected const string REG_PATH_RECENT_UNIT_FOLDER = "SOFTWARE\\MELVIRIX\\SWnDNN-VIEWER\\RecentUnitFolder";	// ユニットのシナリオファイルのディレクトリ

		// アプリケーション Path
		protected const string REG_NAME_CULTURE = "Culture";									// 文化圏ディレクトリ
		/// <summary>
		/// The HomePage value name is used in two places. GetBaseMelfunswebURL reads it under
		/// LocalMachine at REG_PATH_CURRENTVERSION. Get/SetLocalMelfunswebURL read and write it
		/// under CurrentUser at REG_PATH_APP_SETTING, so the two values never overwrite each other.
		/// </summary>
		protected const string REG_NAME_HOMEPAGE = "HomePage";									// メルフォンサイトPath
		protected const string REG_NAME_COPYED_HOMEPAGE = "CopyedHomePage";						// In-VIEWERのためにユーザーフォルダにコピーされたメルフォンサイトPath
		/// <summary>
		/// The value name contains a space and must match the registry exactly, because
		/// RegistryKey.GetValue looks names up literally; a mismatch makes GetRegValue throw and
		/// the getter fall back to "".
		/// </summary>
		protected const string REG_NAME_FILE_LOCATION = "File Location";								// 製品バージョンHSDLUtilファイル格納ディレクトリ
		protected const string REG_NAME_MANUAL_LOCATION	= "InstallPath";								// マニュアルが保存されているフォルダPath
		protected const string REG_NAME_MANUAL_NAME1 = "ManualName1";						// マニュアルファイルのファイル名
		protected const string REG_NAME_TOOL = "ToolName";										// ツール名

		// バージョン情報
		protected const string REG_NAME_APP_MAJOR_VERSION = "MajorVersion";						// メジャーバージョン番号
		/// <summary>
		/// MajorVersion is read through the DWORD helper and MinorVersion through the string
		/// helper. If a DWORD is stored under MinorVersion, Convert.ToString turns it into decimal
		/// text, for example 3 becomes "3".
		/// </summary>
		protected const string REG_NAME_APP_MINOR_VERSION = "MinorVersion";						// マイナーバージョン番号
		protected const string REG_NAME_APP_COPYRIGHT = "Copyright";							// 著作権情報
		protected const string REG_NAME_APP_PRODUCT_NAME = "ProductName";						// 製品名称

		// Config Path
		protected const string REG_NAME_GRAPH_SHOW_SIGNAL_MAX	 = "GraphShowSignalMax";		// Viewer グラフ参照シグナル数最大数
		/// <summary>
		/// The Config limits below are only read, from LocalMachine, and each getter has its own
		/// fallback number used when the value is absent.
		/// </summary>
		protected const string REG_NAME_GROUP_SIGNAL_MAX		 = "GroupSignalMax";			// Viewer グループ登録信号件数最大数
		protected const string REG_NAME_GRAPH_PLOT_MAX			 = "GraphPlotMax";				// Viewer グラフプロット時のトレンドデータの個数
		protected const string REG_NAME_MDI_WIN_MAX				 = "MdiWinMax";					// Viewerの編集系ウィンドウを開いていい数
		protected const string REG_NAME_REALTIME_WIN_MAX		 = "RealtimeWinMax";			// Viewer リアルタイムモニタウィンドウを開いていい数
		protected const string REG_NAME_HISTORICAL_WIN_MAX		 = "HistoricalWinMax";			// Viewer 履歴データモニタウィンドウを開いていい数
		protected const string REG_NAME_REALTIME_EVENT_MAX		 = "RealtimeEventMax";			// Viewer リアルタイム接続時のイベント表示最大行数

		// AppSetting Path
		protected const string REG_NAME_DEFAULT_UNIT_CONNECTION_TYPE = "DefaultUnitConnectionType";	// 基準値 - 編集-新規作成:接続情報
		/// <summary>
		/// These names live under REG_PATH_APP_SETTING in CurrentUser. The window position and size
		/// are kept as four separate DWORD values rather than one combined value.
		/// </summary>
		protected const string REG_NAME_DEFAULT_UNIT_IP_ADDRESS = "DefaultUnitIPAddress";			// 基準値 - 編集-新規作成:IPアドレス
		protected const string REG_NAME_SHOW_NAVIGATION = "ShowNavigation";							// 起動時ナビゲーションビュー表示
		protected const string REG_NAME_APP_WIN_POS_X = "AppWinPositionX";							// ウィンドウ位置X
		protected const string REG_NAME_APP_WIN_POS_Y = "AppWinPositionY";							// ウィンドウ位置Y
		protected const string REG_NAME_IS_APP_MAXIMUM = "IsAppMaximum";							// フルスクリーン状態で起動するかどうか
		protected const string REG_NAME_IS_MDI_MAXIMUM = "IsMdiMaximum";							// フルスクリーン状態のままシナリオシートを開くかどうか
		protected const string REG_NAME_APP_WIN_SIZE_W = "AppWinSizeW";								// ウィンドウサイズW
		protected const string REG_NAME_APP_WIN_SIZE_H = "AppWinSizeH";								// ウィンドウサイズH
		
		// Print Path
		protected const string REG_NAME_LOCAL_LOGGING_OPEN_PATH = "LocalLoggingOpenPath";		// 最近開いたディレクトリ指定
		protected const string REG_NAME_IMAGE_FORMAT = "ImageFormat";							// 保存画像形式
		protected const string REG_NAME_IMAGE_OUTPUT_PATH = "ImageOutputPath";					// 画像ファイル出力パス
		protected const string REG_NAME_CSV_OUTPUT_PATH = "CsvOutputPath";						// ＣＳＶファイル出力パス
		protected const string REG_NAME_GRAPH_BACKGROUND_COLOR = "GraphBackgroundColor";		// グラフの背景色
		protected const string REG_NAME_GRAPH_GRID_COLOR = "GraphGridColor";					// グラフの目盛色
		protected const string REG_NAME_TRIGGER_ON_COLOR = "TriggerOnColor";					// トリガ ON色
		protected const string REG_NAME_TRIGGER_OFF_COLOR = "TriggerOffColor";					// トリガ OFF色
		protected const string REG_NAME_COLOR_PRINT_MODE = "ColorPrintMode";					// 印刷はカラー
		protected const string REG_NAME_COLOR_REVERSE_MODE = "ColorReversetMode";				// 背景を白黒反転して印刷
		protected const string REG_NAME_MARGIN_TOP = "MarginTop";								// マージン 上
		protected const string REG_NAME_MARGIN_BOTTOM = "MarginBottom";							// マージン 下
		protected const string REG_NAME_MARGIN_LEFT = "MarginLeft";								// マージン 左
		protected const string REG_NAME_MARGIN_RIGHT = "MarginRight";							// マージン 右
		protected const string REG_NAME_IS_PRINT_HEADER = "IsPrintHeader";						// ヘッダー : メインタイトル表示
		protected const string REG_NAME_IS_PRINT_FOOTER = "IsPrinFooter";						// フッター : ページ表示
		protected const string REG_NAME_IS_LOGGING_DATA_LIST = "IsPrintLoggingDataList";		// 内容 : リアルタイムサンプリングデータ印刷
		protected const string REG_NAME_IS_PRINT_MAX_MIN_IN_LIST = "IsPrintMaxMinInList";		//内容 : 最大値最小値印字

		//よく使う記録先 Path
		protected static string[] REG_NAME_FOLDER = { "Folder1", "Folder2", "Folder3", "Folder4", "Folder5",
													  "Folder6", "Folder7", "Folder8", "Folder9", "Folder10" };

		//ロギンググループ編集/新規作成に使用するユーザ作成色
		protected static string[] REG_NAME_USER_CREATE_COLOR = {	"UserCreateColor1",	"UserCreateColor2",	"UserCreateColor3",	"UserCreateColor4",
	                                                                "UserCreateColor5",	"UserCreateColor6",	"UserCreateColor7",	"UserCreateColor8",
                                                                    "UserCreateColor9",	"UserCreateColor10","UserCreateColor11","UserCreateColor12",
                                                                    "UserCreateColor13","UserCreateColor14","UserCreateColor15","UserCreateColor16"	};

		// ツールバー表示状態
		protected static string REG_NAME_TOOLBAR_STANDARD = "StandardToolbarVisbled";		// 標準ツールバー
		/// <summary>
		/// Like the standard toolbar name just above, each toolbar name is a DWORD under
		/// REG_PATH_APP_SETTING. Its getter treats any non-zero value as visible and treats an
		/// absent value as visible too.
		/// </summary>
		protected static string REG_NAME_TOOLBAR_ONLINE	  = "OnlineToolbarVisbled";			// オンラインツールバー
		protected static string REG_NAME_TOOLBAR_GRAPH_OPE = "GraphOpeToolbarVisbled";		// グラフ操作ツールバー
		protected static string REG_NAME_TOOLBAR_GRAPH_VIEW = "GraphViewToolbarVisbled";	// グラフ表示ツールバー
		protected static string REG_NAME_TOOLBAR_EVENT = "EventToolbarVisbled";				// イベントツールバー

	    /// <summary>
	    /// HSDLUtil(DL-SWnDN-DLUTLP)設定のIPアドレス値取得
	    /// </summary>
	    /// <returns>IPアドレスの値 失敗時は初期値</returns>
        public static System.Net.IPAddress GetDefaultUnitIPAddress()
        {
            // Two different failures end in the same fallback. A missing key or value makes
            // GetRegValue throw, and text that is not an address, including an empty string, makes
            // IPAddress.Parse throw FormatException.
            try
            {
                string regValue = RegistryAccessor.GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_DEFAULT_UNIT_IP_ADDRESS);
                // IPAddress.Parse accepts both IPv4 and IPv6 text, so whatever
                // SetDefaultUnitIPAddress wrote through ToString parses back to an equal address.
                return System.Net.IPAddress.Parse(regValue);
            }
            catch
            {
                // 取得・解析に失敗したら、デフォルト値が返されるはず
            }
            // 取れなかった場合は初期値（仮初期値）を返す
            return System.Net.IPAddress.Parse("192.168.3.3");
        }

        /// <summary>
        /// HSDLUtil(DL-SWnDN-DLUTLP)設定のIPアドレス値設定
        /// </summary>
        /// <param name="ipAddress">IPアドレスオブジェクト</param>
        public static void SetDefaultUnitIPAddress(System.Net.IPAddress ipAddress)
        {
            // ipAddress.ToString() is stored as a REG_SZ string. A null argument throws
            // NullReferenceException before anything is written, and registry write errors
            // propagate to the caller because no catch is present.
            RegistryAccessor.SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_DEFAULT_UNIT_IP_ADDRESS, ipAddress.ToString());
        }

        /// <summary>
        /// ナビゲーションビュー表示値取得
        /// </summary>
        /// <returns>ナビゲーションビュー表示値 失敗時はtrue</returns>
        public static bool GetShowNavigation()
        {
            try
            {
                // Only a stored value of exactly 0 hides the navigation view. Any other number,
                // including a negative one, falls through to true, and so does a missing value
                // caught below.
                if (GetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_SHOW_NAVIGATION) == 0)
                {
                    return false;
                }

            }
            catch
            {
                // 取得・解析に失敗したら、デフォルト値が返されるはず
            }
            return true;
        }

        /// <summary>
        /// ナビゲーションビュー表示値設定
        /// </summary>
        /// <param name="showNavigation">ナビゲーションビュー表示値</param>
        public static void SetShowNavigation(bool showNavigation)
        {
            // Writes exactly 1 or 0, so the getter's "== 0" test reads back the same boolean that
            // was set.
            int regValue = 0;
            if (showNavigation == true)
            {
                regValue = 1;
            }
            RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_SHOW_NAVIGATION, regValue);
        }

        /// <summary>
        /// ウィンドウ位置取る
        /// </summary>
        /// <returns>ウィンドウ位置値(X,Y) 失敗時はint.MinValue</returns>
        public static Point GetWindowPos()
        {
            // new Point() starts at (0,0) but is always overwritten, either by both reads or by
            // the catch.
            Point regValue = new Point();
            try
            {
                // X is read before Y, yet a failure on Y still yields the sentinel for both
                // coordinates. Example: X stored as 100 and Y missing gives (int.MinValue,
                // int.MinValue), never (100, 0), so callers see either a complete pair or the
                // sentinel pair.
                regValue.X = GetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_APP_WIN_POS_X);
                regValue.Y = GetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_APP_WIN_POS_Y);
            }
            catch
            {
                // int.MinValue marks "no saved position"; a caller must test for it before
                // applying the point to a window.
                regValue.X = int.MinValue;
                regValue.Y = int.MinValue;
            }
            return regValue;
        }

        /// <summary>
        /// ウィンドウ位置セット
        /// </summary>
        /// <param name="location">ウィンドウ位置の値</param>
        public static void SetWindowPos(Point location)
        {
            // The two DWORDs are written one after another. If the second write throws, the new X
            // is already stored next to the old Y.
            SetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_APP_WIN_POS_X, location.X);
            SetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_APP_WIN_POS_Y, location.Y);
        }

        /// <summary>
        ///  ウィンドウサイズ取得
        /// </summary>
        /// <returns>ウィンドウサイズ値(幅, 高さ) 失敗時はint.MinValue</returns>
        public static Size GetWindowSize()
        {
            Size regValue = new Size();
            try
            {
                // Same pattern as GetWindowPos. Width is read first, and a failure on either read
                // replaces both dimensions with int.MinValue in the catch.
                regValue.Width = GetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_APP_WIN_SIZE_W);
                regValue.Height = GetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_APP_WIN_SIZE_H);
            }
            catch
            {
                // int.MinValue marks "no saved size", which can never be a real window size, so
                // callers can distinguish it from a stored value.
                regValue.Width = int.MinValue;
                regValue.Height = int.MinValue;
            }
            return regValue;
        }

        /// <summary>
        /// ウィンドウサイズセット
        /// </summary>
        /// <param name="size">ウィンドウサイズの値</param>
        public static void SetWindowSize(Size size)
        {
            // Separate writes for width and height; a throw on the second write leaves the new
            // width paired with the previous height.
            SetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_APP_WIN_SIZE_W, size.Width);
            SetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_APP_WIN_SIZE_H, size.Height);
        }

        /// <summary>
        ///  フルスクリーン状態で起動するかどうかを取る
        /// </summary>
        /// <returns>アプリケーション起動時フルスクリーン状態で起動しているかどうか</returns>
        public static bool GetAppMaximumFlag()
        {
            bool regValue = false;
            try
            {
                // This flag uses "> 0", so a negative stored DWORD reads as false, whereas
                // GetShowNavigation treats every non-zero value as true. A missing value leaves
                // the initial false.
                regValue = (GetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_IS_APP_MAXIMUM) > 0);
            }
            catch
            {
                // 取得・解析に失敗したら、デフォルト値が返されるはず
            }
            return regValue;
        }

        /// <summary>
        /// フルスクリーン状態で起動するをセット
        /// </summary>
        /// <param name="isAppMaximum">アプリケーション起動時フルスクリーン状態で起動しているかどうか</param>
        public static void SetAppMaximumFlag(bool isAppMaximum)
        {
            // Convert.ToInt32(bool) yields 1 for true and 0 for false, matching the "> 0" test in
            // GetAppMaximumFlag.
            SetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_IS_APP_MAXIMUM, Convert.ToInt32(isAppMaximum));
        }

        /// <summary>
        /// フルスクリーン状態のままシナリオシートを開くか
        /// </summary>
        /// <returns>フルスクリーン状態のままシナリオシートを開く場合はtrue</returns>
        public static bool GetMdiMaximumFlag()
        {
            bool regValue = false;
            try
            {
                // Same "> 0" rule as GetAppMaximumFlag, so a negative value or a missing value
                // both give false.
                regValue = (GetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_IS_MDI_MAXIMUM) > 0);
            }
            catch
            {
                // 取得・解析に失敗したら、デフォルト値が返されるはず
            }
            return regValue;
        }

        /// <summary>
        ///  フルスクリーン状態のままシナリオシートを開く
        /// </summary>
        /// <param name="isMdiMaximum">フルスクリーン状態のままシナリオシートを開く場合はtrue</param>
        public static void SetMdiMaximumFlag(bool isMdiMaximum)
        {
            SetCurrentUserRegValueDword(REG_PATH_APP_SETTING, REG_NAME_IS_MDI_MAXIMUM, Convert.ToInt32(isMdiMaximum));
        }
		
				/// <summary>
				/// 記録先ファイルパス取得
				/// </summary>
				/// <returns>ディレクトリパス 取得失敗時はマイドキュメント</returns>
				public static string GetLocalLoggingOpenPath()
				{
					// Only an absent key or value triggers the fallback. A stored empty string is
					// returned as "", not replaced by the documents folder.
					try
					{
						return GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_LOCAL_LOGGING_OPEN_PATH);
					}
					catch
					{
						// SpecialFolder.Personal resolves to the current user's documents folder.
						return System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					}
				}

				/// <summary>
				/// 記録先ファイルパス設定
				/// </summary>
        /// <param name="path">ディレクトリパス</param>
				public static void SetLocalLoggingOpenPath(string path)
				{
					// The path is stored as given without checking that the folder exists; a null
					// path reaches RegistryKey.SetValue, whose exception propagates.
					SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_LOCAL_LOGGING_OPEN_PATH, path);
				}
		
				/// <summary>
				/// 保存ファイル形式設定
				/// </summary>
				/// <param name="imageFormat">画像ファイル形式</param>
				public static void SetImageFormat(string imageFormat)
				{
					// The format text is stored as a plain string under REG_PATH_APP_SETTING with
					// no validation against any list of formats.
					SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_IMAGE_FORMAT, imageFormat);
				}

				/// <summary>
				/// 画像ファイル出力パス取得
				/// </summary>
				/// <returns>ディレクトリパス 取得失敗時はマイピクチャ</returns>
				public static string GetImageOutputPath()
				{
					try
					{
						// As with the logging path, a stored empty string is returned as-is, and
						// only a missing value leads to the pictures folder.
						return GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_IMAGE_OUTPUT_PATH);
					}
					catch
					{
						return System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
					}
				}

				/// <summary>
				/// 画像ファイル出力パス設定
				/// </summary>
        /// <param name="path">ディレクトリパス</param>
				public static void SetImageOutputPath(string path)
				{
					SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_IMAGE_OUTPUT_PATH, path);
				}

				/// <summary>
				/// ＣＳＶファイル出力パス
				/// </summary>
				/// <returns>ディレクトリパス 取得失敗時はマイドキュメント</returns>
				public static string GetCsvOutputPath()
				{
					try
					{
						// Shares the fallback folder with GetLocalLoggingOpenPath but reads its
						// own value name, so the two paths change independently.
						return GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_CSV_OUTPUT_PATH);
					}
					catch
					{
						return System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					}
				}

				/// <summary>
				/// ＣＳＶファイル出力パス設定
				/// </summary>
        /// <param name="path">ディレクトリパス</param>
				public static void SetCsvOutputPath(string path)
				{
					SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_CSV_OUTPUT_PATH, path);
				}

				/// <summary>
				/// グラフの背景色取得
				/// </summary>
				/// <returns>グラフの背景色 取得失敗時は0x000000（黒色）</returns>
				public static int GetGraphBackgroundColor()
				{
					try
					{
						// The colour is read as a plain int DWORD from REG_PATH_TREND and returned
						// without any conversion to a Color.
						return GetCurrentUserRegValueDword(REG_PATH_TREND, REG_NAME_GRAPH_BACKGROUND_COLOR);
					}
					catch
					{
						// Missing value gives 0; a stored 0 is indistinguishable from the
						// fallback.
						return 0;	// 黒色
					}
				}

				/// <summary>
				/// グラフの背景色設定
				/// </summary>
        /// <param name="colorNum">グラフの背景色</param>
				public static void SetGraphBackgroundColor(int colorNum)
				{
					SetCurrentUserRegValueDword(REG_PATH_TREND, REG_NAME_GRAPH_BACKGROUND_COLOR, colorNum);
				}

				/// <summary>
				/// グラフの目盛色取得
				/// </summary>
				/// <returns>グラフの目盛色 取得失敗時は0x303030（暗灰色）</returns>
				public static int GetGraphGridColor()
				{
					try
					{
						// Only a missing or unconvertible value gives the 0x303030 fallback; any
						// stored number is returned unchanged.
						return GetCurrentUserRegValueDword(REG_PATH_TREND, REG_NAME_GRAPH_GRID_COLOR);
					}
					catch
					{
						return 0x303030;	// 暗灰色
					}
				}

				/// <summary>
				/// グラフの目盛色設定
				/// </summary>
        /// <param name="colorNum">グラフの目盛色</param>
				public static void SetGraphGridColor(int colorNum)
				{
					SetCurrentUserRegValueDword(REG_PATH_TREND, REG_NAME_GRAPH_GRID_COLOR, colorNum);
				}

				/// <summary>
				/// トリガ 0N色
				/// </summary>
				/// <returns>トリガ 0N色 取得失敗時は0x00FFFF00</returns>
				public static int GetTriggerOnColor()
				{
					try
					{
						// Read from REG_PATH_TREND like the graph colours; the fallback literal
						// below is returned only when the read throws.
						return GetCurrentUserRegValueDword(REG_PATH_TREND, REG_NAME_TRIGGER_ON_COLOR);
					}
					catch
					{
						return 0x00FFFF00;
					}
				}

				/// <summary>
				/// トリガ 0N色設定
				/// </summary>
        /// <param name="colorNum">トリガ 0N色</param>
				public static void SetTriggerOnColor(int colorNum)
				{
					SetCurrentUserRegValueDword(REG_PATH_TREND, REG_NAME_TRIGGER_ON_COLOR, colorNum);
				}

				/// <summary>
				/// トリガ OFF色
				/// </summary>
				/// <returns>トリガ OFF色 取得失敗時は0x0000FFFF</returns>
				public static int GetTriggerOffColor()
				{
					try
					{
						// Same pattern as GetTriggerOnColor, with its own fallback literal.
						return GetCurrentUserRegValueDword(REG_PATH_TREND, REG_NAME_TRIGGER_OFF_COLOR);
					}
					catch
					{
						return 0x0000FFFF;
					}
				}

				/// <summary>
				/// トリガ OFF色設定
				/// </summary>
        /// <param name="colorNum">トリガ OFF色</param>
				public static void SetTriggerOffColor(int colorNum)
				{
					// Any int is accepted and written as a DWORD; no range check is applied to the
					// colour number.
					SetCurrentUserRegValueDword(REG_PATH_TREND, REG_NAME_TRIGGER_OFF_COLOR, colorNum);
				}

				/// <summary>
				/// 印刷はカラーモード
				/// </summary>
        /// <returns>印刷はカラーモードがtrue</returns>
				public static bool GetColorPrintMode()
				{
					bool regValue = false;
					try
					{
						// Any non-zero DWORD means colour printing. A missing value is treated as
						// colour too, so the only way to get monochrome is a stored 0.
						if (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_COLOR_PRINT_MODE) == 0)
						{
							regValue = false;
						}
						else
						{
							regValue = true;
						}
					}
					catch
					{
						regValue = true;	// 指定無しならカラー
					}
					return regValue;
				}
        
				/// <summary>
				/// 印刷はカラーモードを指定
				/// </summary>
        /// <param name="flag">印刷はカラーモードの種別</param>
				public static void SetColorPrintMode(bool flag)
				{
					// Writing exactly 1 or 0 keeps the value readable by the "== 0" test in the
					// getter.
					int regValue = 0;
					if (flag)
					{
						regValue = 1;
					}
					else
					{
						regValue = 0;
					}
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_COLOR_PRINT_MODE, regValue);
				}

				/// <summary>
				/// 背景を白黒反転して印刷モード
				/// </summary>
        /// <returns>背景を白黒反転して印刷モードがtrue</returns>
				public static bool GetColorReversetMode()
				{
					bool regValue = false;
					try
					{
						// Non-zero means reversed background. Unlike colour mode, a missing value
						// falls back to false, so the default here is not reversed.
						if (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_COLOR_REVERSE_MODE) == 0)
						{
							regValue = false;
						}
						else
						{
							regValue = true;
						}
					}
					catch
					{
						regValue = false;	// 指定無し反転無し
					}
					return regValue;
				}
        
				/// <summary>
				/// 背景を白黒反転して印刷モードを指定
				/// </summary>
        /// <param name="flag">背景を白黒反転して印刷モードの種別</param>
				public static void SetColorReversetMode(bool flag)
				{
					int regValue = 0;
					if (flag)
					{
						regValue = 1;
					}
					else
					{
						regValue = 0;
					}
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_COLOR_REVERSE_MODE, regValue);
				}

				/// <summary>
				/// 印刷上マージン取得
				/// </summary>
				/// <returns>１／１００インチ 取得失敗時は0</returns>
				public static int GetMarginTop()
				{
					// The stored margin is returned unchanged, including negative values. Only a
					// missing or unconvertible value yields 0.
					int regValue = 0;
					try
					{
						regValue = RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_MARGIN_TOP);
					}
					catch
					{
						regValue = 0;
					}
					return regValue;
				}
				
				/// <summary>
				/// 印刷上マージン設定
				/// </summary>
        /// <param name="margin">印刷上マージン指定</param>
				public static void SetMarginTop(int margin)
				{
					// Any int, including a negative one, is written without a range check;
					// GetMarginTop reads it back as is.
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_MARGIN_TOP, margin);
				}

				/// <summary>
				/// 印刷下マージン取得
				/// </summary>
				/// <returns>１／１００インチ 取得失敗時は0</returns>
				public static int GetMarginBottom()
				{
					int regValue = 0;
					try
					{
						// Same rules as GetMarginTop for the bottom margin value.
						regValue = RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_MARGIN_BOTTOM);
					}
					catch
					{
						regValue = 0;
					}
					return regValue;
				}
				
				/// <summary>
				/// 印刷下マージン設定
				/// </summary>
        /// <param name="margin">印刷下マージン指定</param>
				public static void SetMarginBottom(int margin)
				{
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_MARGIN_BOTTOM, margin);
				}

				/// <summary>
				/// 印刷左マージン取得
				/// </summary>
				/// <returns>１／１００インチ 取得失敗時は0</returns>
				public static int GetMarginLeft()
				{
					int regValue = 0;
					try
					{
						// Same rules as GetMarginTop for the left margin value.
						regValue = RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_MARGIN_LEFT);
					}
					catch
					{
						regValue = 0;
					}
					return regValue;
				}
				
				/// <summary>
				/// 印刷左マージン設定
				/// </summary>
        /// <param name="margin">印刷左マージン指定</param>
				public static void SetMarginLeft(int margin)
				{
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_MARGIN_LEFT, margin);
				}

				/// <summary>
				/// 印刷右マージン取得
				/// </summary>
				/// <returns>１／１００インチ 取得失敗時は0</returns>
				public static int GetMarginRight()
				{
					int regValue = 0;
					try
					{
						// Same rules as GetMarginTop for the right margin value.
						regValue = RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_MARGIN_RIGHT);
					}
					catch
					{
						regValue = 0;
					}
					return regValue;
				}
				
				/// <summary>
				/// 印刷右マージン設定
				/// </summary>
        /// <param name="margin">印刷右マージン指定</param>
				public static void SetMarginRight(int margin)
				{
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_MARGIN_RIGHT, margin);
				}

				/// <summary>
				/// ヘッダー：メインタイトル印刷
				/// </summary>
        /// <returns>ヘッダー：メインタイトル印刷がtrue</returns>
				public static bool GetIsPrintHeader()
				{
					bool regValue = false;
					try
					{
						// Non-zero prints the header. A missing value also prints it, matching
						// ColorPrintMode's fallback of true.
						if (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_IS_PRINT_HEADER) == 0)
						{
							regValue = false;
						}
						else
						{
							regValue = true;
						}
					}
					catch
					{
						regValue = true;	// 指定無しなら印刷する
					}
					return regValue;
				}
        
				/// <summary>
				///ヘッダー：メインタイトル印刷を指定
				/// </summary>
        /// <param name="flag">ヘッダー：メインタイトル印刷の種別</param>
				public static void SetIsPrintHeader(bool flag)
				{
					int regValue = 0;
					if (flag)
					{
						regValue = 1;
					}
					else
					{
						regValue = 0;
					}
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_IS_PRINT_HEADER, regValue);
				}

				/// <summary>
				///フッター：ページ印刷
				/// </summary>
        /// <returns>フッター：ページ印刷がtrue</returns>
				public static bool GetIsPrinFooter()
				{
					bool regValue = false;
					try
					{
						// Non-zero prints the page footer. A missing value falls back to false,
						// the opposite default from the header.
						if (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_IS_PRINT_FOOTER) == 0)
						{
							regValue = false;
						}
						else
						{
							regValue = true;
						}
					}
					catch
					{
						regValue = false;	// 指定無し印刷無し
					}
					return regValue;
				}
        
				/// <summary>
				///フッター：ページ印刷を指定
				/// </summary>
        /// <param name="flag">フッター：ページ印刷の種別</param>
				public static void SetIsPrinFooter(bool flag)
				{
					int regValue = 0;
					if (flag)
					{
						regValue = 1;
					}
					else
					{
						regValue = 0;
					}
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_IS_PRINT_FOOTER, regValue);
				}

				/// <summary>
				///内容：ロギングデータ一覧印刷
				/// </summary>
        /// <returns>内容：ロギングデータ一覧印刷がtrue</returns>
				public static bool GetIsPrintLoggingDataList()
				{
					bool regValue = false;
					try
					{
						// Non-zero prints the logging data list, and a missing value also counts
						// as printing it.
						if (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_IS_LOGGING_DATA_LIST) == 0)
						{
							regValue = false;
						}
						else
						{
							regValue = true;
						}
					}
					catch
					{
						regValue = true;	// 指定無しなら印刷する
					}
					return regValue;
				}
        
				/// <summary>
				///内容：ロギングデータ一覧印刷を指定
				/// </summary>
        /// <param name="flag">内容：ロギングデータ一覧印刷の種別</param>
				public static void SetIsPrintLoggingDataList(bool flag)
				{
					int regValue = 0;
					if (flag)
					{
						regValue = 1;
					}
					else
					{
						regValue = 0;
					}
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_IS_LOGGING_DATA_LIST, regValue);
				}

				/// <summary>
				///内容：最大値最小値印刷
				/// </summary>
        /// <returns>内容：最大値最小値印刷がtrue</returns>
				public static bool GetIsPrintMaxMinInList()
				{
					bool regValue = false;
					try
					{
						// Non-zero prints the max/min figures. A missing value falls back to
						// false. Across the six print flags, the defaults are true for colour,
						// header and data list, and false for reverse, footer and max/min.
						if (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_IS_PRINT_MAX_MIN_IN_LIST) == 0)
						{
							regValue = false;
						}
						else
						{
							regValue = true;
						}
					}
					catch
					{
						regValue = false;	// 指定無し印刷無し
					}
					return regValue;
				}
        
				/// <summary>
				///内容：最大値最小値印刷を指定
				/// </summary>
        /// <param name="flag">内容：最大値最小値印刷の種別</param>
				public static void SetIsPrintMaxMinInList(bool flag)
				{
					int regValue = 0;
					if (flag)
					{
						regValue = 1;
					}
					else
					{
						regValue = 0;
					}
					RegistryAccessor.SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_PRINT, RegistryAccessor.REG_NAME_IS_PRINT_MAX_MIN_IN_LIST, regValue);
				}

        /// <summary>
        /// メルフォンサイト製品のベースURL取得
        /// </summary>
        /// <returns>HomePageのURL 失敗時は""</returns>
        public static string GetBaseMelfunswebURL()
        {
            try
            {
                // Reads from LocalMachine under REG_PATH_CURRENTVERSION, a value no public member
                // of this class writes. Any failure gives "".
                return GetLocalMachineRegValueString(REG_PATH_CURRENTVERSION, REG_NAME_HOMEPAGE);
            }
            catch
            {
            }
            return "";
        }
		
				/// <summary>
				/// In-VIEWERのためにユーザーフォルダにコピーされたメルフォンサイトPath取得
				/// </summary>
        /// <returns>HomePageのURL 失敗時は""</returns>
				public static string GetCopyedMelfunswebURL()
				{
					try
					{
						// Per-user copy kept under REG_PATH_APP_SETTING in CurrentUser; it is
						// separate from both HomePage values.
						return GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_COPYED_HOMEPAGE);
					}
					catch
					{
					}
					return "";
				}
        
				/// <summary>
				///  ローカルのHomePageのURLの値取得
				/// </summary>
				/// <returns>HomePageのURLの値 失敗時は""</returns>
				public static string GetLocalMelfunswebURL()
				{
					try
					{
						// Same value name as GetBaseMelfunswebURL but under CurrentUser at
						// REG_PATH_APP_SETTING, so it can differ from the machine-wide value.
						return GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_HOMEPAGE);
					}
					catch
					{
					}
					return "";
				}
				
				/// <summary>
				/// カレントユーザーへのHomePageのURLの値設定
				/// </summary>
        /// <param name="url">カレントユーザーへのHomePageのURLの値</param>
				public static void SetCopyedMelfunswebURL(string url)
				{
					// Only the CurrentUser copy is written; the LocalMachine HomePage value is
					// left untouched.
					RegistryAccessor.SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_COPYED_HOMEPAGE, url);
				}
        
				/// <summary>
				///  カレントユーザーへのHomePageのURLの値設定
				/// </summary>
        /// <param name="url">カレントユーザーへのHomePageのURLの値</param>
				public static void SetLocalMelfunswebURL(string url)
				{
					RegistryAccessor.SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_HOMEPAGE, url);
				}

        /// <summary>
        /// アプリケーションの文化圏 取得
        /// </summary>
        /// <returns>文化圏 取得失敗時は"en"</returns>
        public static string GetAppCulture()
        {
            try
            {
                // Read from LocalMachine. Any failure, including a missing key, yields "en" rather
                // than an empty string.
                return GetLocalMachineRegValueString(REG_PATH_CURRENTVERSION, REG_NAME_CULTURE);
            }
            catch
            {
            }
            return "en";
        }

        /// <summary>
        /// アプリケーション名称 取得
        /// </summary>
        /// <returns>アプリケーション名称 指定がない場合は""</returns>
        public static string GetAppProductName()
        {
            try
            {
                // Read from the Viewer's App key in LocalMachine, not from
                // REG_PATH_CURRENTVERSION.
                return GetLocalMachineRegValueString(REG_PATH_APP, REG_NAME_APP_PRODUCT_NAME);
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// HSDLUtilファイルのフォルダへのパスの値取得
        /// </summary>
        /// <returns>フォルダへのパスの値 失敗時は""</returns>
        public static string GetHSDLUtilPath()
        {
            try
            {
                // Uses REG_PATH_DLUTL_APP, whereas GetViewerPath reads the same value name from
                // REG_PATH_APP.
                return GetLocalMachineRegValueString(REG_PATH_DLUTL_APP, REG_NAME_FILE_LOCATION);
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Viewerファイルのフォルダへのパスの値取得
        /// </summary>
        /// <returns>フォルダへのパスの値 失敗時は""</returns>
        public static string GetViewerPath()
        {
            try
            {
                return GetLocalMachineRegValueString(REG_PATH_APP, REG_NAME_FILE_LOCATION);
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// マニュアルフォルダへのパス取得
        /// </summary>
        /// <returns>マニュアルファイルフォルダへのパスの値 失敗時は""</returns>
        public static string GetManualFilePath()
        {
            try
            {
                // The installed manual folder comes from REG_PATH_CURRENTVERSION in LocalMachine,
                // with "" on any failure.
                return GetLocalMachineRegValueString(REG_PATH_CURRENTVERSION, REG_NAME_MANUAL_LOCATION);
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// マニュアルファイル名称1 取得
        /// </summary>
        /// <returns>マニュアルファイル名称 指定がない場合は""</returns>
        public static string GetManualFileName()
        {
            try
            {
                // Only the first manual name (ManualName1) is read here; the result is "" when it
                // is absent.
                return GetLocalMachineRegValueString(REG_PATH_CURRENTVERSION, REG_NAME_MANUAL_NAME1);
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// グラフ参照最大信号数取得
        /// </summary>
        /// <returns>グラフ参照最大信号数 取得失敗時は32</returns>
        public static int GetGraphShowSignalMax()
        {
            int maxValue = 0;

            try
            {
                // Only a missing value or one that Convert.ToInt32 cannot handle gives 32. A
                // stored 0 is returned as 0, and a string value such as "64" is parsed to 64.
                maxValue = GetLocalMachineRegValueDword(REG_PATH_CONFIG, REG_NAME_GRAPH_SHOW_SIGNAL_MAX);
            }
            catch
            {
                maxValue = 32;
            }
            return maxValue;
        }

        /// <summary>
        /// グループ登録信号数最大数取得
        /// </summary>
        /// <returns>グループ登録信号数最大数 取得失敗時は256</returns>
        public static int GetGroupSignalMax()
        {
            int maxValue = 0;

            try
            {
                // Same rule as GetGraphShowSignalMax with a fallback of 256.
                maxValue = GetLocalMachineRegValueDword(REG_PATH_CONFIG, REG_NAME_GROUP_SIGNAL_MAX);
            }
            catch
            {
                maxValue = 256;
            }
            return maxValue;
        }

        /// <summary>
        /// グラフプロット時のトレンドデータの個数取得
        /// </summary>
        /// <returns>グラフプロット時のトレンドデータの個数 指定が無い場合は10000</returns>
        public static int GetGraphPlotMax()
        {
            int maxValue = 0;

            try
            {
                // Same rule with a fallback of 10000 plotted points.
                maxValue = GetLocalMachineRegValueDword(REG_PATH_CONFIG, REG_NAME_GRAPH_PLOT_MAX);
            }
            catch
            {
                maxValue = 10000;
            }
            return maxValue;
        }

        /// <summary>
        /// Viewerの編集系ウィンドウを開いていい数取得
        /// </summary>
        /// <returns>編集系ウィンドウを開いていい数 指定が無い場合は８</returns>
        public static int GetMdiWinMax()
        {
            int maxValue = 0;

            try
            {
                // Same rule with a fallback of 8 windows.
                maxValue = GetLocalMachineRegValueDword(REG_PATH_CONFIG, REG_NAME_MDI_WIN_MAX);
            }
            catch
            {
                maxValue = 8;
            }
            return maxValue;
        }

        /// <summary>
        /// Viewerリアルタイムモニタウィンドウを開いていい数取得
        /// </summary>
        /// <returns>リアルタイムモニタウィンドウを開いていい数 指定が無い場合は８</returns>
        public static int GetRealtimeWinMax()
        {
            int maxValue = 0;

            try
            {
                // Same rule with a fallback of 8 realtime windows.
                maxValue = GetLocalMachineRegValueDword(REG_PATH_CONFIG, REG_NAME_REALTIME_WIN_MAX);
            }
            catch
            {
                maxValue = 8;
            }
            return maxValue;
        }

        /// <summary>
        /// Viewer履歴データモニタウィンドウを開いていい数取得
        /// </summary>
        /// <returns>履歴データモニタウィンドウを開いていい数 指定が無い場合は８</returns>
        public static int GetHistoricalWinMax()
        {
            int maxValue = 0;

            try
            {
                // Same rule with a fallback of 8 historical windows.
                maxValue = GetLocalMachineRegValueDword(REG_PATH_CONFIG, REG_NAME_HISTORICAL_WIN_MAX);
            }
            catch
            {
                maxValue = 8;
            }
            return maxValue;
        }

        /// <summary>
        /// Viewerリアルタイム接続時のイベント表示最大行数取得
        /// </summary>
        /// <returns>リアルタイム接続時のイベント表示最大行数 指定が無い場合は2000</returns>
        public static int GetRealtimeEventMax()
        {
            int maxValue = 0;

            try
            {
                // Same rule with a fallback of 2000 event rows.
                maxValue = GetLocalMachineRegValueDword(REG_PATH_CONFIG, REG_NAME_REALTIME_EVENT_MAX);
            }
            catch
            {
                maxValue = 2000;
            }
            return maxValue;
        }
		
				/// <summary>
				/// よく使う記録先取得
				/// </summary>
				/// <param name="index">取得Index</param>
				/// <param name="registryString">取得値</param>
				/// <returns>成功ならtrue</returns>
				public static bool GetRecentFolder(int index, ref string registryString)
				{
					// 0 to 9 matches the ten names in REG_NAME_FOLDER. An index outside that range
					// returns false without touching the registry or registryString.
					if ((index < 0) || (index > 9))
					{
						return false;
					}
					try
					{
						// On a read failure the assignment never happens, so registryString keeps
						// whatever the caller passed in and false is returned.
						registryString = GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_RECENT_FOLDER, RegistryAccessor.REG_NAME_FOLDER[index]);
					}
					catch
					{
						return false;
					}
					return true;
				}				
				
				/// <summary>
				/// よく使う記録先設定
				/// </summary>
				/// <param name="index">設定Index</param>
				/// <param name="registryString">設定値</param>
				public static void SetRecentFolder(int index, string registryString)
				{
					// An out-of-range index is ignored silently rather than reported, so the
					// caller cannot tell that nothing was written.
					if ((index < 0) || (index > 9))
					{
						return;
					}
					SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_RECENT_FOLDER, RegistryAccessor.REG_NAME_FOLDER[index], registryString);
				}						
				
				/// <summary>
				/// よく使う記録先削除
				/// </summary>
				/// <param name="index">設定Index</param>
				public static void DeleteRecentFolder(int index)
				{
					if ((index < 0) || (index > 9))
					{
						return;
					}
					// Deleting an empty slot is a no-op. DeleteValue is called with
					// throwOnMissingValue false, and a missing key is swallowed by
					// DeleteCurrentUserRegValue.
					DeleteCurrentUserRegValue(RegistryAccessor.REG_PATH_RECENT_FOLDER, RegistryAccessor.REG_NAME_FOLDER[index]);
				}

				/// <summary>
				/// ユニットシナリオファイルよく使うフォルダ取得
				/// </summary>
				/// <param name="index">取得Index</param>
				/// <param name="registryString">取得値</param>
				/// <returns>成功ならtrue</returns>
				public static bool GetRecentUnitFolder(int index, ref string registryString)
				{
					if ((index < 0) || (index > 9))
					{
						return false;
					}
					try
					{
						// Uses the same Folder1..Folder10 names as GetRecentFolder but under
						// REG_PATH_RECENT_UNIT_FOLDER, so the two lists are stored independently.
						registryString = GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_RECENT_UNIT_FOLDER, RegistryAccessor.REG_NAME_FOLDER[index]);
					}
					catch
					{
						return false;
					}
					return true;
				}				
				
				/// <summary>
				/// ユニットシナリオファイルよく使うフォルダ設定
				/// </summary>
				/// <param name="index">更新Index</param>
				/// <param name="registryString">更新値</param>
				public static void SetRecentUnitFolder(int index, string registryString)
				{
					if ((index < 0) || (index > 9))
					{
						return;
					}
					// Out-of-range indexes are ignored as in SetRecentFolder.
					SetCurrentUserRegValueString(RegistryAccessor.REG_PATH_RECENT_UNIT_FOLDER, RegistryAccessor.REG_NAME_FOLDER[index], registryString);
				}						
				
				/// <summary>
				/// ユニットシナリオファイルよく使うフォルダ削除
				/// </summary>
				/// <param name="index">設定Index</param>
				public static void DeleteRecentUnitFolder(int index)
				{
					if ((index < 0) || (index > 9))
					{
						return;
					}
					// Removes the slot only from the unit-folder key; the same-named slot in the
					// other list is unaffected.
					DeleteCurrentUserRegValue(RegistryAccessor.REG_PATH_RECENT_UNIT_FOLDER, RegistryAccessor.REG_NAME_FOLDER[index]);
				}

        /// <summary>
        /// ツール名称 取得
        /// </summary>
        /// <returns>アプリケーション名称 取得できない場合は""</returns>
        public static string GetToolName()
        {
            try
            {
                // Read from REG_PATH_CURRENTVERSION in LocalMachine with "" on any failure.
                return GetLocalMachineRegValueString(REG_PATH_CURRENTVERSION, REG_NAME_TOOL);
            }
            catch
            {
            }
            return "";
        }
	
				/// <summary>
				/// メジャーバージョン番号 取得
				/// </summary>
				/// <returns>メジャーバージョン番号 指定がない場合は0</returns>
				public static int GetAppMajorVersion()
				{
					try
					{
						// Read as a DWORD. A string value of digits is parsed by Convert.ToInt32,
						// and any failure yields 0.
						return GetLocalMachineRegValueDword(RegistryAccessor.REG_PATH_CURRENTVERSION, RegistryAccessor.REG_NAME_APP_MAJOR_VERSION);
					}
					catch
					{
					}
					return 0;
				}
		
				/// <summary>
				/// マイナーバージョン番号 取得
				/// </summary>
				/// <returns>マイナーバージョン番号 指定がない場合は""</returns>
				public static string GetAppMinorVersion()
				{
					try
					{
						// Read through the string helper, so a stored DWORD comes back as its
						// decimal text.
						return GetLocalMachineRegValueString(RegistryAccessor.REG_PATH_CURRENTVERSION, RegistryAccessor.REG_NAME_APP_MINOR_VERSION);
					}
					catch
					{
					}
					return "";
				}
				
				/// <summary>
				/// 著作権年度名称 取得
				/// </summary>
				/// <returns>著作権年度名称 指定がない場合は""</returns>
				public static string GetAppCopyrightYear()
				{
					try
					{
						return GetLocalMachineRegValueString(RegistryAccessor.REG_PATH_CURRENTVERSION, RegistryAccessor.REG_NAME_APP_COPYRIGHT);
					}
					catch
					{
					}
					return "";
				}
				
				/// <summary>
				///  ユーザー作成色取得
				/// </summary>
				/// <param name="index">取得色Index</param>
				/// <returns>取得した数値</returns>
				public static int GetUserCreateColor(int index)
				{
					// 0x00ffffff is returned both for an out-of-range index and for a failed read,
					// so callers cannot tell the two cases apart.
					int rect = 0x00ffffff;
					// 0 to 15 matches the sixteen names in REG_NAME_USER_CREATE_COLOR.
					if ((index < 0) || (index > 15))
					{
						return rect;
					}
					try
					{
						// If the read throws, rect keeps the initial 0x00ffffff.
						rect = GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_USER_CREATE_COLOR[index]);
					}
					catch
					{
					}
					return rect;
				}				
				
				/// <summary>
				/// ユーザー作成色設定
				/// </summary>
				/// <param name="index">設定色Index</param>
				/// <param name="colorNum">設定値</param>
				public static void SetUserCreateColor(int index, int colorNum)
				{
					// Out-of-range indexes are dropped silently, mirroring the getter's bounds.
					if ((index < 0) || (index > 15))
					{
						return;
					}
					SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_USER_CREATE_COLOR[index], colorNum);
				}						

				/// <summary>
				/// 標準ツールバー表示状態
				/// </summary>
				/// <returns>表示ならtrue</returns>
				public static bool GetStandardToolbarVisibled()
				{
					try
					{
						// Any non-zero DWORD shows the toolbar, and a missing value also shows it
						// because the catch falls through to true.
						return (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_STANDARD) != 0);
					}
					catch
					{
					}
					return true;
				}

				/// <summary>
				/// オンラインツールバー表示状態
				/// </summary>
				/// <returns>表示ならtrue</returns>
				public static bool GetOnlineToolbarVisibled()
				{
					try
					{
						// Same rule as the standard toolbar: non-zero or missing means visible.
						return (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_ONLINE) != 0);
					}
					catch
					{
					}
					return true;
				}

				/// <summary>
				/// グラフ操作ツールバー表示状態
				/// </summary>
				/// <returns>表示ならtrue</returns>
				public static bool GetGraphOpeToolbarVisibled()
				{
					try
					{
						// Same rule: non-zero or missing means visible.
						return (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_GRAPH_OPE) != 0);
					}
					catch
					{
					}
					return true;
				}

				/// <summary>
				/// グラフ表示ツールバー表示状態
				/// </summary>
				/// <returns>表示ならtrue</returns>
				public static bool GetGraphViewToolbarVisibled()
				{
					try
					{
						// Same rule: non-zero or missing means visible.
						return (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_GRAPH_VIEW) != 0);
					}
					catch
					{
					}
					return true;
				}

				/// <summary>
				/// イベントツールバー表示状態
				/// </summary>
				/// <returns>表示ならtrue</returns>
				public static bool GetEventToolbarVisibled()
				{
					try
					{
						// Same rule: non-zero or missing means visible.
						return (RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_EVENT) != 0);
					}
					catch
					{
					}
					return true;
				}

				/// <summary>
				/// 標準ツールバー表示状態設定
				/// </summary>
				/// <param name="b">設定値</param>
				public static void SetStandardToolbarVisibled(bool b)
				{
					// Convert.ToInt32(bool) gives 1 or 0, which the getter's "!= 0" maps back to
					// the same boolean.
					int intVal = System.Convert.ToInt32(b);
					SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_STANDARD, intVal);
				}

				/// <summary>
				/// オンラインツールバー表示状態設定
				/// </summary>
				/// <param name="b">設定値</param>
				public static void SetOnlineToolbarVisibled(bool b)
				{
					int intVal = System.Convert.ToInt32(b);
					SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_ONLINE, intVal);
				}

				/// <summary>
				/// グラフ操作ツールバー表示状態設定
				/// </summary>
				/// <param name="b">設定値</param>
				public static void SetGraphOpeToolbarVisibled(bool b)
				{
					int intVal = System.Convert.ToInt32(b);
					SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_GRAPH_OPE, intVal);
				}

				/// <summary>
				/// グラフ表示ツールバー表示状態設定
				/// </summary>
				/// <param name="b">設定値</param>
				public static void SetGraphViewToolbarVisibled(bool b)
				{
					int intVal = System.Convert.ToInt32(b);
					SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_GRAPH_VIEW, intVal);
				}

				/// <summary>
				/// イベントツールバー表示状態設定
				/// </summary>
				/// <param name="b">設定値</param>
				public static void SetEventToolbarVisibled(bool b)
				{
					int intVal = System.Convert.ToInt32(b);
					SetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_APP_SETTING, RegistryAccessor.REG_NAME_TOOLBAR_EVENT, intVal);
				}
				
				// 以下アクセスメソッド -----------------------
		
				/// <summary>
				/// レジストリから値を読み出す
				/// </summary>
				/// <param name="regkey">読み出すレジストリのルートキー</param>
				/// <param name="regPath">読み出したいキーの在りか</param>
				/// <param name="keyName">読み出したいキー</param>
				/// <returns>読み出した値</returns>
				protected static object GetRegValue(Microsoft.Win32.RegistryKey regkey, string regPath, string keyName)
				{
					// Every read in the class ends here. The result is the raw object from
					// RegistryKey.GetValue, and the typed helpers convert it afterwards.
					object val = null;

					//指定レジストリを開きます。
					Microsoft.Win32.RegistryKey snipeRegKey;
					// OpenSubKey without a writable flag opens read-only and returns null when the
					// subkey does not exist.
					snipeRegKey = regkey.OpenSubKey(regPath);

					//存在しないなら抜ける
					if (snipeRegKey == null)
					{
						// A missing key and a missing value raise the same plain Exception type
						// with the same message, so callers can only detect "not found", not which
						// part was absent.
						throw new System.Exception("No value in registry.");
					}

					//指定されたキーを取得
					val = snipeRegKey.GetValue(keyName);

					//存在しないキーだったら、例外を投げる
					if (val == null)
					{
						// GetValue returns null only when the value name is absent. A present
						// value comes back as an int for a DWORD or a string for REG_SZ.
						throw new System.Exception("No value in registry.");
					}

					//指定レジストリを閉じる
					snipeRegKey.Close();
		
					//取得した値を返します。
					return val;
				}
        
				/// <summary>
				/// レジストリへ値を書き込む
				/// </summary>
				/// <param name="regkey">書き込むレジストリのルートキー</param>
				/// <param name="regPath">書き込みを行いたいキーの在りか</param>
				/// <param name="keyName">書き込みたいキー</param>
				/// <param name="setValue">書き込む値</param>
				/// <param name="regValKind">書き込む値の型情報</param>
				protected static void SetRegValue(Microsoft.Win32.RegistryKey regkey, string regPath, string keyName, object setValue, Microsoft.Win32.RegistryValueKind regValKind)
				{
					//指定レジストリパスの存在確認
					Microsoft.Win32.RegistryKey snipeRegKey;
					// CreateSubKey opens the key for writing, creating it and any missing parent
					// keys first. A first write therefore succeeds even when nothing was stored
					// before.
					snipeRegKey = regkey.CreateSubKey(regPath);

					//指定されたキー名に値をセット
					snipeRegKey.SetValue(keyName, setValue, regValKind);

					//指定レジストリを閉じる
					snipeRegKey.Close();
				}

        /// <summary>
        ///  指定レジストリ削除
        /// </summary>
        /// <param name="regkey">削除するレジストリのルートキー</param>
        /// <param name="regPath">削除を行いたいキーの在りか</param>
        /// <param name="keyName">削除したいキー</param>
        protected static void DeleteRegValue(Microsoft.Win32.RegistryKey regkey, string regPath, string keyName)
        {
            //指定レジストリを開きます。
            Microsoft.Win32.RegistryKey delRegKey;
            // Opened writable because DeleteValue needs write access to the key.
            delRegKey = regkey.OpenSubKey(regPath, true);

            //存在しないなら失敗（再起動後に実行、消す対象がない。）
            if (delRegKey == null)
            {
                throw new System.Exception("No value in registry.");
            }

            // Passing false means an absent value name is not an error, so only a missing key can
            // make this method fail.
            delRegKey.DeleteValue(keyName, false);

            //指定レジストリを閉じる
            delRegKey.Close();
        }


        /// <summary>
        /// レジストリから値を読み出す(CurrentUser、Dword)
        /// </summary>
        /// <param name="regPath">読み出したいキーの在りか</param>
        /// <param name="keyName">読み出したいキー</param>
        /// <returns>読み出した値</returns>
        protected static int GetCurrentUserRegValueDword(string regPath, string keyName)
        {

            // Convert.ToInt32 returns an int DWORD unchanged and parses a numeric string, for
            // example "8" becomes 8. Non-numeric text throws FormatException, which reaches the
            // public getter's catch.
            object val = GetRegValue(Microsoft.Win32.Registry.CurrentUser, regPath, keyName);
            return Convert.ToInt32(val);
        }

				/// <summary>
				/// レジストリから値を読み出す(CurrentUser、String)
				/// </summary>
				/// <param name="regPath">読み出したいキーの在りか</param>
				/// <param name="keyName">読み出したいキー</param>
				/// <returns>読み出した値</returns>
				protected static string GetCurrentUserRegValueString(string regPath, string keyName)
				{
					object val = GetRegValue(Microsoft.Win32.Registry.CurrentUser, regPath, keyName);
					// Convert.ToString gives a string value back unchanged and renders an int
					// DWORD as decimal text.
					return Convert.ToString(val);
				}

        /// <summary>
        /// レジストリから値を読み出す(CurrentUser、Dword、異常があったら指定値を返す)
        /// </summary>
        /// <param name="regPath">読み出したいキーの在りか</param>
        /// <param name="keyName">読み出したいキー</param>        
        /// <param name="defaultValue">異常時に返す値</param>
        /// <returns>読み出した値</returns>
        protected static int GetCurrentUserRegValueDword(string regPath, string keyName, int defaultValue)
        {
            try
            {
                // Swallows every failure from the read or the conversion, so callers of this
                // overload get defaultValue instead of an exception.
                return GetCurrentUserRegValueDword(regPath, keyName);
            }
            catch
            {
            }

            return defaultValue;
        }
        
				/// <summary>
				/// レジストリから値を読み出す(CurrentUser、String、異常があったら指定値を返す)
				/// </summary>
				/// <param name="regPath">読み出したいキーの在りか</param>
				/// <param name="keyName">読み出したいキー</param>        
				/// <param name="defaultValue">異常時に返す値</param>
				/// <returns>読み出した値</returns>
				protected static string GetCurrentUserRegValueString(string regPath, string keyName, string defaultValue)
				{
					try
					{
						// Same as the DWORD overload: any exception is swallowed and defaultValue
						// is returned.
						return GetCurrentUserRegValueString(regPath, keyName);
					}
					catch
					{
					}

					return defaultValue;
				}

	        
				/// <summary>
				/// レジストリへ値を書き込む(CurrentUser、String)
				/// </summary>
				/// <param name="regPath">書き込みを行いたいキーの在りか</param>
				/// <param name="keyName">書き込みたいキー</param>
				/// <param name="setValue">書き込む値</param>
				protected static void SetCurrentUserRegValueString(string regPath, string keyName, string setValue)
				{
					// Stored as REG_SZ; any exception from creating the key or writing the value
					// propagates to the caller.
					SetRegValue(Microsoft.Win32.Registry.CurrentUser, regPath, keyName, setValue, Microsoft.Win32.RegistryValueKind.String);
				}
        
        /// <summary>
        /// レジストリへ値を書き込む(CurrentUser、Dword)
        /// </summary>
        /// <param name="regPath">書き込みを行いたいキーの在りか</param>
        /// <param name="keyName">書き込みたいキー</param>
        /// <param name="setValue">書き込む値</param>
        protected static void SetCurrentUserRegValueDword(string regPath, string keyName, int setValue)
        {
            // Stored as REG_DWORD. Negative ints such as int.MinValue keep their 32-bit pattern
            // and read back as the same int through GetValue.
            SetRegValue(Microsoft.Win32.Registry.CurrentUser, regPath, keyName, setValue, Microsoft.Win32.RegistryValueKind.DWord);
        }

        /// <summary>
        ///  指定レジストリ削除
        /// </summary>
        /// <param name="regPath">削除を行いたいキーの在りか</param>
        /// <param name="keyName">削除したいキー</param>
        protected static void DeleteCurrentUserRegValue(string regPath, string keyName)
        {
            try
            {
                // Any failure, including a missing key, is swallowed, so callers get no signal
                // when nothing was deleted.
                DeleteRegValue(Microsoft.Win32.Registry.CurrentUser, regPath, keyName);
            }
            catch
            {
            }
        }

	
				/// <summary>
				/// レジストリから値を読み出す(LocalMachine、Dword)
				/// </summary>
				/// <param name="regPath">読み出したいキーの在りか</param>
				/// <param name="keyName">読み出したいキー</param>
				/// <returns>読み出した値</returns>
				protected static int GetLocalMachineRegValueDword(string regPath, string keyName)
				{
					// Same conversion rules as GetCurrentUserRegValueDword, applied to the
					// LocalMachine hive.
					object val = GetRegValue(Microsoft.Win32.Registry.LocalMachine, regPath, keyName);
					return Convert.ToInt32(val);
				}
				
				/// <summary>
				/// レジストリから値を読み出す(LocalMachine、String)
				/// </summary>
				/// <param name="regPath">読み出したいキーの在りか</param>
				/// <param name="keyName">読み出したいキー</param>
				/// <returns>読み出した値</returns>
				protected static string GetLocalMachineRegValueString(string regPath, string keyName)
				{
					// Same conversion rules as GetCurrentUserRegValueString, applied to the
					// LocalMachine hive.
					object val = GetRegValue(Microsoft.Win32.Registry.LocalMachine, regPath, keyName);
					return Convert.ToString(val);
				}
				
				/// <summary>
				/// レジストリから値を読み出す(LocalMachine、Dword、異常があったら指定値を返す)
				/// </summary>
				/// <param name="regPath">読み出したいキーの在りか</param>
				/// <param name="keyName">読み出したいキー</param>        
				/// <param name="defaultValue">異常時に返す値</param>
				/// <returns>読み出した値</returns>
				protected static int GetLocalMachineRegValueDword(string regPath, string keyName, int defaultValue)
				{
					try
					{
						// Any read or conversion failure is swallowed and defaultValue is
						// returned.
						return GetLocalMachineRegValueDword(regPath, keyName);
					}
					catch
					{
					}

					return defaultValue;
				}

				/// <summary>
				/// レジストリから値を読み出す(LocalMachine、String、異常があったら指定値を返す)
				/// </summary>
				/// <param name="regPath">読み出したいキーの在りか</param>
				/// <param name="keyName">読み出したいキー</param>        
				/// <param name="defaultValue">異常時に返す値</param>
				/// <returns>読み出した値</returns>
				protected static string GetLocalMachineRegValueString(string regPath, string keyName, string defaultValue)
				{
					try
					{
						// Any read or conversion failure is swallowed and defaultValue is
						// returned.
						return GetLocalMachineRegValueString(regPath, keyName);
					}
					catch
					{
					}

					return defaultValue;
				}

	        
				/// <summary>
				/// レジストリへ値を書き込む(LocalMachine、String)
				/// </summary>
				/// <param name="regPath">書き込みを行いたいキーの在りか</param>
				/// <param name="keyName">書き込みたいキー</param>
				/// <param name="setValue">書き込む値</param>
				protected static void SetLocalMachineRegValueString(string regPath, string keyName, string setValue)
				{
					// Writes REG_SZ under LocalMachine. Exceptions from CreateSubKey or SetValue,
					// such as an access denial, reach the caller unhandled.
					SetRegValue(Microsoft.Win32.Registry.LocalMachine, regPath, keyName, setValue, Microsoft.Win32.RegistryValueKind.String);
				}
				/// <summary>
				/// レジストリへ値を書き込む(LocalMachine、Dword)
				/// </summary>
				/// <param name="regPath">書き込みを行いたいキーの在りか</param>
				/// <param name="keyName">書き込みたいキー</param>
				/// <param name="setValue">書き込む値</param>
				protected static void SetLocalMachinerRegValueDword(string regPath, string keyName, int setValue)
				{
					// Writes REG_DWORD under LocalMachine with the same unhandled-exception
					// behaviour as the string writer.
					SetRegValue(Microsoft.Win32.Registry.LocalMachine, regPath, keyName, setValue, Microsoft.Win32.RegistryValueKind.DWord);
				}
	}
}
