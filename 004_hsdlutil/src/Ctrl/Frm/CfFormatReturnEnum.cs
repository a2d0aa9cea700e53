namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// CFフォーマット要求処理結果
    /// </summary>
    public enum CfFormatReturnEnum : int
    {
        Success = 0,        // 成功
        /// <summary>
        /// Fail and LowPriv use the same numbers as in the CF start and stop result enums.
        /// </summary>
        Fail = 65432,       // 失敗
        LowPriv = 65435     // 権限不足
    }
}
