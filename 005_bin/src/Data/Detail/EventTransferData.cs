/*
 * Holds the transfer actions for one event: an FTP switch with three FTP setting indices, a mail
 * switch with three mail detail indices, and a mail content object. StrFtpSummary and
 * StrMailSummary build their display text the same way. If the switch is off, or no index is set,
 * each returns a none resource. Otherwise each collects the set indices in slot order without
 * duplicates, shows them one-based, two-digit and comma separated, and inserts them into a format
 * resource. Clone copies the flags and indices and deep-copies the mail content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// イベント転送データクラス
	/// </summary>
	[Serializable()]
	public class EventTransferData : ICloneable
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x112B;
		/// <summary>
		/// FTP転送する属性
		/// </summary>
		private bool _bFtpTransfer;
		/// <summary>
		/// FTPデータ設定数分ループのインデックスを格納するプロパティ：l<br />
		/// FTPの設定1
		/// </summary>
		private int _iFtpDataIndex1;
		/// <summary>
		/// FTPの設定2
		/// </summary>
		private int _iFtpDataIndex2;
		/// <summary>
		/// FTPの設定3
		/// </summary>
		private int _iFtpDataIndex3;
		/// <summary>
		/// メール送信する属性
		/// </summary>
		private bool _bMailSend;
		/// <summary>
		/// メール詳細設定設定数分ループのインデックスを格納するプロパティ：l<br />
		/// メール詳細設定1
		/// </summary>
		private int _iMailDetailDataIndex1;
		/// <summary>
		/// メール詳細設定2
		/// </summary>
		private int _iMailDetailDataIndex2;
		/// <summary>
		/// メール詳細設定3
		/// </summary>
		private int _iMailDetailDataIndex3;
		/// <summary>
		/// メール詳細内容データの属性
		/// </summary>
		private MailContentData _mailContentData;

		/// <summary>
		/// イベント転送データクラスのコンストラクタ
		/// </summary>
		public EventTransferData()
		{
			// Both transfers start off, and every index starts at -1, the value the summaries
			// treat as no setting chosen.
			this._bFtpTransfer = false;
			this._iFtpDataIndex1 = -1;
			this._iFtpDataIndex2 = -1;
			this._iFtpDataIndex3 = -1;
			this._bMailSend = false;
			this._iMailDetailDataIndex1 = -1;
			this._iMailDetailDataIndex2 = -1;
			this._iMailDetailDataIndex3 = -1;
			// Mail content starts as a real object, but the setter accepts null, and Clone keeps a
			// null as null.
			this._mailContentData = new MailContentData();
		}

		/// <summary>
		/// FTP転送する属性
		/// </summary>
		public bool BFtpTransfer
		{
			get
			{
				return this._bFtpTransfer;
			}
			set
			{
				this._bFtpTransfer = value;
			}
		}

		/// <summary>
		/// FTPデータ設定数分ループのインデックスを格納するプロパティ：l<br />
		/// FTPの設定1
		/// </summary>
		public int IFtpDataIndex1
		{
			get
			{
				return this._iFtpDataIndex1;
			}
			set
			{
				this._iFtpDataIndex1 = value;
			}
		}

		/// <summary>
		/// FTPの設定2
		/// </summary>
		public int IFtpDataIndex2
		{
			get
			{
				return this._iFtpDataIndex2;
			}
			set
			{
				this._iFtpDataIndex2 = value;
			}
		}

		/// <summary>
		/// FTPの設定3
		/// </summary>
		public int IFtpDataIndex3
		{
			get
			{
				return this._iFtpDataIndex3;
			}
			set
			{
				this._iFtpDataIndex3 = value;
			}
		}

		/// <summary>
		/// メール詳細内容データの属性
		/// </summary>
		public MailContentData MailContentData
		{
			get
			{
				return this._mailContentData;
			}
			set
			{
				this._mailContentData = value;
			}
		}

		/// <summary>
		/// メール送信する属性
		/// </summary>
		public bool BMailSend
		{
			get
			{
				return _bMailSend;
			}
			set
			{
				_bMailSend = value;
			}
		}

		/// <summary>
		/// メール詳細設定設定数分ループのインデックスを格納するプロパティ：l<br />
		/// メール詳細設定1
		/// </summary>
		public int IMailDetailDataIndex1
		{
			get
			{
				return _iMailDetailDataIndex1;
			}
			set
			{
				_iMailDetailDataIndex1 = value;
			}
		}

		/// <summary>
		/// メール詳細設定2
		/// </summary>
		public int IMailDetailDataIndex2
		{
			get
			{
				return _iMailDetailDataIndex2;
			}
			set
			{
				_iMailDetailDataIndex2 = value;
			}
		}

		/// <summary>
		/// メール詳細設定3
		/// </summary>
		public int IMailDetailDataIndex3
		{
			get
			{
				return _iMailDetailDataIndex3;
			}
			set
			{
				_iMailDetailDataIndex3 = value;
			}
		}

		/// <summary>
		/// FTPサマリ情報の取得
		/// </summary>
		public string StrFtpSummary
		{
			get
			{
				//FTP転送しない場合
				if (!this._bFtpTransfer)
				{
					//なし文字列を返す
					return Resources.FtpSummaryNoneText;
				}
				// Each slot is added only when it is not -1 and not already listed, so duplicates
				// collapse and the order follows slots 1, 2, 3. Example: indices 2, -1, 2 give the
				// list [2].
				List<int> usedFtpNoList = new List<int>();
				//FTP設定の1のインデックスが有効で、リスト未登録の場合
				if (_iFtpDataIndex1 != -1 &&
					!usedFtpNoList.Contains(_iFtpDataIndex1))
				{
					//リストに追加
					usedFtpNoList.Add(_iFtpDataIndex1);
				}
				//FTP設定の2のインデックスが有効で、リスト未登録の場合
				if (_iFtpDataIndex2 != -1 &&
					!usedFtpNoList.Contains(_iFtpDataIndex2))
				{
					//リストに追加
					usedFtpNoList.Add(_iFtpDataIndex2);
				}
				//FTP設定の3のインデックスが有効で、リスト未登録の場合
				if (_iFtpDataIndex3 != -1 &&
					!usedFtpNoList.Contains(_iFtpDataIndex3))
				{
					//リストに追加
					usedFtpNoList.Add(_iFtpDataIndex3);
				}
				// A comma goes before every entry except the first, decided by whether the builder
				// is still empty. Each index is shown one-based and padded to two digits. Example:
				// index 0 shows as 01 and index 9 as 10, so the list [2, 0] becomes "03,01".
				StringBuilder noStrSb = new StringBuilder();
				foreach (int ftpNo in usedFtpNoList)
				{
					//既にNo文字列が入っている場合
					if (!(string.IsNullOrEmpty(noStrSb.ToString())))
					{
						//文字列区切り
						noStrSb.Append(",");
					}
					//使用されているFTP Noの文字列を連結
					noStrSb.Append(string.Format("{0:d2}", ftpNo + 1));
				}
				//No文字列が空の場合
				if (string.IsNullOrEmpty(noStrSb.ToString()))
				{
					//なし文字列を返す
					return Resources.FtpSummaryNoneText;
				}
				// The joined numbers go into the format resource. The empty check just above
				// covers the case where the switch is on but all three indices are -1, which
				// returns the none text instead.
				return string.Format(Resources.FtpSummaryNoFormat, noStrSb.ToString());
			}
		}

		/// <summary>
		/// メールサマリ情報の取得
		/// </summary>
		public string StrMailSummary
		{
			get
			{
				//メール送信しない場合
				if (!this._bMailSend)
				{
					//なし文字列を返す
					return Resources.MailSummaryNoneText;
				}
				// Follows the same steps as the FTP summary, using the mail detail indices and the
				// mail resources. The switch being off, or all three indices being -1, both give
				// the none text.
				List<int> usedMailDetailNoList = new List<int>();
				//メール詳細設定の1のインデックスが有効で、リスト未登録の場合
				if (_iMailDetailDataIndex1 != -1 &&
					!usedMailDetailNoList.Contains(_iMailDetailDataIndex1))
				{
					//リストに追加
					usedMailDetailNoList.Add(_iMailDetailDataIndex1);
				}
				//メール詳細設定の2のインデックスが有効で、リスト未登録の場合
				if (_iMailDetailDataIndex2 != -1 &&
					!usedMailDetailNoList.Contains(_iMailDetailDataIndex2))
				{
					//リストに追加
					usedMailDetailNoList.Add(_iMailDetailDataIndex2);
				}
				//メール詳細設定の3のインデックスが有効で、リスト未登録の場合
				if (_iMailDetailDataIndex3 != -1 &&
					!usedMailDetailNoList.Contains(_iMailDetailDataIndex3))
				{
					//リストに追加
					usedMailDetailNoList.Add(_iMailDetailDataIndex3);
				}
				// Example: mail indices 1, 1, 4 collapse to [1, 4] and print as "02,05".
				StringBuilder noStrSb = new StringBuilder();
				foreach (int mailDetailNo in usedMailDetailNoList)
				{
					//既にNo文字列が入っている場合
					if (!(string.IsNullOrEmpty(noStrSb.ToString())))
					{
						//文字列区切り
						noStrSb.Append(",");
					}
					//使用されているメール詳細設定 Noの文字列を連結
					noStrSb.Append(string.Format("{0:d2}", mailDetailNo + 1));
				}
				//No文字列が空の場合
				if (string.IsNullOrEmpty(noStrSb.ToString()))
				{
					//なし文字列を返す
					return Resources.MailSummaryNoneText;
				}
				return string.Format(Resources.MailSummaryNoFormat, noStrSb.ToString());
			}
		}

		#region ICloneable メンバ

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			// The default instance already has a new MailContentData. The lines below replace it
			// with either a clone or null, matching the source.
			EventTransferData eventTransferData = new EventTransferData();
			eventTransferData.BFtpTransfer = this._bFtpTransfer;
			eventTransferData.IFtpDataIndex1 = this._iFtpDataIndex1;
			eventTransferData.IFtpDataIndex2 = this._iFtpDataIndex2;
			eventTransferData.IFtpDataIndex3 = this._iFtpDataIndex3;
			eventTransferData.BMailSend = this._bMailSend;
			eventTransferData.IMailDetailDataIndex1 = this._iMailDetailDataIndex1;
			eventTransferData.IMailDetailDataIndex2 = this._iMailDetailDataIndex2;
			eventTransferData.IMailDetailDataIndex3 = this._iMailDetailDataIndex3;
			if (_mailContentData != null)
			{
				eventTransferData.MailContentData = (MailContentData)this._mailContentData.Clone();
			}
			else
			{
				eventTransferData.MailContentData = null;
			}
			return eventTransferData;
		}

		#endregion
	}
}
