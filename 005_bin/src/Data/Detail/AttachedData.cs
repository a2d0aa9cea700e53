#region Using
using System;
#endregion // Using

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// アタッチメントデータ
	/// </summary>
	[Serializable]
	public class AttachedData : ICloneable
	{
		#region private

		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1104;

		/// <summary>
		/// アサートデータ 子コメント
		/// </summary>
		private AssertData _assertData;

		/// <summary>
		/// 接続設定 子コメント
		/// </summary>
		private ConnectSettingData _connectSettingData;

		#endregion //private

		#region public

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AttachedData()
		{
			// Both children are created here, so a new instance never has a null child. Only the
			// setters can store null.
			_assertData = new AssertData();
			_connectSettingData = new ConnectSettingData();		
		}
		#endregion // コンストラクタ

		/// <summary>
		/// アサートデータ 子コメント
		/// </summary>
		public AssertData AssertData
		{
			get { return _assertData; }
			set { _assertData = value; }
		}

		/// <summary>
		/// 接続設定 子コメント
		/// </summary>
		public ConnectSettingData ConnectSettingData
		{
			get { return _connectSettingData; }
			set { _connectSettingData = value; }
		}

		#endregion //public

		#region ICloneable メンバ
		/// <summary>
		/// オブジェクトを複写する。
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// The copy is deep: each child is copied through its own Clone. A null child stays
			// null in the copy, replacing the fresh child that the constructor created.
			AttachedData data = new AttachedData();

			//アサートデータ
			if (_assertData != null)
			{
				data.AssertData =(AssertData) _assertData.Clone();
			}
			else
			{
				data.AssertData = null;
			}

			//接続設定
			if (_connectSettingData != null)
			{
				data.ConnectSettingData = (ConnectSettingData)_connectSettingData.Clone();
			}
			else
			{
				data.ConnectSettingData = null;
			}


			return data;
		}
		#endregion
	}
}
