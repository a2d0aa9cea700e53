/*
 * Result codes of a mail resend buffer clear request. 0 is success, each code from 65527 to 65534
 * names a separate failure cause, and LowPriv 65435 marks a lack of privilege.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    //========================メール再送要求結果============================================
    /// <summary>
    /// メール再送要求処理結果
    /// </summary>
    public enum MailResendBufferClearReturnEnum : int
    {
        Success = 0,         // 0 成功
        NULLPOINT = 65532,            //NULL異常
        CFMOUNTTING_ERROR = 65527 ,        //CFマウント中異常
        NOTFINMOUNT = 65531,             //NOTFINMOUNT異常
        FORMATING_ERROR = 65529 ,          // フォーマッティング異常   
        CFUNMOUNT = 65534 ,            //CFアンマウント中異常
        CFUNFORMAT = 65533 ,           //CFアンフォーマット異常 
        FREESPACE_ERROR = 65528 ,         // FREESPACE失敗
        LowPriv = 65435
    }
}
