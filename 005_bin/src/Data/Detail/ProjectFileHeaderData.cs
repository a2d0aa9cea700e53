/*
 * Holds the header values of a project file: a model name, a setting version, a checksum and a
 * code page. The constructor sets fixed starting values for the first three and reads the code
 * page from the shared AppBaseManager instance. Clone copies all four values.
 */
using System;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// プロジェクトファイルヘッダデータクラス
	/// </summary>
	[Serializable()]
	public class ProjectFileHeaderData : ICloneable
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1103;
		/// <summary>
		/// モデル名表示の属性
		/// </summary>
		private string _strModelName;
		/// <summary>
		/// 設定バージョンの属性
		/// </summary>
		private UInt16 _usSettingVersion;
		/// <summary>
		/// チェックサムの属性
		/// </summary>
		private UInt16 _usCheckSum;
		/// <summary>
		/// コードページ情報の属性
		/// </summary>
		private int _iCodePage;

		/// <summary>
		/// プロジェクトファイルヘッダデータクラスのコンストラクタ
		/// </summary>
		public ProjectFileHeaderData()
		{
			this._strModelName = "QD81DL96";
			this._usSettingVersion = 1;
			// The class never computes a checksum; it only stores whatever value is set through
			// UsCheckSum, starting from this one.
			this._usCheckSum = 0xFFFF;
			// The code page is read when the object is built, so the instance that Clone creates
			// reads it too, before the source's value is copied over it.
			this._iCodePage = AppBaseManager.GetInstance().CodePage;
		}

		/// <summary>
		/// モデル名表示の属性
		/// </summary>
		public string StrModelName
		{
			get
			{
				return this._strModelName;
			}
			set
			{
				this._strModelName = value;
			}
		}

		/// <summary>
		/// 設定バージョンの属性
		/// </summary>
		public UInt16 UsSettingVersion
		{
			get
			{
				return this._usSettingVersion;
			}
			set
			{
				this._usSettingVersion = value;
			}
		}

		/// <summary>
		/// チェックサムの属性
		/// </summary>
		public UInt16 UsCheckSum
		{
			get
			{
				return this._usCheckSum;
			}
			set
			{
				this._usCheckSum = value;
			}
		}

		/// <summary>
		/// コードページ情報の属性
		/// </summary>
		public int ICodePage
		{
			get
			{
				return _iCodePage;
			}
			set
			{
				_iCodePage = value;
			}
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			ProjectFileHeaderData projectFileHeaderData = new ProjectFileHeaderData();
			projectFileHeaderData.StrModelName = this._strModelName;
			projectFileHeaderData.UsSettingVersion = this._usSettingVersion;
			projectFileHeaderData.UsCheckSum = this._usCheckSum;
			projectFileHeaderData.ICodePage = this._iCodePage;
			return projectFileHeaderData;
		}
	}
}
