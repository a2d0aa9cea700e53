/*
 * Holds the connection settings for one CPU to be accessed: whether it is this station or another,
 * the PC series, the own and other unit types with their I/O, network and station numbers, the
 * relay unit settings, the multi-CPU number and a project path. The constructor fills in Q-series
 * defaults, and the plain properties read and write fields with no checks. StrAccessCpuType,
 * StrNetwork, StrDifferentNetwork and StrMultiCpuType each read several fields together and pick a
 * resource string or format for the common settings summary. Clone copies all eighteen fields into
 * a new instance, cloning the two object-valued settings and keeping null as null.
 */
using System;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// アクセスするCPUのデータクラス
	/// </summary>
	[Serializable()]
	public class AccessCpuData
		: ICloneable
	{

	#region 定数(private)

		// クラスコード
		private const ushort CLASS_CODE = 0x1113;

	#endregion





	#region メンバ変数(private)

		// アクセスするCPUのシーケンサ接続先設定
		private AccessCpuLabelRelationData _accessCpuLabelRelationData;

		// アクセスするCPU名
		private string _strAccessCpuName;

		// アクセスするCPUタイプ
		private AccessCpuType _accessCpuType;

		// アクセスするPCのシリーズ
		private PcSeriesType _pcSeriesType;

		// 自局ユニットタイプ
		private OwnUnitType _ownUnitType;

		// 自局ユニットI/O
		private uint _uiOwnUnitIo;

		// 自局ユニットの局番
		private int _iOwnUnitStationNo;

		// 他局ユニットタイプ
		private OtherUnitType _otherUnitType;

		// 他局ユニットのIPアドレス
		private IpAddressData _otherUnitIpAddress;

		// 他局ユニットのネットワーク番号
		private int _iOtherUnitNetworkNo;

		// 他局ユニットの局番
		private int _iOtherUnitStationNo;

		// 中継する/しない
		private bool _bRelay;

		// 他ネットワーク中継ユニットタイプ
		private DifferentNetworkUnitType _differentNetworkUnitType;

		// 他ネットワーク中継ユニットI/O
		private uint _uiDifferentNetworkUnitIo;

		// 他ネットワーク中継ユニットのネットワーク番号
		private int _iDifferentNetworkUnitNetworkNo;

		// 他ネットワーク中継ユニットの局番
		private int _iDifferentNetworkUnitStationNo;

		// マルチCPU番号
		private MultiCpuType _multiCpuType;

		// GX Developerのプロジェクトファイルパス
		private string _strGxProjectPath;

	#endregion






	#region コンストラクタ(public)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AccessCpuData()
			: base()
		{
			// アクセスするCPUのシーケンサ接続先設定の生成
			_accessCpuLabelRelationData = new AccessCpuLabelRelationData();

			// アクセスするCPU名の初期化
			_strAccessCpuName = string.Empty;

			// アクセスするCPUタイプの初期化
			_accessCpuType = AccessCpuType.Own;

			// アクセスするPCのシリーズの初期化
			_pcSeriesType = PcSeriesType.QCpuQ;

			// 自局ユニットタイプの初期化

			// Q/QSの場合は、CC-Link IEになる
			_ownUnitType = OwnUnitType.CclinkIe;

			// 自局ユニットI/Oの初期化
			_uiOwnUnitIo = 0x0000;

			// 自局ユニットの局番
			_iOwnUnitStationNo = 1;

			// 他局ユニットタイプの初期化

			// Q/QSの場合は、CPUユニット内蔵Ethernetユニットになる
			_otherUnitType = OtherUnitType.InternalEthernet;

			// 他局ユニットのIPアドレスの生成
			_otherUnitIpAddress = new IpAddressData();

			// 他局ユニットのネットワーク番号
			_iOtherUnitNetworkNo = 1;

			// 他局ユニットの局番
			_iOtherUnitStationNo = 1;

			// 中継する/しない
			_bRelay = false;

			// 他ネットワーク中継ユニットタイプの初期化

			// Q/QSの場合は、CC-Link IEになる
			_differentNetworkUnitType = DifferentNetworkUnitType.CclinkIe;

			// 他ネットワーク中継ユニットI/Oの初期化
			_uiDifferentNetworkUnitIo = 0x0000;

			// 他ネットワーク中継ユニットのネットワーク番号
			_iDifferentNetworkUnitNetworkNo = 1;

			// 他ネットワーク中継ユニットの局番
			_iDifferentNetworkUnitStationNo = 1;

			// マルチCPU番号の初期化
			_multiCpuType = MultiCpuType.NoSpecify;

			// GX Developerのプロジェクトファイルパスの初期化
			_strGxProjectPath = string.Empty;
		}

	#endregion







	#region プロパティ(public)

		/// <summary>
		/// アクセスするCPUのシーケンサ接続先設定の取得・更新
		/// </summary>
		public AccessCpuLabelRelationData AccessCpuLabelRelationData
		{
			// Returns the held object itself, so a caller that changes it changes this instance;
			// Clone is the way to get an independent copy.
			get { return _accessCpuLabelRelationData; }
			// Null is accepted here, and Clone then carries the null into the copy instead of the
			// constructor's default object.
			set { _accessCpuLabelRelationData = value; }
		}

		/// <summary>
		/// アクセスするCPU名の取得・更新
		/// </summary>
		public string StrAccessCpuName
		{
			get { return _strAccessCpuName; }
			set { _strAccessCpuName = value; }
		}

		/// <summary>
		/// アクセスするCPUタイプの取得・更新
		/// </summary>
		public AccessCpuType AccessCpuType
		{
			// Own makes StrNetwork and StrDifferentNetwork return their "none" text, and it
			// selects the Off text in StrAccessCpuType; any other value enables all three.
			get
			{
				return _accessCpuType;
			}
			set
			{
				_accessCpuType = value;
			}
		}

		/// <summary>
		/// アクセスするPCのシリーズの取得・更新
		/// </summary>
		public PcSeriesType PcSeriesType
		{
			// StrMultiCpuType shows a multi-CPU number only when this is QCpuQ; for any other
			// series it returns the "none" summary text.
			get
			{
				return _pcSeriesType;
			}
			set
			{
				_pcSeriesType = value;
			}
		}

		/// <summary>
		/// 自局ユニットタイプの取得・更新
		/// </summary>
		public OwnUnitType OwnUnitType
		{
			// Selects the branch StrNetwork uses; an enum value outside the six handled cases is
			// shown as the "none" network text.
			get
			{
				return _ownUnitType;
			}
			set
			{
				_ownUnitType = value;
			}
		}

		/// <summary>
		/// 自局ユニットI/Oの取得・更新
		/// </summary>
		public uint UiOwnUnitIo
		{
			// StrNetwork reads this only for the CC-Link and Serial own unit types, where it fills
			// the own-side format.
			get
			{
				return _uiOwnUnitIo;
			}
			set
			{
				_uiOwnUnitIo = value;
			}
		}

		/// <summary>
		/// 自局ユニットの局番の取得・更新
		/// </summary>
		public int IOwnUnitStationNo
		{
			// StrNetwork uses this only in the built-in Ethernet to Ethernet case, for the
			// own-side text.
			get
			{
				return _iOwnUnitStationNo;
			}
			set
			{
				_iOwnUnitStationNo = value;
			}
		}

		/// <summary>
		/// 他局ユニットタイプの取得・更新
		/// </summary>
		public OtherUnitType OtherUnitType
		{
			// StrNetwork checks this only when the own unit is built-in Ethernet. InternalEthernet
			// shows the IP address alone, and any other value shows the IP address with a station
			// number.
			get
			{
				return _otherUnitType;
			}
			set
			{
				_otherUnitType = value;
			}
		}

		/// <summary>
		/// 他局ユニットのIPアドレスの取得・更新
		/// </summary>
		public IpAddressData OtherUnitIpAddress
		{
			// StrNetwork reads StrIpAddress from this object only when the own unit type is
			// InternalEthernet.
			get { return _otherUnitIpAddress; }
			set { _otherUnitIpAddress = value; }
		}

		/// <summary>
		/// 他局ユニットのネットワーク番号の取得・更新
		/// </summary>
		public int IOtherUnitNetworkNo
		{
			// StrNetwork uses this for CC-Link IE, CC-Link FIELD, MELSECNET, Ethernet and the
			// built-in Ethernet to Ethernet case. It is not used for CC-Link or Serial.
			get { return _iOtherUnitNetworkNo; }
			set { _iOtherUnitNetworkNo = value; }
		}

		/// <summary>
		/// 他局ユニットの局番の取得・更新
		/// </summary>
		public int IOtherUnitStationNo
		{
			// StrNetwork shows this in every branch except built-in Ethernet to built-in Ethernet,
			// which shows only the IP address.
			get
			{
				return _iOtherUnitStationNo;
			}
			set
			{
				_iOtherUnitStationNo = value;
			}
		}

		/// <summary>
		/// 中継する/しないの取得・更新
		/// </summary>
		public bool BRelay
		{
			// When false, StrDifferentNetwork returns the "none" text whatever the relay unit
			// fields hold.
			get
			{
				return _bRelay;
			}
			set
			{
				_bRelay = value;
			}
		}

		/// <summary>
		/// 他ネットワーク中継ユニットタイプの取得・更新
		/// </summary>
		public DifferentNetworkUnitType DifferentNetworkUnitType
		{
			// Selects the StrDifferentNetwork branch; only five values produce text, and any other
			// value falls to the "none" text.
			get
			{
				return _differentNetworkUnitType;
			}
			set
			{
				_differentNetworkUnitType = value;
			}
		}

		/// <summary>
		/// 他ネットワーク中継ユニットI/Oの取得・更新
		/// </summary>
		public uint UiDifferentNetworkUnitIo
		{
			// StrDifferentNetwork reads this only for the CC-Link and Serial relay unit types.
			get
			{
				return _uiDifferentNetworkUnitIo;
			}
			set
			{
				_uiDifferentNetworkUnitIo = value;
			}
		}

		/// <summary>
		/// 他ネットワーク中継ユニットのネットワーク番号の取得・更新
		/// </summary>
		public int IDifferentNetworkUnitNetworkNo
		{
			// StrDifferentNetwork uses this for CC-Link IE, CC-Link FIELD, MELSECNET and Ethernet,
			// but not for CC-Link or Serial.
			get
			{
				return _iDifferentNetworkUnitNetworkNo;
			}
			set
			{
				_iDifferentNetworkUnitNetworkNo = value;
			}
		}

		/// <summary>
		/// 他ネットワーク中継ユニットの局番の取得・更新
		/// </summary>
		public int IDifferentNetworkUnitStationNo
		{
			get
			{
				return _iDifferentNetworkUnitStationNo;
			}
			set
			{
				_iDifferentNetworkUnitStationNo = value;
			}
		}

		/// <summary>
		/// マルチCPU番号の取得・更新
		/// </summary>
		public MultiCpuType MultiCpuType
		{
			// StrMultiCpuType maps NoSpecify and First to Fourth to texts, but only while
			// PcSeriesType is QCpuQ.
			get
			{
				return _multiCpuType;
			}
			set
			{
				_multiCpuType = value;
			}
		}

		/// <summary>
		/// GX Developerのプロジェクトファイルパスの取得・更新
		/// </summary>
		public string StrGxProjectPath
		{
			get
			{
				return _strGxProjectPath;
			}
			set
			{
				_strGxProjectPath = value;
			}
		}

		/// <summary>
		/// 共通設定アクセスするCPUのデータ用、アクセスするCPUタイプ文字列の取得
		/// </summary>
		public string StrAccessCpuType
		{
			// Two-way choice: Own gives the Off text, and every other access type gives the On
			// text.
			get
			{
				if (_accessCpuType == AccessCpuType.Own)
				{
					return Properties.Resources.AccessCpuOtherOffText;
				}
				else
				{
					return Properties.Resources.AccessCpuOtherOnText;
				}
			}
		}

		/// <summary>
		/// 共通設定アクセスするCPUのデータ用、ネットワーク文字列の取得
		/// </summary>
		public string StrNetwork
		{
			// Builds "own-side part + arrow + other-side part" from the own unit type. For
			// example, with MELSECNET, other network 2 and station 5, it appends the MELSECNET own
			// format, then the arrow text, then the other MELSECNET format filled with 2 and 5.
			get
			{
				// 字列生成用クラス
				StringBuilder strbNetwork = new StringBuilder();

				// 自局の場合
				if (_accessCpuType == AccessCpuType.Own)
				{
					// ネットワーク：-
					return Properties.Resources.AccessCpuNetworkNoneText;
				}

				// 他局の場合

				// 自局ユニットタイプにより、処理を分ける
				switch (_ownUnitType)
				{
				// The own-side format is called with no arguments, so only the other-side part
				// carries numbers.
				case OwnUnitType.CclinkIe:

					// CC-Link IEの場合

					// 自局ユニットタイプ「CC-Link IE」+ 他局ユニットのネットワーク番号 + 局番
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeCclinkIeFormat));
					strbNetwork.Append(Properties.Resources.AccessCpuNetworkArrowText);
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeOtherCclinkIeFormat, _iOtherUnitNetworkNo, _iOtherUnitStationNo));
					break;

				case OwnUnitType.CclinkField:

					// CC-Link FIELD(CC-Link IE)の場合

					// 自局ユニットタイプ「CC-Link FIELD」+ 他局ユニットのネットワーク番号 + 局番
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeCclinkIeFieldFormat));
					strbNetwork.Append(Properties.Resources.AccessCpuNetworkArrowText);
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeOtherCclinkIeFieldFormat, _iOtherUnitNetworkNo, _iOtherUnitStationNo));
					break;

				case OwnUnitType.Melsecnet:

					// MELSECNETの場合

					// 自局ユニットタイプ「MELSECNET」+ 他局ユニットのネットワーク番号 + 局番
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeMelsecnetFormat));
					strbNetwork.Append(Properties.Resources.AccessCpuNetworkArrowText);
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeOtherMelsecnetFormat, _iOtherUnitNetworkNo, _iOtherUnitStationNo));
					break;

				// CC-Link has no network number. The own side is formatted with the own unit I/O,
				// and the other side with the station number alone.
				case OwnUnitType.Cclink:

					// CC-Linkの場合

					// 自局ユニットタイプ「CC-Link」+ 局番
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeCclinkFormat, _uiOwnUnitIo));
					strbNetwork.Append(Properties.Resources.AccessCpuNetworkArrowText);
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeOtherCclinkFormat, _iOtherUnitStationNo));
					break;

				// Same shape as CC-Link IE: no own-side numbers, and the other network and station
				// numbers on the other side.
				case OwnUnitType.Ethernet:

					// Ethernetの場合

					// 自局ユニットタイプ「Ethernet」+ 他局ユニットのネットワーク番号 + 局番
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeEthernetFormat));
					strbNetwork.Append(Properties.Resources.AccessCpuNetworkArrowText);
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeOtherEthernetFormat, _iOtherUnitNetworkNo, _iOtherUnitStationNo));
					break;

				// Same shape as CC-Link: own unit I/O on the own side, and only the other station
				// number after the arrow.
				case OwnUnitType.Serial:

					// シリアル通信ユニットの場合

					// 自局ユニットタイプ「シリアル通信」+ 自局ユニットI/O + 局番
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeSerialFormat, _uiOwnUnitIo));
					strbNetwork.Append(Properties.Resources.AccessCpuNetworkArrowText);
					strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeOtherSerialForamt, _iOtherUnitStationNo));
					break;

				// Built-in Ethernet is the only case that reads the other unit type and the IP
				// address, and it splits into two layouts.
				case OwnUnitType.InternalEthernet:

					// CPUユニット内蔵Ethernetの場合

					// 他局ユニットタイプにより、処理を分ける
					if (_otherUnitType == OtherUnitType.InternalEthernet)
					{
						// CPU内蔵Ethernet -> CPU内蔵Ethernetの場合

						// 自局ユニットタイプ「CPUユニット内蔵Ethernet」+ 他局ユニットのIPアドレス
						strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeInternalEthernetInternalEthernetFormat));
						strbNetwork.Append(Properties.Resources.AccessCpuNetworkArrowText);
						// Removes every space from the address text before formatting, so the
						// summary shows it without spaces.
						strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeOtherInternalEthernetInternalEthernetFormat, _otherUnitIpAddress.StrIpAddress.Replace(" ", string.Empty)));
					}
					else
					{
						// CPU内蔵Ethernet -> Ethernetの場合

						// 自局ユニットタイプ「CPUユニット内蔵Ethernet」+ 他局ユニットのネットワーク番号 + 自局局番
						strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeInternalEthernetEthernetFormat, _iOtherUnitNetworkNo, _iOwnUnitStationNo));
						// The own-side part appended above used the other unit's network number
						// and this unit's own station number, which only this branch mixes.
						strbNetwork.Append(Properties.Resources.AccessCpuNetworkArrowText);
						strbNetwork.Append(string.Format(Properties.Resources.OwnUnitTypeOtherInternalEthernetEthernetFormat, _otherUnitIpAddress.StrIpAddress.Replace(" ", string.Empty), _iOtherUnitStationNo));
					}
					break;

				// An unhandled own unit type skips the builder and returns the same "none" text as
				// the Own case.
				default:

					// ネットワーク：-
					return Properties.Resources.AccessCpuNetworkNoneText;
				}

				// Reached only after one of the handled cases has appended all three parts.
				return strbNetwork.ToString();
			}
		}

		/// <summary>
		/// 共通設定アクセスするCPUのデータ用、他ネットワーク中継文字列の取得
		/// </summary>
		public string StrDifferentNetwork
		{
			// Needs both a non-Own access type and BRelay true. For example, another station with
			// BRelay false returns the "none" text even if a relay unit type is set.
			get
			{
				// 字列生成用クラス
				StringBuilder strbDifferentNetwork = new StringBuilder();

				// アクセスするCPUタイプ or 他ネットワーク中継が「しない」の場合
				if (_accessCpuType == AccessCpuType.Own || false == _bRelay)
				{
					// 他ネットワーク中継：-
					return Properties.Resources.AccessCpuDifferentNetworkNoneText;
				}

				// 他ネットワーク中継ユニットタイプにより、処理を分ける
				switch (_differentNetworkUnitType)
				{
				// The unit-type part is formatted with an empty argument array, so it carries no
				// numbers; the relay network and station numbers go after the arrow.
				case DifferentNetworkUnitType.CclinkIe:

					// CC-Link IEの場合

					// 他ネットワーク中継ユニットタイプ「CC-Link IE」+ 他ネットワーク中継ユニットのネットワーク番号 + 局番
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeCclinkIeFormat, new object[] {}));
					strbDifferentNetwork.Append(Properties.Resources.AccessCpuDifferentNetworkArrowText);
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeOtherCclinkIeFormat, _iDifferentNetworkUnitNetworkNo, _iDifferentNetworkUnitStationNo));
					break;

				case DifferentNetworkUnitType.CclinkField:

					// CC-Link FIELD(CC-Link IE)の場合

					// 他ネットワーク中継ユニットタイプ「CC-Link FIELD」+ 他ネットワーク中継ユニットのネットワーク番号 + 局番
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeCclinkIeFieldFormat, new object[] {}));
					strbDifferentNetwork.Append(Properties.Resources.AccessCpuDifferentNetworkArrowText);
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeOtherCclinkIeFieldFormat, _iDifferentNetworkUnitNetworkNo, _iDifferentNetworkUnitStationNo));
					break;

				case DifferentNetworkUnitType.Melsecnet:

					// MELSECNETの場合

					// 他ネットワーク中継ユニットタイプ「MELSECNET」+ 他ネットワーク中継ユニットのネットワーク番号 + 局番
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeMelsecnetFormat, new object[] {}));
					strbDifferentNetwork.Append(Properties.Resources.AccessCpuDifferentNetworkArrowText);
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeOtherMelsecnetFormat, _iDifferentNetworkUnitNetworkNo, _iDifferentNetworkUnitStationNo));
					break;

				// CC-Link uses the relay unit I/O on the unit side and only the relay station
				// number after the arrow, with no network number.
				case DifferentNetworkUnitType.Cclink:

					// CC-Linkの場合

					// 他ネットワーク中継ユニットタイプ「CC-Link」+ 局番
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeCclinkFormat, _uiDifferentNetworkUnitIo));
					strbDifferentNetwork.Append(Properties.Resources.AccessCpuDifferentNetworkArrowText);
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeOtherCclinkFormat, _iDifferentNetworkUnitStationNo));
					break;

				// Same shape as CC-Link IE, using the relay network and station numbers.
				case DifferentNetworkUnitType.Ethernet:

					// Ethernetの場合

					// 他ネットワーク中継ユニットタイプ「Ethernet」+ 他ネットワーク中継ユニットのネットワーク番号 + 局番
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeEthernetFormat, new object[] {}));
					strbDifferentNetwork.Append(Properties.Resources.AccessCpuDifferentNetworkArrowText);
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeOtherEthernetFormat, _iDifferentNetworkUnitNetworkNo, _iDifferentNetworkUnitStationNo));
					break;

				// Same shape as CC-Link: relay unit I/O first, then the relay station number.
				case DifferentNetworkUnitType.Serial:

					// シリアル通信ユニットの場合

					// 他ネットワーク中継ユニットタイプ「シリアル通信」+ 他ネットワーク中継ユニットI/O + 局番
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeSerialFormat, _uiDifferentNetworkUnitIo));
					strbDifferentNetwork.Append(Properties.Resources.AccessCpuDifferentNetworkArrowText);
					strbDifferentNetwork.Append(string.Format(Properties.Resources.DifferentNetworkUnitTypeOtherSerialFormat, _iDifferentNetworkUnitStationNo));
					break;

				// Any other relay unit type, including values without a case here, shows the
				// "none" text.
				default:

					// 他ネットワーク中継：-
					return Properties.Resources.AccessCpuDifferentNetworkNoneText;
				}

				// Unit-type part, relay arrow text and numbered part, joined in that order.
				return strbDifferentNetwork.ToString();
			}
		}

		/// <summary>
		/// 共通設定アクセスするCPUのデータ用、マルチCPU番号文字列の取得
		/// </summary>
		public string StrMultiCpuType
		{
			// Starts from the "none" summary text, which is also what a non-Q series returns.
			get
			{
				// マルチCPU番号文字列
				string strMultiCpuType = Properties.Resources.SummarySettingNoneText;

				// Q/QSシリーズ以外なら、"-"
				if (_pcSeriesType != PcSeriesType.QCpuQ)
				{
					return strMultiCpuType;
				}

				// マルチCPU番号により、処理を分ける
				switch (_multiCpuType)
				{
				// NoSpecify and any value outside First to Fourth both give the NoSpecify text, so
				// a Q series never shows the "none" text here.
				case MultiCpuType.NoSpecify:
				default:
					strMultiCpuType = Properties.Resources.MultiCpuTypeNoSpecifyText;
					break;

				case MultiCpuType.First:
					strMultiCpuType = Properties.Resources.MultiCpuTypeFirstText;
					break;

				case MultiCpuType.Second:
					strMultiCpuType = Properties.Resources.MultiCpuTypeSecondText;
					break;

				case MultiCpuType.Third:
					strMultiCpuType = Properties.Resources.MultiCpuTypeThirdText;
					break;

				case MultiCpuType.Fourth:
					strMultiCpuType = Properties.Resources.MultiCpuTypeFourthText;
					break;
				}

				return strMultiCpuType;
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
			// 複製した結果を格納するための変数
			AccessCpuData accessCpuData = new AccessCpuData();

			// アクセスするCPUのシーケンサ接続先設定の複製
			if (_accessCpuLabelRelationData != null)
			{
				// The label relation data is copied by its own Clone, so the copy does not share
				// that object with this instance.
				accessCpuData.AccessCpuLabelRelationData = (AccessCpuLabelRelationData)_accessCpuLabelRelationData.Clone();
			}
			else
			{
				// The new instance's constructor has already created a default object, so null
				// must be assigned explicitly for the copy to match a null source.
				accessCpuData.AccessCpuLabelRelationData = null;
			}

			// アクセスするCPU名の複製
			accessCpuData.StrAccessCpuName = _strAccessCpuName;

			// アクセスするCPUタイプの複製
			accessCpuData.AccessCpuType = _accessCpuType;

			// アクセスするPCのシリーズの複製
			accessCpuData.PcSeriesType = _pcSeriesType;

			// 自局ユニットタイプの複製
			accessCpuData.OwnUnitType = _ownUnitType;

			// 自局ユニットI/Oの複製
			accessCpuData.UiOwnUnitIo = _uiOwnUnitIo;

			// 自局ユニットの局番の複製
			accessCpuData.IOwnUnitStationNo = _iOwnUnitStationNo;

			// 他局ユニットタイプの複製
			accessCpuData.OtherUnitType = _otherUnitType;

			// 他局ユニットのIPアドレスの複製
			if (_otherUnitIpAddress != null)
			{
				// The address is copied by its own Clone rather than shared; the other settings
				// are value types or immutable strings and are assigned directly.
				accessCpuData.OtherUnitIpAddress = (IpAddressData)_otherUnitIpAddress.Clone();
			}
			else
			{
				// Overwrites the default address object made by the constructor, so a null source
				// stays null in the copy.
				accessCpuData.OtherUnitIpAddress = null;
			}

			// 他局ユニットのネットワーク番号の複製
			accessCpuData.IOtherUnitNetworkNo = _iOtherUnitNetworkNo;

			// 他局ユニットの局番の複製
			accessCpuData.IOtherUnitStationNo = _iOtherUnitStationNo;

			// 中継する/しないの複製
			accessCpuData.BRelay = _bRelay;

			// 他ネットワーク中継ユニットタイプの複製
			accessCpuData.DifferentNetworkUnitType = _differentNetworkUnitType;

			// 他ネットワーク中継ユニットI/Oの複製
			accessCpuData.UiDifferentNetworkUnitIo = _uiDifferentNetworkUnitIo;

			// 他ネットワーク中継ユニットのネットワーク番号の複製
			accessCpuData.IDifferentNetworkUnitNetworkNo = _iDifferentNetworkUnitNetworkNo;

			// 他ネットワーク中継ユニットの局番の複製
			accessCpuData.IDifferentNetworkUnitStationNo = _iDifferentNetworkUnitStationNo;

			// マルチCPU番号の複製
			accessCpuData.MultiCpuType = _multiCpuType;

			// GX Developerのプロジェクトファイルパスの複製
			accessCpuData.StrGxProjectPath = _strGxProjectPath;

			// Every field has been overwritten at this point, so none of the constructor defaults
			// remain in the copy.
			return accessCpuData;
		}
		#endregion
	}
}
