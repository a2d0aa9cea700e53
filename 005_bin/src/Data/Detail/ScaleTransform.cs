using System;
using System.Runtime.Serialization.Formatters.Binary;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// スケーリング変換用演算データクラス
	/// </summary>
	[Serializable()]
	public class ScaleTransform
		: ICloneable
	{
	#region 定数(private)

		// クラスコード
		private const ushort CLASS_CODE = 0x1138;

	#endregion





	#region メンバ変数(private)

		// 演算子(1)
		private OperatorType _operator1;
		
		// 定数(1)
		private long _lValue1;

		// 演算子(2)
		private OperatorType _operator2;

		// 定数(2)
		private long _lValue2;

	#endregion







	#region コンストラクタ(public)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ScaleTransform()
		{
			// 演算子(1)の初期化
			_operator1 = OperatorType.None;

			// 定数(1)の初期化
			_lValue1 = 0;

			// 演算子(2)の初期化
			_operator2 = OperatorType.None;

			// 定数(2)の初期化
			_lValue2 = 0;
		}

	#endregion







	#region プロパティ(public)

		/// <summary>
		/// 演算子1 取得・更新
		/// </summary>
		public OperatorType Operator1
		{
			// The default is None, with both constants zero. The setter does not check that an
			// operator and its constant fit together.
			get
			{
				return _operator1;
			}
			set
			{
				_operator1 = value;
			}
		}

		/// <summary>
		/// 定数1 取得・更新
		/// </summary>
		public long LValue1
		{
			// Any long is accepted, including zero and negatives. This class does no range or
			// overflow checks.
			get
			{
				return _lValue1;
			}
			set
			{
				_lValue1 = value;
			}
		}

		/// <summary>
		/// 演算子2 取得・更新
		/// </summary>
		public OperatorType Operator2
		{
			get
			{
				return _operator2;
			}
			set
			{
				_operator2 = value;
			}
		}

		/// <summary>
		/// 定数2 取得・更新
		/// </summary>
		public long LValue2
		{
			get
			{
				return _lValue2;
			}
			set
			{
				_lValue2 = value;
			}
		}
	#endregion








	#region ICloneable メンバ

		/// <summary>
		/// ディープコピー
		/// </summary>
		/// <returns>ディープコピーされたオブジェクト</returns>
		public object Clone()
		{
			// All four fields are enums or longs, so copying each value yields an independent
			// copy. No nested object needs cloning.
			ScaleTransform scaleTransform = new ScaleTransform();

			// 演算子(1)の複製
			scaleTransform.Operator1 = _operator1;

			// 定数(1)の複製
			scaleTransform.LValue1 = _lValue1;

			// 演算子(2)の複製
			scaleTransform.Operator2 = _operator2;

			// 定数(2)の複製
			scaleTransform.LValue2 = _lValue2;

			return scaleTransform;
		}
		#endregion
	}
}
