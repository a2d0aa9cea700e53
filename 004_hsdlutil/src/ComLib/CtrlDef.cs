namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// 通信で扱う件数の上限
    /// </summary>
    internal static class CtrlDef
    {
        /// <summary>FTP情報(オンライン診断)の件数: 応答に16件並ぶ</summary>
        public const int CC_MAX_USER_NUM = 16;
    }
}
