/*
 * Processing numbers for the recorded data screen, stored as ushort.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// 記録データ画面の処理番号(エラーの固有コード)
    /// </summary>
    public enum ApplicationProcessing : ushort
    {
        Commit = 1
    }
}
