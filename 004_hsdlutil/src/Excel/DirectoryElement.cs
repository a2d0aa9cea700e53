namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// ディレクトリ構成の格納構造体
    /// </summary>
    public class DirectoryElement
    {
        /// <summary>
        /// Byte型配列
        /// </summary>
        /// <remarks>ディレクトリ識別子として設定する。</remarks>
        public byte[] _byteBuffer;
        /// <summary>
        /// コード
        /// </summary>
        /// <remarks>ファイル名、ディレクトリ名として設定する。</remarks>
        public string _strFileName;
        /// <summary>
        /// オフセット値
        /// </summary>
        /// <remarks>ディレクトリのSAT位置のオフセット値</remarks>
        public int _offset;
        /// <summary>
        /// セクタ番号
        /// </summary>
        /// <remarks>直下のディレクトリまたはファイルの存在するセクタ番号</remarks>
        public int _sectID;
        /// <summary>
        /// サイズ
        /// </summary>
        /// <remarks>ファイルのサイズ（byte）</remarks>
        public int _size;
    }
}
