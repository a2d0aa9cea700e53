/*
 * Error type that gives the DataManagerError base the caller's error code and the fixed
 * MailContentTagCountCheckErrorMessage resource text, adding nothing else.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	public class MailContentTagCountCheckError : DataManagerError
	{
		#region private

		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;

		#endregion

		#region public

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MailContentTagCountCheckError(AppErrorCode _errorCode)
			: base (_errorCode,Resources.MailContentTagCountCheckErrorMessage)
		{
		}
		#endregion
	}
}
