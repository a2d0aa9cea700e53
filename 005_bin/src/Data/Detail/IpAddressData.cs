/*
 * Holds one IPv4 address as a packed unsigned integer plus an enabled flag, and converts it to and
 * from dotted text. The three string properties all read and write these same two fields and
 * differ only in which DataManager check validates the input. Empty or rejected text resets the
 * object to the constructor defaults (disabled, zero). A disabled object reads back as an empty
 * string.
 */
#region Using
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// IPアドレスデータ
	/// </summary>
	[Serializable]
	public class IpAddressData : ICloneable
	{
		#region private

		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1107;

		/// <summary>
		/// IPアドレス
		/// </summary>
		private uint _uiIpAddress;

		/// <summary>
		/// 有効無効 子コメント
		/// </summary>
		private bool _bEnabled;
		
		#endregion

		#region public

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public IpAddressData()
		{
			// Zero and disabled form the reset state that the setters copy from a fresh instance.
			_uiIpAddress = 0;
			_bEnabled = false;
		}

		/// <summary>
		/// IPアドレス 子コメント取得・設定
		/// </summary>
		public uint UiIpAddress
		{
			get { return _uiIpAddress; }
			set { _uiIpAddress = value; }
		}

		/// <summary>
		/// 有効無効 子コメント取得・設定
		/// </summary>
		public bool BEnabled
		{
			get { return _bEnabled; }
			set { _bEnabled = value; }
		}

		/// <summary>
		/// IPアドレス文字列取得・設定
		/// </summary>
		public string StrIpAddress
		{
			get 
			{
				if (_bEnabled)
				{
					// Shift binds tighter than the mask, so each argument is one byte, most
					// significant first; 0xC0A80001 gives "192. 168. 0. 1", with a space after
					// each dot.
					return string.Format("{0}. {1}. {2}. {3}", _uiIpAddress >> 24 & 0xFF, 
																_uiIpAddress >> 16 & 0xFF,
																_uiIpAddress >> 8 & 0xFF,
																_uiIpAddress & 0xFF);
				}
				else
				{
					// A disabled object reads back as empty whatever the integer holds.
					return "";
				}
			}

			set
			{
				if (value == "")
				{
					// Empty text clears the value by copying the defaults of a new instance, so
					// this reset follows any change to the constructor.
					_bEnabled = new IpAddressData()._bEnabled;
					_uiIpAddress = new IpAddressData()._uiIpAddress;
					return;
				}

				uint uiIpAddress;
				// The check both validates the text and supplies the packed value through the out
				// parameter; on error the previous value is discarded rather than kept.
				if (DataManager.CheckIpAddress(value, out uiIpAddress).IsError)
				{
					_bEnabled = new IpAddressData()._bEnabled;
					_uiIpAddress = new IpAddressData()._uiIpAddress;
					return;
				}

				// Only a successful check enables the address.
				_bEnabled = true;
				_uiIpAddress = uiIpAddress;
			}
		}

		/// <summary>
		/// サブネットマスク文字列取得・設定
		/// </summary>
		public string StrSubnetMask
		{
			get
			{
				if (_bEnabled)
				{
					return string.Format("{0}. {1}. {2}. {3}", _uiIpAddress >> 24 & 0xFF,
																_uiIpAddress >> 16 & 0xFF,
																_uiIpAddress >> 8 & 0xFF,
																_uiIpAddress & 0xFF);
				}
				else
				{
					return "";
				}
			}

			set
			{
				if (value == "")
				{
					_bEnabled = new IpAddressData()._bEnabled;
					_uiIpAddress = new IpAddressData()._uiIpAddress;
					return;
				}

				uint uiIpAddress;
				// Same flow as StrIpAddress but validated by the subnet-mask check, writing the
				// same field.
				if (DataManager.CheckSubnetMask(value, out uiIpAddress).IsError)
				{
					_bEnabled = new IpAddressData()._bEnabled;
					_uiIpAddress = new IpAddressData()._uiIpAddress;
					return;
				}

				_bEnabled = true;
				_uiIpAddress = uiIpAddress;
			}
		}

		/// <summary>
		/// デフォルトゲートウェイアドレス文字列取得・設定
		/// </summary>
		public string StrGateway
		{
			get
			{
				if (_bEnabled)
				{
					return string.Format("{0}. {1}. {2}. {3}", _uiIpAddress >> 24 & 0xFF,
																_uiIpAddress >> 16 & 0xFF,
																_uiIpAddress >> 8 & 0xFF,
																_uiIpAddress & 0xFF);
				}
				else
				{
					return "";
				}
			}
			
			set
			{
				if (value == "")
				{
					_bEnabled = new IpAddressData()._bEnabled;
					_uiIpAddress = new IpAddressData()._uiIpAddress;
					return;
				}

				uint uiIpAddress;
				// Validated by the gateway check, again writing the shared address field.
				if (DataManager.CheckGateway(value, out uiIpAddress).IsError)
				{
					_bEnabled = new IpAddressData()._bEnabled;
					_uiIpAddress = new IpAddressData()._uiIpAddress;
					return;
				}

				_bEnabled = true;
				_uiIpAddress = uiIpAddress;
			}
		}
		#endregion

		#region ICloneable メンバ
		/// <summary>
		/// オブジェクトを複写する
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			IpAddressData data = new IpAddressData();

			// Both fields are value types, so plain assignment gives an independent copy.
			data.UiIpAddress = _uiIpAddress;
			data.BEnabled = _bEnabled;

			return data;
		}
		#endregion
	}
}
