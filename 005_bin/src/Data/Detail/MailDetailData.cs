using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	[Serializable]
	public class MailDetailData : ICloneable
	{
		private const UInt16 CLASS_CODE = 0x1136;
		/// <summary> グループ名 </summary>
		private string _strGroupName;
		/// <summary> メールアドレス </summary>
		private string _strMailAddress;

		/// <summary>
		/// Both strings start empty rather than null.
		/// </summary>
		public MailDetailData()
		{
			//------------------------
			// 変数初期化
			//------------------------
			_strGroupName = "";
			_strMailAddress = "";

		}
		/// <summary> グループ名, <name>strGroupName</name> </summary>
		public string StrGroupName
		{
			get { return _strGroupName; }
			set { _strGroupName = value; }
		}

		/// <summary> メールアドレス, <name>strMailAddress</name> </summary>
		public string StrMailAddress
		{
			get { return _strMailAddress; }
			set { _strMailAddress = value; }
		}

		/// <summary>
		/// ICloneable  クローン作成
		/// </summary>
		public object Clone()
		{
			// Strings are immutable, so sharing the references still gives an independent copy.
			return new MailDetailData() { StrGroupName = _strGroupName, StrMailAddress = _strMailAddress };
		}
	}
}
