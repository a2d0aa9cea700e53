namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// CF停止要求処理結果
    /// </summary>
    public enum CfStopReturnEnum : int
    {
        Success = 0,        // 成功
        /// <summary>
        /// Values match CfStartReturnEnum member for member.
        /// </summary>
        Already = 65433,    // 停止済み
        Fail = 65432,       // 失敗
        LowPriv = 65435     // 権限不足
    }
}
