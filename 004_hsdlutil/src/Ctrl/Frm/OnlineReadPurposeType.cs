namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// オンライン確認目的種別
    /// </summary>
    public enum OnlineReadPurposeType
    {
        // オンライン確認(情報のみ)
        OnlineRead = 0,

        // オンライン確認ビュー比較用
        OnlineCompare
    }
}
