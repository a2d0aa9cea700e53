namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.Util
{
	/// <summary>
	/// レシピタイプ
	/// </summary>
	public enum RecipeType
	{
		/// <summary>
		/// 設定なし
		/// </summary>
		None,
		/// <summary>
		/// ファイル削除
		/// </summary>
		Delete,
		/// <summary>
		/// ファイル送信
		/// </summary>
		PutFile,
		/// <summary>
		/// ファイル読込み
		/// </summary>
		GetFile,
		/// <summary>
		/// Byte列送信
		/// </summary>
		PutBytes,
		/// <summary>
		/// Byte列受信
		/// </summary>
		GetBytes
	}
}
