using GalleRex.QD81DL96.HSDLFileCnvUtil.Info;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
	/// <summary>
	/// アプリケーション全体の情報を管理するクラス。
	/// </summary>
	public class AppManager
	{
		/// <summary>
		/// 唯一のインスタンス。
		/// </summary>
		private static readonly AppManager _instance = new AppManager();

		/// <summary>
		/// レジストリ情報。
		/// </summary>
		private RegistryInfo _registryInfo = new RegistryInfo();

		/// <summary>
		/// ツール情報。
		/// </summary>
		private readonly ToolInfo _toolInfo = new ToolInfo();

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		private AppManager()
		{
		}

		/// <summary>
		/// 唯一のインスタンスを取得する。
		/// </summary>
		public static AppManager Instance
		{
			// Created once when the type initializes, so every caller shares this instance.
			get { return _instance; }
		}

		/// <summary>
		/// レジストリ情報を取得・設定する。
		/// </summary>
		public RegistryInfo RegistryInfo
		{
			get { return _registryInfo; }
			// Replacing the object leaves earlier references pointing at the old one. LoadRegistry
			// sets OptionInfo on the current instance instead.
			set { _registryInfo = value; }
		}

		/// <summary>
		/// ツール情報を取得する。
		/// </summary>
		public ToolInfo ToolInfo
		{
			get { return _toolInfo; }
		}
	}
}
