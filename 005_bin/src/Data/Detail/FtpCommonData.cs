using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// ダウンロード共通設定データクラス
	/// </summary>
	[Serializable()]
	public class FtpCommonData : ICloneable
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x111F;
		/// <summary>
		/// ダウンロード時の送信再開する属性
		/// </summary>
		private bool _bResend;
		/// <summary>
		/// 送信バッファサイズ(KB)の属性
		/// </summary>
		private int _iResendBuffer;
		/// <summary>
		/// 完了サイン送出するの属性
		/// </summary>
		private bool _bComplete;

		/// <summary>
		/// ダウンロード共通設定データクラスのコンストラクタ
		/// </summary>
		public FtpCommonData()
		{
			// Resend starts off with a buffer of 100, in KB per the field's description, and the
			// completion sign starts off. The buffer value is kept even while resend is off.
			this._bResend = false;
			this._iResendBuffer = 100;
			this._bComplete = false;
		}

		/// <summary>
		/// ダウンロード時の送信再開する属性
		/// </summary>
		public bool BResend
		{
			get
			{
				return this._bResend;
			}
			set
			{
				this._bResend = value;
			}
		}

		/// <summary>
		/// 送信バッファサイズ(KB)の属性
		/// </summary>
		public int IResendBuffer
		{
			get
			{
				return this._iResendBuffer;
			}
			set
			{
				this._iResendBuffer = value;
			}
		}

		/// <summary>
		/// 完了サイン送出するの属性
		/// </summary>
		public bool BComplete
		{
			get
			{
				return this._bComplete;
			}
			set
			{
				this._bComplete = value;
			}
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			// All three fields are value types, so this is a full independent copy. A new field
			// must be added here too.
			FtpCommonData ftpCommonData = new FtpCommonData();
			ftpCommonData.BResend = this._bResend;
			ftpCommonData.IResendBuffer = this._iResendBuffer;
			ftpCommonData.BComplete = this._bComplete;
			return ftpCommonData;
		}
	}
}
