/*
 * Orders lookup results by address: shorter byte arrays come first, so IPv4 sorts before IPv6,
 * then bytes are compared one by one.
 */
using System.Collections.Generic;
using GalleRex.HsDataLoggerUnit;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// オンラインユニット検索の並び順を比較するクラスです
	/// </summary>
	public class UnitLookUpInfoComp : IComparer<UnitLookupInfo>
	{
		/// <summary>
		/// オンラインユニット検索の並び順をIPアドレスで比較する
		/// </summary>
		/// <param name="x">比較オブジェクト</param>
		/// <param name="y">比較対象オブジェクト</param>
		/// <returns>正の値で比較オブジェクトの方が大きい</returns>
		public int Compare(UnitLookupInfo x, UnitLookupInfo y)
		{
			byte[] xIp = x.IPAddress.GetAddressBytes();
			byte[] yIp = y.IPAddress.GetAddressBytes();

			if (xIp.Length != yIp.Length)
			{
				return xIp.Length - yIp.Length;
			}
			for (int i = 0; i < xIp.Length; i++)
			{
				if (xIp[i] != yIp[i])
				{
					return xIp[i] - yIp[i];
				}
			}
			return 0;
		}
	}
}
