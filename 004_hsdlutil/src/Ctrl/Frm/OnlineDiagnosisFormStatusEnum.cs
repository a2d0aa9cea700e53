namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    //（画面ステータス）
    //オンライン接続時Form状態
    public enum OnlineDiagnosisFormStatusEnum
    {
        //実行中
        Now = 0,
        //成功
        Success = 1,
        //失敗
        Error = 2
    }
}
