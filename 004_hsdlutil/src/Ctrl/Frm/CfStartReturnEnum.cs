namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// CF起動要求処理結果
    /// </summary>
    public enum CfStartReturnEnum : int
    {
        Success = 0,        // 成功
        /// <summary>
        /// Every value here equals its CfStopReturnEnum counterpart, so codes compare across the
        /// two.
        /// </summary>
        Already = 65433,    // 起動済み
        Fail = 65432,       // 失敗
        LowPriv = 65435     // 権限不足
    }
}
