using System;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// Closeコマンドを受けて通信を終える(cancel: Excel側で保存がキャンセルされた)
    /// </summary>
    internal class CommunicationCloseException : Exception
    {
        /// <summary>保存キャンセル</summary>
        public bool cancel = false;
    }
}
