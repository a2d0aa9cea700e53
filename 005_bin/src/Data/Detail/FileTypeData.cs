#region Using

using System;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// ファイル形式データ
	/// </summary>
	[Serializable()]
	public class FileTypeData : ICloneable
	{
		#region private

		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x113A;

		/// <summary>
		/// CSV形式 子コメント
		/// </summary>
		private bool _bCsv;

		/// <summary>
		/// バイナリ形式 子コメント
		/// </summary>
		private bool _bBinary;
		
		#endregion

		#region public

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FileTypeData()
		{
			// New data defaults to CSV on and binary off. The two flags are independent, and
			// nothing here keeps them mutually exclusive.
			_bCsv = true;
			_bBinary = false;
		}

		/// <summary>
		/// CSV形式 子コメント取得・設定
		/// </summary>
		public bool BCsv
		{
			get { return _bCsv; }
			set { _bCsv = value; }
		}

		/// <summary>
		/// バイナリ形式 子コメント取得・設定
		/// </summary>
		public bool BBinary
		{
			get { return _bBinary; }
			set { _bBinary = value; }
		}
		
		#endregion

		#region ICloneable メンバ
		/// <summary>
		/// オブジェクトを複写する
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Both fields are plain bools, so copying them gives a fully independent object.
			FileTypeData data = new FileTypeData();

			data.BCsv = _bCsv;
			data.BBinary = _bBinary;

			return data;
		}
		#endregion
	}
}
