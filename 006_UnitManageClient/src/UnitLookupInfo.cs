/*
 * Holds an IP address, host name, comment and MAC address bytes. They are set once by the
 * constructor and exposed only through getters.
 */
using System.Net;

// HS-DataLoggerユニットの存在情報
namespace GalleRex.HsDataLoggerUnit
{
	public class UnitLookupInfo
	{
		//---------------------------------------------------------------------
		// フィールド
		//---------------------------------------------------------------------
		private IPAddress					PropIPAddress;
		private string						PropHostName;
		private string						PropComment;
		private byte[]						PropMacAddr;

		//---------------------------------------------------------------------
		// コンストラクタ
		//---------------------------------------------------------------------
		public UnitLookupInfo(IPAddress ipAddr, string hostName, string comment, byte[] macAddr)
		{
			PropIPAddress	= ipAddr;
			PropHostName	= hostName;
			PropComment		= comment;
			// The MAC array is cloned, so later changes to the caller's array do not reach this
			// object, and a null array throws NullReferenceException here. MacAddr returns this
			// stored copy itself, not a further clone.
			PropMacAddr		= (byte[])macAddr.Clone();
		}

		//---------------------------------------------------------------------
		// プロパティ
		//---------------------------------------------------------------------
		public IPAddress IPAddress
		{
			get { return PropIPAddress; }
		}

		public string HostName
		{
			get { return PropHostName; }
		}

		public string Comment
		{
			get { return PropComment; }
		}

		public byte[] MacAddr
		{
			get { return PropMacAddr; }
		}
	}
}
