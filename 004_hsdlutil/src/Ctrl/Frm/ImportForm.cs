/*
 * Shows two tree grids side by side: on the left (grdSrc) the settings read from another project
 * file, and on the right (grdDst) the settings currently held by DataManager. Load builds both
 * trees row by row through SettingDataToGrid, SettingDataToGridChildren and SettingDataToGridLine,
 * adding NONE filler rows so that both grids have the same rows at the same positions. Most later
 * code depends on that alignment and uses a row number from one grid on the other. Checking a left
 * row also checks the rows it depends on and updates parent and child boxes. The reserve and
 * cancel buttons move rows between an add/overwrite state on the right and a held state on the
 * left. On OK, FormClosing turns the reserved right-hand rows into an ImportBatchListData and
 * applies it to a clone of the current settings; the shared cr* ranges are refreshed through
 * GetParentsCellRange before each use because rows are added and removed.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;
    using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
    using GalleRex.QD81DL96.HSDLUtil.Data.Import;
    using GalleRex.QD81DL96.HSDLUtil.Properties;

    /// <summary>
    /// 取込み画面です。
    /// </summary>
    public partial class ImportForm : DialogForm
    {
        /// <summary>
        /// クラスコード。
        /// </summary>
        private const ushort CLASS_CODE = 1007;

        /// <summary>
        /// チェックボックスの格納列番号。
        /// </summary>
        private const int CBColNum = 1;

        /// <summary>
        /// 可変列数。
        /// </summary>
        private const int COL_NUM = 1;

        /// <summary>
        /// サイズ情報マップ。
        /// </summary>
        private SortedDictionary<string, Size> sizeMap = new SortedDictionary<string, Size>();

        /// <summary>
        /// 位置情報マップ。
        /// </summary>
        private SortedDictionary<string, Point> locationMap = new SortedDictionary<string, Point>();

        /// <summary>
        /// CSVインポートモードか
        /// </summary>
        private bool bCSVimport;

        /// <summary>
        /// 取込元の設定データ。
        /// </summary>
        private SettingData srcSettingData;

        /// <summary>
        /// 取込元のプロジェクトファイルデータ。
        /// </summary>
        private ProjectFileData projectFileDataSrc;

        /// <summary>
        /// 文字列の最大長。
        /// </summary>
        private int maxStrLength;

        /// <summary>
        /// ルートノードのセルレンジ。
        /// </summary>
        private CellRange crRoot;

        /// <summary>
        /// 記録ノードのセルレンジ。
        /// </summary>
        private CellRange crLogR;

        /// <summary>
        /// イベント記録ノードのセルレンジ。
        /// </summary>
        private CellRange crEvtR;

        /// <summary>
        /// レポート記録ノードのセルレンジ。
        /// </summary>
        private CellRange crRptR;

        /// <summary>
        /// システム設定ノードのセルレンジ。
        /// </summary>
        private CellRange crSysR;

        /// <summary>
        /// 相手機器情報ノードのセルレンジ。
        /// </summary>
        private CellRange crCpuR;

        /// <summary>
        /// FTP設定情報ノードのセルレンジ。
        /// </summary>
        private CellRange crFtpR;

        /// <summary>
        /// メール設定ノードのセルレンジ。
        /// </summary>
        private CellRange crMailR;

        /// <summary>
        /// メール送信先アドレスノードのセルレンジ。
        /// </summary>
        private CellRange crMadrR;

        /// <summary>
        /// アカウント設定ノードのセルレンジ。
        /// </summary>
        private CellRange crAcntR;

        /// <summary>
        /// 取込前のプロジェクトファイルデータのファイルパス。
        /// </summary>
        private string strImportProjectFilePath = "";

        /// <summary>
        /// 設定セットするプロパティです
        /// </summary>
        public ProjectFileData ProjectFileDataSrc
        {
            // Write-only input. It must be assigned before the form is shown, because Load reads
            // its SettingData without a null test and FormClosing reads its header code page when
            // the import runs.
            set
            {
                // Only the reference is stored; the grids are built from it later in Load, so
                // assigning it after Load has no effect on what is displayed.
                this.projectFileDataSrc = value;
            }
        }

        /// <summary>
        /// 取込前のプロジェクトファイルデータのファイルパスをセットします。
        /// </summary>
        public string StrImportProjectFilePath
        {
            // Display-only input: Load copies it into the read-only txtPath box, and no other code
            // in the form reads it. If it is never set, the box shows the empty default.
            set
            {
                // The value has to be set before Load runs, because the text box is filled only
                // once.
                this.strImportProjectFilePath = value;
            }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ImportForm( bool bCsv )
        {
            // Creates the designer controls and wires the grid, button and form events. The grids
            // are still empty here; their header texts, styles and rows are added in Load.
            this.InitializeComponent();

            // The mode flag is read in Load (title), in SettingDataToGrid (report check boxes),
            // and in SetReferenceCheck, UpdateParentCheckBox and UpdateAllParentsCheckBoxShow,
            // where true skips every report-group step.
            this.bCSVimport = bCsv;
        }

        /// <summary>
        /// ロードした時の処理を行います。
        /// </summary>
        private void CsvFileImportForm_Load( object sender, EventArgs e )
        {
            // The title is the only visible difference between the two modes before the grids are
            // filled.
            if ( bCSVimport )
                this.Text = Resources.ImportCSVTitleText;
            else
                this.Text = Resources.ImportProjectTitleText;

            // Each group range is reset before the trees are built. GetParentsCellRange later
            // overwrites a range only when it finds that group's header row, so a group whose
            // header is never written keeps this initial range.
            this.crRoot = new CellRange();
            this.crLogR = new CellRange();
            this.crEvtR = new CellRange();
            this.crRptR = new CellRange();
            this.crSysR = new CellRange();
            this.crCpuR = new CellRange();
            this.crFtpR = new CellRange();
            this.crMailR = new CellRange();
            this.crMadrR = new CellRange();
            this.crAcntR = new CellRange();

            // スタイルのセット
            // 始め文字の表示&罫線
            this.grdSrc[ 0, 0 ] = "No.";
            // Column 0 and column 1 of fixed row 0 get header texts. Column 1 (CBColNum) later
            // holds both the check box and the SettingInformation object of every data row.
            this.grdSrc[ 0, 1 ] = "Name";
            // Hiding row 0 leaves only tree rows visible. Data rows start at 1, which is why
            // writeIndex starts at 1 and most scans in this form begin at row 1.
            this.grdSrc.Rows[ 0 ].Visible = false;
            // The destination grid gets the same header row, so row numbers mean the same thing on
            // both grids.
            this.grdDst[ 0, 0 ] = "No.";
            this.grdDst[ 0, 1 ] = "Name";
            this.grdDst.Rows[ 0 ].Visible = false;

            // 画面取込元(左画面)
            // 基準設定
            this.grdSrc.Styles.Add( "BaseSetting" );
            // The source grid uses three styles: BaseSetting for rows that can still be reserved,
            // HoldSetting for rows already reserved, and NoneSetting for filler rows.
            // SetStyleAndData compares these names as strings to decide whether a row keeps a
            // check box, so renaming a style changes that behaviour.
            this.grdSrc.Styles[ "BaseSetting" ].BackColor = Color.White;
            // 除外設定
            this.grdSrc.Styles.Add( "HoldSetting" );
            // A source row with HoldSetting loses its check box in SetStyleAndData. This stops a
            // reserved row from being reserved a second time until it is cancelled.
            this.grdSrc.Styles[ "HoldSetting" ].BackColor = Color.LightGray;
            // 該当無設定
            this.grdSrc.Styles.Add( "NoneSetting" );
            // Only the text colour changes for filler rows; their background stays as set by the
            // grid's base style.
            this.grdSrc.Styles[ "NoneSetting" ].ForeColor = Color.FromArgb( 0xAC, 0xA8, 0x99 );
            
            // 画面取込先(右画面)
            // 追加設定
            this.grdDst.Styles.Add( "AddSetting" );
            // This colour is the same ARGB value as txtNoteAdd's background in the designer, so
            // the group box acts as a legend for added rows.
            this.grdDst.Styles[ "AddSetting" ].BackColor = Color.FromArgb( 204, 255, 204 );
            // The font is rebuilt with the same family and size but regular style, so that added
            // rows read differently from the bold overwrite rows.
            Font addFont = this.grdDst.Styles[ "AddSetting" ].Font;
            // Font objects are read-only, so changing the style means assigning a new Font rather
            // than editing the one that was read.
            this.grdDst.Styles[ "AddSetting" ].Font = new Font( addFont.FontFamily, addFont.Size, FontStyle.Regular );
            // 上書き設定
            this.grdDst.Styles.Add( "OverwriteSetting" );
            // This colour matches txtNoteOverWrite's background in the designer, pairing overwrite
            // rows with their legend entry.
            this.grdDst.Styles[ "OverwriteSetting" ].BackColor = Color.FromArgb( 0, 204, 255 );
            Font overWriteFont = this.grdDst.Styles[ "OverwriteSetting" ].Font;
            // Overwrite rows are drawn bold, on top of the colour, to tell them apart from added
            // rows.
            this.grdDst.Styles[ "OverwriteSetting" ].Font = new Font( overWriteFont.FontFamily, overWriteFont.Size, FontStyle.Bold );
            // 基準設定
            this.grdDst.Styles.Add( "BaseSetting" );
            // On the destination grid, BaseSetting marks settings that already exist.
            // SetStyleAndData gives such rows no check box, so only added or overwritten rows can
            // be selected for cancellation.
            this.grdDst.Styles[ "BaseSetting" ].BackColor = Color.White;
            // 該当無設定
            this.grdDst.Styles.Add( "NoneSetting" );
            // The destination filler style matches the source one, so aligned filler rows look the
            // same on both sides.
            this.grdDst.Styles[ "NoneSetting" ].ForeColor = Color.FromArgb( 0xAC, 0xA8, 0x99 );

            // 取込前のプロジェクトファイルパスをセット
            this.txtPath.Text = this.strImportProjectFilePath;

            //取込先の設定データを取得
            DataManager dataManagerInst = DataManager.GetInstance();

            // The source settings are cached here. The reference checks, the FTP batch logic and
            // the final Import all read this field rather than projectFileDataSrc.
            this.srcSettingData = this.projectFileDataSrc.SettingData;

            // The using block disposes the wait-cursor object when both grids are filled,
            // including when an exception leaves the block. The destination is built first with
            // bCBShow false, so the right grid starts without check boxes. The source is then
            // built with true. Each call passes the other side's data so that the group lengths
            // can be padded to match.
            using ( WaitCursol waitCursol = new WaitCursol( this ) )
            {
                // 取込先の画面設定(右側の画面)
                this.SettingDataToGrid( dataManagerInst.SettingData, this.srcSettingData, this.grdDst, false );
                // 取込元の画面設定(左側の画面)
                this.SettingDataToGrid( this.srcSettingData, dataManagerInst.SettingData, this.grdSrc, true );
            }

            

            // The name column width grows with the longest text written into either grid, which
            // SettingDataToGridLine tracks in maxStrLength. For example, a longest name of 12
            // characters gives 100 + 120 = 220.
            this.grdSrc.Cols[ 1 ].Width = 100 + 10 * this.maxStrLength;
            // Both grids get the same width so that aligned rows line up visually.
            this.grdDst.Cols[ 1 ].Width = 100 + 10 * this.maxStrLength;


            // 各コンポーネントの現在のサイズをセット
            this.sizeMap.Add( this.Name, this.Size );
            // The baseline sizes are recorded once, keyed by control Name; the form's own size is
            // stored under this.Name. ImportForm_SizeChanged always measures against these
            // baselines rather than the previous size, so repeated resizes do not build up
            // rounding from the halving there.
            this.sizeMap.Add( this.txtPath.Name, this.txtPath.Size );
            // Both grids are recorded because each one takes half of any width change.
            this.sizeMap.Add( this.grdSrc.Name, this.grdSrc.Size );
            this.sizeMap.Add( this.grdDst.Name, this.grdDst.Size );
            // The two middle buttons are recorded because their height stretches with half of the
            // height change.
            this.sizeMap.Add( this.btnImpReserve.Name, this.btnImpReserve.Size );
            this.sizeMap.Add( this.btnImpCancel.Name, this.btnImpCancel.Size );

            // 各コンポーネントの現在の位置をセット
            this.locationMap.Add( this.groupBox1.Name, this.groupBox1.Location );
            // Only controls that move on resize get a baseline position. Controls anchored at the
            // left edge are not listed and keep their designer location.
            this.locationMap.Add( this.label2.Name, this.label2.Location );
            this.locationMap.Add( this.btnImpReserve.Name, this.btnImpReserve.Location );
            this.locationMap.Add( this.btnImpCancel.Name, this.btnImpCancel.Location );
            this.locationMap.Add( this.grdDst.Name, this.grdDst.Location );
            // The OK and Cancel buttons are stored so they can follow the form's bottom-right
            // corner.
            this.locationMap.Add( this.btnImport.Name, this.btnImport.Location );
            this.locationMap.Add( this.btnCancel.Name, this.btnCancel.Location );
        }

        /// <summary>
        /// 設定データから各画面に表示する情報にセットする
        /// </summary>
        /// <param name="sdTarget"></param>
        /// <param name="sdOther"></param>
        /// <param name="grdTarget"></param>
        /// <param name="bCBShow"></param>
        private void SettingDataToGrid( SettingData sdTarget, SettingData sdOther, C1FlexGrid grdTarget, bool bCBShow )
        {
            // ルートの表示
            C1FlexGrid grd = grdTarget;
            // One whole tree is written in a fixed order: the root (host name), then the logging,
            // event and report groups, then the system group with network, time, access CPU, FTP,
            // mail, account, auto logging, sampling and card rows. Each SettingDataToGridLine call
            // appends one row and advances writeIndex, so rows are written strictly top to bottom
            // starting after the hidden header row 0.
            int writeIndex = 1;
            // The root row is level 0 and shows the target's host name. Index -1 is used for rows
            // that have no array position.
            this.SettingDataToGridLine( grd, ref writeIndex, 0, SettingNodeType.ROOT, bCBShow, -1, sdTarget.SystemSettingData.NetworkData.StrHostName );

            // The other side's array is used only to pad this group with NONE rows, so that both
            // grids get the same number of rows here.
            LoggingSettingData[] logtblTaget = sdTarget.LoggingSettingDataArray;
            LoggingSettingData[] logtblOther = sdOther.LoggingSettingDataArray;

            // The flag is reused by every group below. It stays true when at least one entry is
            // non-null and becomes false when all entries are null; only in the false case does
            // the group header lose its check box.
            bool bAlldataIsNullFlag;

            // A null array skips the whole group, both the header and its children.
            // GetParentsCellRange then never finds a LOGGINGROOT row, and crLogR keeps its earlier
            // value.
            if ( logtblTaget != null )
            {
                bAlldataIsNullFlag = true;
                int i;
                // The scan stops at the first non-null entry. For example, [null, x, null] stops
                // at i = 1 and the flag stays true, while [null, null] ends with i = 2 and the
                // flag becomes false.
                for ( i = 0; i < logtblTaget.Length; i++ )
                {
                    if ( logtblTaget[ i ] != null )
                        break;
                }

                // Reaching the end means no entry was found, so the header row will be written
                // without a check box.
                if ( i >= logtblTaget.Length )
                    bAlldataIsNullFlag = false;

                // The group header is level 1. Its box appears only when the grid shows boxes at
                // all and the group has at least one setting.
                this.SettingDataToGridLine( grd, ref writeIndex, 1, SettingNodeType.LOGGINGROOT, ( bAlldataIsNullFlag == false ? false : bCBShow ), -1, Resources.LoggingSettingText );

                // The children are level 2, one per non-null entry, plus NONE padding when the
                // other side has more entries.
                this.SettingDataToGridChildren( grd, ref writeIndex, 2, SettingNodeType.LOGGING, bCBShow, logtblTaget, logtblOther );
            }

            // イベント記録設定情報の画面情報にセットする
            EventSettingData[] evttblTaget = sdTarget.EventSettingDataArray;
            // The event group follows the same steps as the logging group, with its own arrays.
            EventSettingData[] evttblOther = sdOther.EventSettingDataArray;

            // As with logging, a null array drops the event header and rows from this tree.
            if ( evttblTaget != null )
            {
                bAlldataIsNullFlag = true;
                int i;
                // Same first-non-null scan as for logging; it decides only whether the event
                // header gets a box.
                for ( i = 0; i < evttblTaget.Length; i++ )
                {
                    if ( evttblTaget[ i ] != null )
                        break;
                }

                if ( i >= evttblTaget.Length )
                    bAlldataIsNullFlag = false;
                
                // The event header box uses the same rule as the logging header: hidden when every
                // entry is null or when the grid shows no boxes.
                this.SettingDataToGridLine( grd, ref writeIndex, 1, SettingNodeType.EVENTROOT, ( bAlldataIsNullFlag == false ? false : bCBShow ), -1, Resources.EventSettingText );

                // The event children are written at level 2 in array order, and NONE rows are
                // appended when the other side has more events.
                this.SettingDataToGridChildren( grd, ref writeIndex, 2, SettingNodeType.EVENT, bCBShow, evttblTaget, evttblOther );
            }

            // レポート記録設定情報の画面情報にセットする
            ReportSettingData[] rpttblTaget = sdTarget.ReportSettingDataArray;
            // The report group follows the same pattern, but CSV mode also turns off its boxes.
            ReportSettingData[] rpttblOther = sdOther.ReportSettingDataArray;

            // A null report array leaves out the report group, so crRptR is not set from this
            // tree.
            if ( rpttblTaget != null )
            {
                bAlldataIsNullFlag = true;
                int i;
                // Same scan again; it only decides the report header's box.
                for ( i = 0; i < rpttblTaget.Length; i++ )
                {
                    if ( rpttblTaget[ i ] != null )
                        break;
                }

                if ( i >= rpttblTaget.Length )
                    bAlldataIsNullFlag = false;

                // The report header gets a box only when an entry exists, the grid shows boxes,
                // and the form is not in CSV mode. For example, with CSV mode true the header has
                // no box even on the source grid.
                this.SettingDataToGridLine( grd, ref writeIndex, 1, SettingNodeType.REPORTROOT, ( bAlldataIsNullFlag == false || bCBShow == false || bCSVimport == true ? false : true ), -1, Resources.ReportSettingText );

                // In CSV mode every report child is written without a box. These rows can then
                // never be checked, reserved or pulled in by reference checks.
                this.SettingDataToGridChildren( grd, ref writeIndex, 2, SettingNodeType.REPORT, ( bCBShow == false || bCSVimport == true ? false : true ), rpttblTaget, rpttblOther );
            }

            // システム設定の画面情報にセットする
            this.SettingDataToGridLine( grd, ref writeIndex, 1, SettingNodeType.SYSTEM, bCBShow, -1, Resources.SystemSettingText );
            // The system children are fixed single rows with no array behind them, so they always
            // appear, each with index -1.
            this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.NETWORK, bCBShow, -1, Resources.NetworkSettingText );
            this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.TIMESYNC, bCBShow, -1, Resources.TimeSettingText );

            // 相手機器情報の画面情報にセットする
            AccessCpuData[] accessTaget = sdTarget.SystemSettingData.AccessCpuDataArray;
            // The access CPU header is written even when the arrays are null. In that case
            // SettingDataToGridChildren writes no children and the header stands alone.
            AccessCpuData[] accessOther = sdOther.SystemSettingData.AccessCpuDataArray;

            // This header always follows the caller's bCBShow, unlike the groups above, which also
            // depend on whether any entry exists.
            this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.ACCESSCPUROOT, bCBShow, -1, Resources.AccessCpuSettingText );

            // The access CPU children sit one level deeper (level 3) because their group lives
            // under the system node.
            this.SettingDataToGridChildren( grd, ref writeIndex, 3, SettingNodeType.ACCESSCPU, bCBShow, accessTaget, accessOther );

            // FTP設定情報の画面情報にセットする
            this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.FTPROOT, bCBShow, -1, Resources.FtpSettingText );


            // On the source grid the flag becomes false when every FtpData entry is null. On the
            // destination grid it stays true, but bCBShow is false there, so the FTP server row
            // gets no box either way.
            bool bFtpAlldataIsNullFlag = true;
            if ( grd == this.grdSrc )
            {
                // The FTP servers are not listed one by one. Only their presence decides whether
                // the single FTP server row can be checked.
                FtpData[] fgTaget = sdTarget.SystemSettingData.FtpDataArray;
                int i;
                for ( i = 0; i < fgTaget.Length; i++ )
                {
                    if ( fgTaget[ i ] != null )
                        break;
                }

                // Reaching the end without a break means no server exists in the source, so
                // importing FTP servers is not offered.
                if ( i >= fgTaget.Length )
                    bFtpAlldataIsNullFlag = false;
            }

            // The FTP server row has a box only when boxes are shown and (on the source) at least
            // one server exists.
            this.SettingDataToGridLine( grd, ref writeIndex, 3, SettingNodeType.FTPSERVER, ( bCBShow == false ? false : bFtpAlldataIsNullFlag ), -1, Resources.FtpTransferSettingText );

            // The FTP option row always follows bCBShow, independent of the server entries.
            this.SettingDataToGridLine( grd, ref writeIndex, 3, SettingNodeType.FTPOPTION, bCBShow, -1, Resources.OptionalSettingText );

            // メール設定の画面情報にセットする
            MailDetailData[] mailTaget = sdTarget.SystemSettingData.MailData.MailDetailDataArray;
            // The other side's mail targets are used only for padding the address group.
            MailDetailData[] mailOther = sdOther.SystemSettingData.MailData.MailDetailDataArray;

            // The mail header and the sender account row are written whether or not address
            // entries exist.
            this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.MAILROOT, bCBShow, -1, Resources.MailSettingText );
            // The sender account is a single row at level 3 under the mail header.
            this.SettingDataToGridLine( grd, ref writeIndex, 3, SettingNodeType.MAILACCOUNT, bCBShow, -1, Resources.SenderAccountSettingText );

            // A null address array skips both the address header and its rows; the mail option row
            // after this block is still written.
            if ( mailTaget != null )
            {
                bAlldataIsNullFlag = true;
                int i;
                // Same first-non-null scan, applied to the mail target entries.
                for ( i = 0; i < mailTaget.Length; i++ )
                {
                    if ( mailTaget[ i ] != null )
                        break;
                }

                if ( i >= mailTaget.Length )
                    bAlldataIsNullFlag = false;

                // The address header sits at level 3 under the mail header, and its children at
                // level 4.
                this.SettingDataToGridLine( grd, ref writeIndex, 3, SettingNodeType.MAILADDRESSROOT, ( bAlldataIsNullFlag == false ? false : bCBShow ), -1, Resources.TargetEMailAddressSettingText );

                // Each address child is labelled with its group name, and the other side's count
                // decides the padding.
                this.SettingDataToGridChildren( grd, ref writeIndex, 4, SettingNodeType.MAILADDRESS, bCBShow, mailTaget, mailOther );
            }

            // The mail option row is written after the address block so that it stays the last
            // child of the mail header.
            this.SettingDataToGridLine( grd, ref writeIndex, 3, SettingNodeType.MAILOPTION, bCBShow, -1, Resources.OptionalSettingText );

            // アカウントの表示
            AccountDetailData[] accountTaget = sdTarget.SystemSettingData.AccountData.AccountDetailDataArray;
            // The account arrays come from the system settings' account data on each side.
            AccountDetailData[] accountOther = sdOther.SystemSettingData.AccountData.AccountDetailDataArray;

            // When the target has no account array, neither the account header nor any account
            // rows are written, whatever the authentication setting.
            if ( accountTaget != null )
            {
                bAlldataIsNullFlag = true;
                int i;
                // The same scan decides only whether the account header gets a box.
                for ( i = 0; i < accountTaget.Length; i++ )
                {
                    if ( accountTaget[ i ] != null )
                        break;
                }

                if ( i >= accountTaget.Length )
                    bAlldataIsNullFlag = false;

                // The account header is level 2 under the system node.
                this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.ACCOUNTROOT, ( bAlldataIsNullFlag == false ? false : bCBShow ), -1, Resources.AccountSettingText );

                // On the destination grid, when its own authentication is off, the current
                // accounts are not listed. Instead one NONE row is written per non-null source
                // account, which keeps the right-hand group as long as the left-hand list built in
                // the next branch.
                if ( grd == this.grdDst && sdTarget.SystemSettingData.AccountData.BAuthentication == false )
                {
                    // アカウント認証OFFかつ右画面(取込先画面)の場合
                    int cnt = 0;

                    // A null source account array leaves the destination account group with no
                    // rows at all.
                    if ( accountOther != null )
                    {
                        // Only non-null source entries are counted, which matches the rows the
                        // source side writes in the branch for a source grid whose destination has
                        // authentication off.
                        for ( int j = 0; j < accountOther.Length; j++ )
                        {
                            if ( accountOther[ j ] != null )
                            {
                                cnt++;
                            }
                        }

                        // For example, source accounts at positions 0 and 3 give cnt = 2, so two
                        // NONE rows with indexes 0 and 1 are written.
                        for ( int j = 0; j < cnt; j++ )
                        {
                            // These filler rows are level 3 and have no box.
                            this.SettingDataToGridLine( grd, ref writeIndex, 3, SettingNodeType.NONE, false, j, "" );
                        }
                    }
                }
                else if ( grd == this.grdSrc && sdOther.SystemSettingData.AccountData.BAuthentication == false )
                {
                    // アカウント認証OFFかつ左画面(取込元画面)の場合
                    for ( int j = 0; j < accountTaget.Length; j++ )
                    {
                        // On the source grid, when the destination's authentication is off, every
                        // non-null source account is listed without padding. Its row count then
                        // equals the NONE rows written on the right.
                        if ( accountTaget[ j ] != null )
                        {
                            // The index passed is the array position j, so gaps in the array show
                            // as gaps in the Index values.
                            this.SettingDataToGridLine( grd, ref writeIndex, 3, SettingNodeType.ACCOUNT, bCBShow, j, accountTaget[ j ].StrUserName );
                        }
                    }
                }
                else
                {
                    // それ以外の場合
                    this.SettingDataToGridChildren( grd, ref writeIndex, 3, SettingNodeType.ACCOUNT, bCBShow, accountTaget, accountOther );
                }
            }

            // 自動記録の画面情報にセットする
            this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.AUTOLOGGING, bCBShow, -1, Resources.AutoStartSettingText );
            // 高速データサンプリングの画面情報にセットする
            this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.HIGHSPEEDDATASAMPLING, bCBShow, -1, Resources.ScanSettingText );
            // コンペクトフラッシュカードの画面情報にセットする
            this.SettingDataToGridLine( grd, ref writeIndex, 2, SettingNodeType.COMPACTFLASHCARD, bCBShow, -1, Resources.CompactFlashText );
        }

        /// <summary>
        /// Writes one row per non-null entry of sdTarget, labelled with the name field of that
        /// entry type and carrying its array position as Index. It then appends NONE rows when
        /// sdOther holds more non-null entries. Both arrays are read with the same index, so they
        /// are expected to have equal length, and nothing at all is written if either is null.
        /// Example: target [A, null, B] and other [C, D, E] give rows A(0), B(2) and one NONE row,
        /// while the reverse call gives three rows, so both grids get three rows in this group.
        /// </summary>
        private void SettingDataToGridChildren( C1FlexGrid grid, ref int writeindex, int nodelevel, SettingNodeType type, bool bCBShow, object[] sdTarget, object[] sdOther )
        {
            // Two counters: the number of non-null entries in the target and the number of
            // non-null entries in the other side.
            int indextgt = 0;
            int indexother = 0;

            if ( sdTarget != null && sdOther != null )
            {
                // The counters are reset again inside the guard; both are only compared after the
                // loop.
                indextgt = 0;
                indexother = 0;

                // The loop bound is the target length, and sdOther is indexed with the same i.
                for ( int i = 0; i < sdTarget.Length; i++ )
                {
                    // Null entries write nothing, so the rows of a group list only existing
                    // settings, in array order.
                    if ( sdTarget[ i ] != null )
                    {
                        // Each case casts to the class that matches type, so the caller must pass
                        // an array of that class for the given node type.
                        switch ( type )
                        {
                            case SettingNodeType.LOGGING:
                                // The logging row shows the logging name. Its Index i is later
                                // used to find the source entry in SetReferenceCheck and
                                // GetIndexOfSource.
                                this.SettingDataToGridLine( grid, ref writeindex, nodelevel, type, bCBShow, i, ( ( LoggingSettingData )sdTarget[ i ] ).StrLoggingName );
                                break;
                            case SettingNodeType.EVENT:
                                // The event row shows the event name; the index keeps its array
                                // position.
                                this.SettingDataToGridLine( grid, ref writeindex, nodelevel, type, bCBShow, i, ( ( EventSettingData )sdTarget[ i ] ).StrEventName );
                                break;
                            case SettingNodeType.REPORT:
                                // The report row shows the report name.
                                this.SettingDataToGridLine( grid, ref writeindex, nodelevel, type, bCBShow, i, ( ( ReportSettingData )sdTarget[ i ] ).StrReportName );
                                break;
                            case SettingNodeType.ACCESSCPU:
                                // The access CPU row shows the CPU name. FindLineFromIndex later
                                // matches device CPU indexes against this Index.
                                this.SettingDataToGridLine( grid, ref writeindex, nodelevel, type, bCBShow, i, ( ( AccessCpuData )sdTarget[ i ] ).StrAccessCpuName );
                                break;
                            case SettingNodeType.MAILADDRESS:
                                // The mail address row shows the group name. Transfer settings
                                // refer to it by Index through FindLineFromIndex.
                                this.SettingDataToGridLine( grid, ref writeindex, nodelevel, type, bCBShow, i, ( ( MailDetailData )sdTarget[ i ] ).StrGroupName );
                                break;
                            case SettingNodeType.ACCOUNT:
                                // The account row shows the user name.
                                this.SettingDataToGridLine( grid, ref writeindex, nodelevel, type, bCBShow, i, ( ( AccountDetailData )sdTarget[ i ] ).StrUserName );
                                break;
                        }
                        // Counted for every non-null entry, after the row has been written.
                        indextgt++;

                    }

                    // Counting the other side in the same loop is what makes the padding below
                    // possible.
                    if ( sdOther[ i ] != null ) indexother++;
                }

                // When the target already has as many entries or more, no padding is written; the
                // other side's own call adds filler if it has fewer.
                if ( indexother > indextgt )
                {
                    //追加処理はないので、Noneだけ追加するように	
                    for ( int i = 0; i < indexother - indextgt; i++ )
                    {
                        // Filler rows carry no box and an Index counting from 0. That counter is
                        // not an array position, so an Index match on a filler row does not mean a
                        // real setting.
                        this.SettingDataToGridLine( grid, ref writeindex, nodelevel, SettingNodeType.NONE, false, i, "" );
                    }
                }
            }
        }

        /// <summary>
        /// 1行分の情報をグリッドにセットする
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="writeindex"></param>
        /// <param name="nodelevel"></param>
        /// <param name="type"></param>
        /// <param name="bCBShow"></param>
        /// <param name="index"></param>
        /// <param name="strDat"></param>
        private void SettingDataToGridLine( C1FlexGrid grid, ref int writeindex, int nodelevel, SettingNodeType type, bool bCBShow, int index, string strDat )
        {
            //行の追加
            grid.Rows.Add();

            //チェックボックスの追加
            if ( bCBShow == true )
                this.SetCheckBox( grid, writeindex, CheckEnum.Unchecked );
            else
                this.SetCheckBox( grid, writeindex, CheckEnum.None );

            // ノードのレベルを設定(Root＝０、最上位のノード＝１・・・）
            grid.Rows [ writeindex ].IsNode = true;
            // The row just added by Rows.Add is at the end of the grid, so writeindex must equal
            // that new row's number for the check box and text to land on it. The row becomes a
            // tree node at nodelevel. The grid's Tree column (1, set in the designer) draws the
            // hierarchy, and Node.GetCellRange later spans a node plus its descendants.
            grid.Rows [ writeindex ].Node.Level = nodelevel;

            // テキストの追加
            grid [ writeindex, 1 ] = new SettingInformation( type, index, strDat );
            // maxStrLength is shared by both grids and only grows. strDat must be non-null because
            // its length is read here.
            if ( maxStrLength < strDat.Length ) maxStrLength = strDat.Length;

            //該当無設定の場合⇒セルの文字色をグレーに設定する
            if ( type == SettingNodeType.NONE )
                grid.Rows[ writeindex ].Style = grid.Styles[ "NoneSetting" ];
            //それ以外⇒該当無設定以外の場合は自動セルのスタイル「BaseSetting」をセット
            else
                grid.Rows[ writeindex ].Style = grid.Styles[ "BaseSetting" ];
            
            // Advancing by one per written row is what keeps the two grids' rows in step when both
            // calls write the same number of rows.
            writeindex = writeindex + 1;
        }

        /// <summary>
        /// チェックボックスを設定する
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nLine"></param>
        /// <param name="nCheck"></param>
        private void SetCheckBox( C1FlexGrid grid, int nLine, CheckEnum nCheck )
        {
            // Row 0 is the hidden header, so row numbers 0 and below are ignored. Setting
            // CheckEnum.None removes the box and also locks the row against editing, while any
            // other state makes it editable again. Other code therefore tests whether a row can be
            // selected by checking whether GetCellCheck returns None.
            if ( nLine > 0 )
            {
                //チェックボックスの状態を変更
                grid.SetCellCheck( nLine, CBColNum, nCheck );

                //編集不可設定を変更
                if ( nCheck == CheckEnum.None )
                {
                    // Without the lock, a user could edit a row that has no box and trigger
                    // AfterEdit on it.
                    grid.Rows[ nLine ].AllowEditing = false;
                }
                else
                {
                    // A row regains editing whenever it is given any real box state, for example
                    // when a cancelled row returns to BaseSetting.
                    grid.Rows[ nLine ].AllowEditing = true;
                }
            }
        }

        /// <summary>
        /// 取込元のチェックボックスを更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdSrc_AfterEdit( object sender, RowColEventArgs e )
        {
            //設定によって取込むデータが変わるので、選択されたものに紐付く設定は自動チェック
            this.SetReferenceCheck( e.Row );

            //取込元の子ノードのチェックを更新
            this.UpdateChildCheckBox( this.grdSrc, e.Row );

            //取込元の親チェックを更新
            this.UpdateParentCheckBox( this.grdSrc );
        }

        /// <summary>
        /// 取込設定によって、取込むデータが変わるので紐付く設定は自動チェック
        /// </summary>
        /// <param name="nLine"></param>
        private void SetReferenceCheck( int nLine )
        {
            // This runs for the row that was just edited, and also from UpdateChildCheckBox for
            // each descendant it checks.
            CheckEnum cbEnum = this.grdSrc.GetCellCheck( nLine, CBColNum );

            // An unchecked row, or one in the three-state checked state, pulls in no dependencies.
            // Unchecking never removes boxes that were added earlier.
            if ( cbEnum == CheckEnum.Unchecked || cbEnum == CheckEnum.TSChecked )
            {
                return;
            }

            // The ranges are refreshed because reserve and cancel insert and remove rows, which
            // makes cached row numbers outdated.
            this.GetParentsCellRange();

            // The test is strictly greater than r1, so the group header itself is excluded and
            // only its descendant rows up to r2 count. For example, with crLogR spanning rows 2 to
            // 5, rows 3, 4 and 5 are logging settings.
            if ( nLine > this.crLogR.r1 && nLine <= this.crLogR.r2 )
            {
                // Column 1 holds the row's SettingInformation. Its Index is the position in the
                // source settings array, not a row number.
                this.SetLoggingReferenceCheck( ( ( SettingInformation )this.grdSrc.Rows[ nLine ][ CBColNum ] ).Index );
            }
            else if ( nLine > this.crEvtR.r1 && nLine <= this.crEvtR.r2 )
            {
                // Event rows use the same range test against crEvtR.
                this.SetEventReferenceCheck( ( ( SettingInformation )this.grdSrc.Rows[ nLine ][ CBColNum ] ).Index );
            }
            else if ( bCSVimport==false && nLine > this.crRptR.r1 && nLine <= this.crRptR.r2 )
            {
                // Report dependencies are skipped in CSV mode, where report rows have no boxes
                // anyway.
                this.SetReportReferenceCheck( ( ( SettingInformation )this.grdSrc.Rows[ nLine ][ CBColNum ] ).Index );
            }
        }

        /// <summary>
        /// 取込元の記録設定を基準に紐付く相手機器情報、メール送信先アドレス、ＦＴＰ設定情報をチェック
        /// </summary>
        /// <param name="nIndex"></param>
        private void SetLoggingReferenceCheck( int nIndex )
        {
            // useCpus collects the distinct access CPU indexes used by this setting's devices, in
            // first-seen order, and useCpuCounter is how many it holds.
            int[] useCpus = new int[ 64 ];
            int useCpuCounter = 0;

            // nIndex comes from the row's Index and points into the source array, so this reads
            // the setting behind the checked row.
            LoggingSettingData loggingSettingData = this.srcSettingData.LoggingSettingDataArray[ nIndex ];

            // A missing entry pulls in nothing.
            if ( loggingSettingData == null )
            {
                return;
            }

            // 何かしらのデバイスで使用しているCPUのインデックスを取得
            // デバイスを見ないと使用CPUが分からない
            for ( int i = 0; i < 256; i++ )
            {
                // The device array is read at 256 positions, so it must have at least that many
                // slots. Empty slots are skipped.
                if ( loggingSettingData.DeviceDataArray[ i ] == null )
                {
                    continue;
                }

                // Each device names the access CPU it uses by index into the CPU array.
                int accessCpuIndex = loggingSettingData.DeviceDataArray[ i ].IAccessCpuIndex;
                
                int j;
                // A linear search checks whether this CPU index was already recorded. For example,
                // devices using CPUs 2, 5 and 2 leave useCpus as [2, 5] with a counter of 2.
                for ( j = 0; j < useCpuCounter; j++ )
                {
                    if ( useCpus[ j ] == accessCpuIndex )
                    {
                        break;
                    }
                }

                // ループを抜けた後の j が useCpuCounter と等しい場合は新規のインデックス(つまり、まだカウントしていないインデックス)であるとみなす
                if ( j >= useCpuCounter )
                {
                    // New indexes are appended. The array has 64 slots, which bounds how many
                    // distinct CPUs can be recorded.
                    useCpus[ useCpuCounter ] = accessCpuIndex;
                    useCpuCounter++;
                }
            }
            
            // 取得したCPUインデックスに紐付く相手機器情報をチェック
            for ( int i = 0; i < useCpuCounter; i++ )
            {
                // Each CPU index is mapped to its row in the access CPU group; -1 means no row
                // carries that Index.
                int lineNum = this.FindLineFromIndex( this.grdSrc, this.crCpuR, useCpus[ i ] );

                // A result of 0 cannot occur for a real row because row 0 is the header, so a
                // positive value means the row was found.
                if ( lineNum > 0 )
                {
                    // The row is checked only if it still has a box, so CPUs already reserved or
                    // shown as filler stay as they are.
                    this.SetReferenceCheckSub( lineNum );
                }
            }

            // The transfer settings decide whether the FTP row and up to three mail address rows
            // are needed as well.
            LoggingTransferData loggingTransferData = loggingSettingData.LoggingTransferData;

            // FTP設定情報へのチェック
            if ( loggingTransferData.BFtpTransfer )
            {
                // FTP設定情報をチェック
                this.SetReferenceCheckSub( this.crFtpR.r1 + 1 );
            }

            // メール送信先アドレスへのチェック
            if ( loggingTransferData.BMailSend )
            {
                // Each of the three mail target slots uses -1 for unused. Every used slot is
                // mapped to its row in the mail address group.
                if ( loggingTransferData.IMailDetailDataIndex1 != -1 )
                {
                    // The lookup uses crMadrR, which SetReferenceCheck has just refreshed.
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, loggingTransferData.IMailDetailDataIndex1 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
                // The second target is handled the same way, independently of the first. Two slots
                // naming the same address simply check the same row twice.
                if ( loggingTransferData.IMailDetailDataIndex2 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, loggingTransferData.IMailDetailDataIndex2 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
                // The third target completes the set of three.
                if ( loggingTransferData.IMailDetailDataIndex3 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, loggingTransferData.IMailDetailDataIndex3 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
            }
        }

        /// <summary>
        /// 取込元のイベント記録設定を基準に紐付く記録設定、相手機器情報、メール送信先アドレス、ＦＴＰ設定情報をチェック
        /// </summary>
        /// <param name="nIndex"></param>
        private void SetEventReferenceCheck( int nIndex )
        {
            // Follows the same steps as SetLoggingReferenceCheck for CPUs, FTP and transfer mail
            // targets. It then also reads a second set of three mail targets from the event's
            // EventMailData.
            int[] useCpus = new int[ 64 ];
            int useCpuCounter = 0;

            // nIndex is the event's position in the source event array.
            EventSettingData eventSettingData = this.srcSettingData.EventSettingDataArray[ nIndex ];

            // A missing event pulls in nothing.
            if ( eventSettingData == null )
            {
                return;
            }

            // 何かしらのデバイスで使用しているCPUのインデックスを取得
            // デバイスを見ないと使用CPUが分からない
            for ( int i = 0; i < 256; i++ )
            {
                // The devices of an event are scanned across the same 256 positions as those of a
                // logging setting.
                if ( eventSettingData.DeviceDataArray[ i ] == null )
                {
                    continue;
                }

                // The CPU index of the device is collected without duplicates into useCpus.
                int accessCpuIndex = eventSettingData.DeviceDataArray[ i ].IAccessCpuIndex;
                
                int j;
                // Same duplicate search as in the logging version.
                for ( j = 0; j < useCpuCounter; j++ )
                {
                    if ( useCpus[ j ] == accessCpuIndex )
                    {
                        break;
                    }
                }

                // ループを抜けた後の j が useCpuCounter と等しい場合は新規のインデックス(つまり、まだカウントしていないインデックス)であるとみなす
                if ( j >= useCpuCounter )
                {
                    // The first sighting of a CPU index is appended.
                    useCpus[ useCpuCounter ] = accessCpuIndex;
                    useCpuCounter++;
                }
            }
            
            // 取得したCPUインデックスに紐付く相手機器情報をチェック
            for ( int i = 0; i < useCpuCounter; i++ )
            {
                // Every collected CPU gets its row checked if that row has a box.
                int lineNum = this.FindLineFromIndex( this.grdSrc, this.crCpuR, useCpus[ i ] );

                if ( lineNum > 0 )
                {
                    this.SetReferenceCheckSub( lineNum );
                }
            }

            // 記録転送情報
            EventTransferData eventTransferData = eventSettingData.EventTransferData;

            // FTP設定情報へのチェック
            if ( eventTransferData.BFtpTransfer )
            {
                // FTP設定情報をチェック
                this.SetReferenceCheckSub( this.crFtpR.r1 + 1 );
            }

            // メール送信先アドレスへのチェック
            if ( eventTransferData.BMailSend )
            {
                // The event's transfer mail targets are checked first, each skipped when it is -1.
                if ( eventTransferData.IMailDetailDataIndex1 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, eventTransferData.IMailDetailDataIndex1 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }

                }
                // The second transfer target.
                if ( eventTransferData.IMailDetailDataIndex2 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, eventTransferData.IMailDetailDataIndex2 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
                // The third transfer target.
                if ( eventTransferData.IMailDetailDataIndex3 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, eventTransferData.IMailDetailDataIndex3 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
            }

            // 記録メール情報(イベント記録設定に紐付く情報)
            EventMailData eventMailData = this.srcSettingData.EventSettingDataArray[ nIndex ].EventMailData;

            // メール送信先アドレスへのチェック
            if ( eventMailData.BMailSend )
            {
                // EventMailData has its own three targets, checked separately from the transfer
                // targets. One event can therefore tick up to six address rows, and a repeated
                // address just checks the same row again.
                if ( eventMailData.IMailDetailDataIndex1 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, eventMailData.IMailDetailDataIndex1 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }

                // The second mail target.
                if ( eventMailData.IMailDetailDataIndex2 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, eventMailData.IMailDetailDataIndex2 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
                // The third mail target.
                if ( eventMailData.IMailDetailDataIndex3 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, eventMailData.IMailDetailDataIndex3 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
            }
        }

        /// <summary>
        /// 取込元のレポート記録設定を基準に紐付く記録設定、相手機器情報、メール送信先アドレス、ＦＴＰ設定情報をチェック
        /// </summary>
        /// <param name="nIndex"></param>
        private void SetReportReferenceCheck( int nIndex )
        {
            // Pulls in everything a report depends on: logging settings used by its layouts or by
            // its trigger, which in turn pull in their own CPUs, FTP and mail, plus the report's
            // own device CPUs, FTP and mail targets.
            ReportSettingData reportSettingData = this.srcSettingData.ReportSettingDataArray[ nIndex ];

            // A missing report pulls in nothing.
            if ( reportSettingData == null )
            {
                return;
            }

            // レポートレイアウト情報の取得
            for ( int i = 0; i < 64; i++ )
            {
                // Up to 64 layout slots are read, so ReportLayoutDataArray must have at least that
                // many.
                ReportLayoutData reportlayoutData = reportSettingData.ReportLayoutDataArray[ i ];

                // レポートレイアウト情報が存在し、且つレポート種別が記録データの場合
                if ( reportlayoutData != null && reportlayoutData.ReportSettingType == ReportSettingType.Logging )
                {
                    // 取得したレポートレイアウト情報の記録設定に紐付く記録設定を取得
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crLogR, reportlayoutData.LoggingLayoutData.ILoggingNum );

                    // The logging row is found by the layout's logging number inside crLogR.
                    if ( lineNum > 0 )
                    {
                        // A logging row with no box (reserved, filler or hidden) is not touched,
                        // and neither are its own dependencies.
                        CheckEnum cbEnum = this.grdSrc.GetCellCheck( lineNum, CBColNum );
                        // Only then is the logging setting checked and its CPUs, FTP and mail rows
                        // pulled in through SetLoggingReferenceCheck, using the same array index.
                        if ( cbEnum != CheckEnum.None )
                        {
                            // 取得した記録設定をチェック
                            this.SetReferenceCheckSub( lineNum );

                            // 取得した記録設定に紐付く運用を基準に記録設定、相手機器情報、メール送信先アドレス、ＦＴＰ設定情報をチェック
                            this.SetLoggingReferenceCheck( reportlayoutData.LoggingLayoutData.ILoggingNum );
                        }

                    }
                }
            }

            // The trigger is another way a report depends on a logging setting.
            ReportTriggerData reportTriggerData = reportSettingData.ReportTriggerData;

            // トリガ情報を見て、記録設定を拾う
            if ( reportTriggerData.BComplex == true )
            {
                // 複雑　強　and
                if ( reportTriggerData.ComplexType == ComplexType.Compare && reportTriggerData.CombinationType == CombinationType.And )
                {
                    // Only a complex trigger of the compare kind combined with AND is examined;
                    // other complex combinations pull in no logging settings.
                    for ( int i = 0; i < reportTriggerData.ConditionCompareDataArray.Length; i++ )
                    {
                        // 条件値比較情報で記録中判定をしている場合は取込対象とする
                        TriggerConditionCompareData triggerConditionCompareData = reportTriggerData.ConditionCompareDataArray[ i ];

                        // Empty condition slots are skipped.
                        if ( triggerConditionCompareData != null )
                        {
                            // Only conditions that test a logging state refer to a logging
                            // setting.
                            if ( triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Logging )
                            {
                                // The condition's logging index is looked up in the logging group.
                                int lineNum = this.FindLineFromIndex( this.grdSrc, this.crLogR, triggerConditionCompareData.ILoggingSettingDataIndex );

                                if ( lineNum > 0 )
                                {
                                    // As with layouts, a logging row without a box is left alone.
                                    CheckEnum cbEnum = this.grdSrc.GetCellCheck( lineNum, CBColNum );
                                    if ( cbEnum != CheckEnum.None )
                                    {
                                        // Checks the logging row, then pulls in what that logging
                                        // setting needs.
                                        this.SetReferenceCheckSub( lineNum );
                                        this.SetLoggingReferenceCheck( triggerConditionCompareData.ILoggingSettingDataIndex );
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A simple trigger has a single condition, handled like one complex condition.
                TriggerConditionCompareData simpleConditionData = reportTriggerData.SimpleConditionData;

                // 簡易
                // 条件値比較情報で記録中判定をしている場合は取込対象とする
                if ( simpleConditionData.TriggerConditionType == TriggerConditionType.Logging )
                {
                    // The simple condition's logging index is looked up the same way.
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crLogR, simpleConditionData.ILoggingSettingDataIndex );

                    if ( lineNum > 0 )
                    {
                        // A box is required before the row and its dependencies are pulled in.
                        CheckEnum cbEnum = this.grdSrc.GetCellCheck( lineNum, CBColNum );
                        if ( cbEnum != CheckEnum.None )
                        {
                            this.SetReferenceCheckSub( lineNum );
                            this.SetLoggingReferenceCheck( simpleConditionData.ILoggingSettingDataIndex );
                        }
                    }
                }
            }

            // デバイス情報
            int[] useCpus = new int[ 64 ];
            // The report's own devices are scanned last, with the same duplicate-free CPU
            // collection as the other two methods.
            int useCpuCounter = 0;

            // Empty device slots are skipped.
            for ( int i = 0; i < 256; i++ )
            {
                if ( reportSettingData.DeviceDataArray[ i ] == null )
                {
                    continue;
                }

                // The CPU index of the device is collected if it is new.
                int accessCpuIndex = reportSettingData.DeviceDataArray[ i ].IAccessCpuIndex;
                
                int j;
                // Linear duplicate search over the indexes collected so far.
                for ( j = 0; j < useCpuCounter; j++ )
                {
                    if ( useCpus[ j ] == accessCpuIndex )
                    {
                        break;
                    }
                }

                // ループを抜けた後の j が useCpuCounter と等しい場合は新規のインデックス(つまり、まだカウントしていないインデックス)であるとみなす
                if ( j >= useCpuCounter )
                {
                    // A new index is appended.
                    useCpus[ useCpuCounter ] = accessCpuIndex;
                    useCpuCounter++;
                }
            }
            
            // 取得したデバイス情報より、紐付く相手機器情報を取得して、チェック
            for ( int i = 0; i < useCpuCounter; i++ )
            {
                // The row of each collected CPU is checked when it has a box.
                int lineNum = this.FindLineFromIndex( this.grdSrc, this.crCpuR, useCpus[ i ] );

                if ( lineNum > 0 )
                {
                    this.SetReferenceCheckSub( lineNum );
                }
            }

            // The report's own transfer settings are handled like those of logging and event
            // settings.
            ReportTransferData reportTransferData = reportSettingData.ReportTransferData;

            // FTP設定情報へのチェック
            if ( reportTransferData.BFtpTransfer )
            {
                // FTP設定情報をチェック
                this.SetReferenceCheckSub( this.crFtpR.r1 + 1 );
            }

            // メール送信先アドレスへのチェック
            if ( reportTransferData.BMailSend )
            {
                // The report's first mail target, skipped when it is -1.
                if ( reportTransferData.IMailDetailDataIndex1 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, reportTransferData.IMailDetailDataIndex1 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
                // The second mail target.
                if ( reportTransferData.IMailDetailDataIndex2 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, reportTransferData.IMailDetailDataIndex2 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
                // The third mail target.
                if ( reportTransferData.IMailDetailDataIndex3 != -1 )
                {
                    int lineNum = this.FindLineFromIndex( this.grdSrc, this.crMadrR, reportTransferData.IMailDetailDataIndex3 );

                    if ( lineNum > 0 )
                    {
                        this.SetReferenceCheckSub( lineNum );
                    }
                }
            }
        }

        /// <summary>
        /// インデックスから行数を抽出
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="cr"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        private int FindLineFromIndex( C1FlexGrid grd, CellRange cr, int nIndex )
        {
            // Searches rows r1+1 to r2 (the group's rows below its header) for the first
            // SettingInformation whose Index equals nIndex, and returns that row or -1. Real rows
            // come before filler rows in each group. If the search does land on a filler row,
            // SetReferenceCheckSub changes nothing because filler rows have no box. For example,
            // crCpuR spanning rows 20 to 24 searches rows 21 to 24.
            int lineNum = -1;

            // A range that was never set from a header row may give no rows to search, and the
            // result is then -1.
            for ( int i = cr.r1 + 1; i <= cr.r2; i++ )
            {
                if ( ( ( SettingInformation )grd[ i, CBColNum ] ).Index == nIndex )
                {
                    // The first match wins, so duplicate Index values further down are never
                    // returned.
                    lineNum = i;
                    break;
                }
            }

            // Callers treat any value of 0 or less as not found.
            return lineNum;
        }

        /// <summary>
        /// 取込元のチェックボックスをチェック判定する
        /// </summary>
        /// <param name="nLine"></param>
        private void SetReferenceCheckSub( int nLine )
        {
            // A row is promoted to Checked only if it has a box. Rows without one (filler, held or
            // hidden) keep their state, so automatic checking never brings back a reserved row.
            CheckEnum cbEnum = this.grdSrc.GetCellCheck( nLine, CBColNum );

            if ( cbEnum != CheckEnum.None )
            {
                // SetCheckBox also marks the row editable, which it already was since it had a
                // box.
                this.SetCheckBox( this.grdSrc, nLine, CheckEnum.Checked );
            }
        }

        /// <summary>
        /// 取込先のチェックボックスを更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDst_AfterEdit( object sender, RowColEventArgs e )
        {
            // 取込先の子ノードのチェックを更新
            this.UpdateChildCheckBox( this.grdDst, e.Row );

            // 取込先の親チェックを更新
            this.UpdateParentCheckBox( this.grdDst );
        }

        /// <summary>
        /// 全ての子ノードがチェック済みの場合は親をチェックする。子ノードにチェック無しがあれば親のチェックも外す。子ノードがチェックと未チェックがあれば親は未チェックにする。
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nLine"></param>
        private void UpdateChildCheckBox( C1FlexGrid grid, int nLine )
        {
            // The clicked row is normalised first. A grayed or three-state checked value becomes
            // Unchecked, and the three-state unchecked value that UpdateEachParentCheckBox gives a
            // mixed parent becomes Checked, so clicking a mixed parent checks its whole group.
            CheckEnum cbEnum = grid.GetCellCheck( nLine, CBColNum );

            //---中間状態の場合は未チェックに書き換える
            if ( cbEnum == CheckEnum.Grayed || cbEnum == CheckEnum.TSChecked )
            {
                // The local value is updated too, so that the branch below uses the new state.
                this.SetCheckBox( grid, nLine, CheckEnum.Unchecked );
                cbEnum = CheckEnum.Unchecked;
            }
            //---未チェック(チェックなし子ノードが存在)
            else if ( cbEnum == CheckEnum.TSUnchecked )
            {
                // This is the mixed-parent case: it is turned into a full check and then cascades
                // down.
                this.SetCheckBox( grid, nLine, CheckEnum.Checked );
                cbEnum = CheckEnum.Checked;
            }

            // The range starts at the clicked row itself, so the loops below also touch nLine.
            // Rows that have a box are set again to the same value.
            CellRange cr = grid.Rows[ nLine ].Node.GetCellRange();

            // 子孫を持っているなら、チェック状態を更新
            if ( grid.Rows[ nLine ].Node.Children != 0 )
            {
                // A checked parent checks every descendant that has a box, and runs
                // SetReferenceCheck on each row number. That method reads and writes the source
                // grid, so a group check on either grid also runs the source's dependency checks
                // for those row numbers.
                if ( cbEnum == CheckEnum.Checked || cbEnum == CheckEnum.Grayed )
                {
                    // Rows without a box (filler, held, or destination base rows) are skipped, so
                    // a group check never adds boxes.
                    for ( int i = cr.r1; i <= cr.r2; i++ )
                    {
                        CheckEnum cbEnumStand = grid.GetCellCheck( i, CBColNum );

                        //チェックON設定可能の場合は変更する
                        if ( cbEnumStand != CheckEnum.None )
                        {
                            this.SetCheckBox( grid, i, CheckEnum.Checked );
                            
                            //親がチェックされた時は子ノードの設定によって開くレコードチェックを変更しなければならない
                            this.SetReferenceCheck( i );
                        }
                    }
                }
                else
                {
                    // An unchecked parent clears every descendant that has a box. Dependencies
                    // that were pulled in earlier stay checked.
                    for ( int i = cr.r1; i <= cr.r2; i++ )
                    {
                        CheckEnum cbEnumStand = grid.GetCellCheck( i, CBColNum );

                        //チェックON設定可能の場合は変更する
                        if ( cbEnumStand != CheckEnum.None )
                        {
                            this.SetCheckBox( grid, i, CheckEnum.Unchecked );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 自分の子ノードの状態を見て、親の状態を変えて回る
        /// </summary>
        /// <param name="grid"></param>
        private void UpdateParentCheckBox( C1FlexGrid grid )
        {
            // The groups are updated innermost first (addresses under mail, CPU, FTP, mail and
            // accounts under system), then the top-level groups, and the root last. Each parent
            // therefore reads children whose state is already final. The ranges come from the
            // source grid and are applied to either grid by row number.
            this.GetParentsCellRange();

            this.UpdateEachParentCheckBox( grid, this.crMadrR );
            this.UpdateEachParentCheckBox( grid, this.crCpuR );
            this.UpdateEachParentCheckBox( grid, this.crFtpR );
            this.UpdateEachParentCheckBox( grid, this.crMailR );
            this.UpdateEachParentCheckBox( grid, this.crAcntR );
            this.UpdateEachParentCheckBox( grid, this.crLogR );
            this.UpdateEachParentCheckBox( grid, this.crEvtR );

            // The report header is skipped in CSV mode, where its rows never have boxes.
            if ( bCSVimport==false )
                this.UpdateEachParentCheckBox( grid, this.crRptR );

            // The system header comes after all of its sub-groups.
            this.UpdateEachParentCheckBox( grid, this.crSysR );
            // The root is last because it sits above every other header.
            this.UpdateEachParentCheckBox( grid, this.crRoot );
        }

        /// <summary>
        /// 引数のCellRangeの親ノードを更新
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="cr"></param>
        private void UpdateEachParentCheckBox( C1FlexGrid grid, CellRange cr )
        {
            // Sets the header row cr.r1 from its descendants. It gets None when no descendant has
            // a box, their shared state when all boxed rows agree, and three-state unchecked
            // otherwise. For example, Checked, None, Checked gives Checked; Checked, Unchecked
            // gives the mixed state; all None removes the header's box.
            int i = 0;

            // 最初のチェックまでスキップ
            i = cr.r1 + 1;

            // Moves i to the first descendant that has a box.
            for ( ; i <= cr.r2; i++ )
            {
                CheckEnum cbEnumStand = grid.GetCellCheck( i, CBColNum );
                if ( cbEnumStand != CheckEnum.None )
                {
                    break;
                }
            }

            // 全部チェックなしのparent
            if ( i > cr.r2 )
            {
                // No descendant can be selected, so the header cannot be either.
                this.SetCheckBox( grid, cr.r1, CheckEnum.None );
                return;
            }

            CheckEnum cbEnumTop;
            // The first boxed row's state becomes the reference that the remaining rows are
            // compared against.
            cbEnumTop = grid.GetCellCheck( i, CBColNum );
            // The scan continues from that row. Rows without a box are ignored and any differing
            // state stops it.
            for ( ; i <= cr.r2; i++ )
            {
                // 状態を調べる
                CheckEnum cepc = grid.GetCellCheck( i, 1 );
                // チェックなしであっても、中に入っていないといけない。
                if ( cepc != CheckEnum.None && cbEnumTop != cepc )
                {
                    break;
                }
            }

            // チェックずっと横滑り
            if ( i > cr.r2 )
            {
                // Every boxed row agreed, so the header copies that state.
                this.SetCheckBox( grid, cr.r1, cbEnumTop );
                return;
            }

            // Mixed children give the header the three-state unchecked value, which
            // UpdateChildCheckBox turns into a full check when the header is clicked.
            this.SetCheckBox( grid, cr.r1, CheckEnum.TSUnchecked );
        }

        /// <summary>
        /// 取込予約ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImpReserve_Click( object sender, EventArgs e )
        {
            // 設定数のチェック
            bool bRet = CheckTotalSettingCount();

            // Both validations run before any row is moved, so a failed count or CPU check leaves
            // both grids unchanged.
            if ( bRet == false )
            {
                return;
            }

            // 制御CPUを上書きしていないかのチェック
            bRet = CheckControlCpuOverwrite();

            // The control CPU check uses ranges that CheckControlCpuOverwrite refreshes itself.
            if ( bRet == false )
            {
                return;
            }

            // This records whether any leaf row was selected, which decides whether the error
            // message is shown.
            bool bSrcChecked = false;

            // Only leaf rows are reserved. Group headers are skipped because their state only
            // reflects their children.
            for ( int i = 1; i < this.grdSrc.Rows.Count; i++ )
            {
                // 子ノードが存在しない場合(自分がノードではない場合)
                if ( this.grdSrc.Rows[ i ].Node.Children == 0 )
                {
                    // 取込元が「チェック」あるいは「中間状態」の場合
                    CheckEnum cbEnum = this.grdSrc.GetCellCheck( i, CBColNum );
                    // A grayed leaf counts as selected, the same as a checked one.
                    if ( cbEnum == CheckEnum.Checked || cbEnum == CheckEnum.Grayed )
                    {
                        bSrcChecked = true;

                        // The node type of the SettingInformation in column 1 decides where the
                        // row goes on the right.
                        SettingInformation info = ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ];

                        // 記録設定
                        if ( info.SettingNodeType == SettingNodeType.LOGGING )
                        {
                            // 取込先の記録設定の親ノードを取得
                            for ( int j = 1; j < this.grdDst.Rows.Count; j++ )
                            {
                                // The destination group header is found by its node type. Each
                                // tree holds at most one header per type, so ReserveToDstGrid runs
                                // once for this source row.
                                if ( ( ( SettingInformation )grdDst[ j, CBColNum ] ).SettingNodeType == SettingNodeType.LOGGINGROOT )
                                {
                                    // i is the source row and j the destination header.
                                    // ReserveToDstGrid then keeps both grids the same length by
                                    // adding a source filler row whenever it adds a destination
                                    // row.
                                    this.ReserveToDstGrid( i, j, SettingNodeType.LOGGING );
                                }
                            }
                        }
                        // 記録設定(イベント)
                        else if ( info.SettingNodeType == SettingNodeType.EVENT )
                        {
                            // 取込先の記録設定(イベント)の親ノードを取得
                            for ( int j = 1; j < this.grdDst.Rows.Count; j++ )
                            {
                                // Event rows go under the destination event header.
                                if ( ( ( SettingInformation )grdDst[ j, CBColNum ] ).SettingNodeType == SettingNodeType.EVENTROOT )
                                {
                                    // The event row is reserved into that group.
                                    this.ReserveToDstGrid( i, j, SettingNodeType.EVENT );
                                }
                            }
                        }
                        // 記録設定(レポート)
                        else if ( info.SettingNodeType == SettingNodeType.REPORT )
                        {
                            // 取込先の記録設定(レポート)の親ノードを取得
                            for ( int j = 1; j < this.grdDst.Rows.Count; j++ )
                            {
                                // Report rows go under the destination report header.
                                if ( ( ( SettingInformation )grdDst[ j, CBColNum ] ).SettingNodeType == SettingNodeType.REPORTROOT )
                                {
                                    // The report row is reserved into that group.
                                    this.ReserveToDstGrid( i, j, SettingNodeType.REPORT );
                                }
                            }
                        }
                        // 相手機器情報
                        else if ( info.SettingNodeType == SettingNodeType.ACCESSCPU )
                        {
                            // 取込先の相手機器情報の親ノードを取得
                            for ( int j = 1; j < this.grdDst.Rows.Count; j++ )
                            {
                                // Access CPU rows go under the destination CPU header.
                                if ( ( ( SettingInformation )grdDst[ j, CBColNum ] ).SettingNodeType == SettingNodeType.ACCESSCPUROOT )
                                {
                                    // The CPU row is reserved into that group.
                                    this.ReserveToDstGrid( i, j, SettingNodeType.ACCESSCPU );
                                }
                            }
                        }
                        // メール送信先アドレス
                        else if ( info.SettingNodeType == SettingNodeType.MAILADDRESS )
                        {
                            // 取込先のメール送信先アドレスの親ノードを取得
                            for ( int j = 1; j < this.grdDst.Rows.Count; j++ )
                            {
                                // Mail address rows go under the destination address header.
                                if ( ( ( SettingInformation )grdDst[ j, CBColNum ] ).SettingNodeType == SettingNodeType.MAILADDRESSROOT )
                                {
                                    // The address row is reserved into that group.
                                    this.ReserveToDstGrid( i, j, SettingNodeType.MAILADDRESS );
                                }
                            }
                        }
                        // アカウント
                        else if ( info.SettingNodeType == SettingNodeType.ACCOUNT )
                        {
                            // 取込先のアカウントの親ノードを取得
                            for ( int j = 1; j < this.grdDst.Rows.Count; j++ )
                            {
                                // Account rows go under the destination account header.
                                if ( ( ( SettingInformation )grdDst[ j, CBColNum ] ).SettingNodeType == SettingNodeType.ACCOUNTROOT )
                                {
                                    // The account row is reserved into that group.
                                    this.ReserveToDstGrid( i, j, SettingNodeType.ACCOUNT );
                                }
                            }
                        }
                        // 上記以外
                        else if ( info.SettingNodeType == SettingNodeType.NETWORK
                            || info.SettingNodeType == SettingNodeType.TIMESYNC
                            || info.SettingNodeType == SettingNodeType.FTPSERVER
                            || info.SettingNodeType == SettingNodeType.FTPOPTION
                            || info.SettingNodeType == SettingNodeType.MAILACCOUNT
                            || info.SettingNodeType == SettingNodeType.MAILOPTION
                            || info.SettingNodeType == SettingNodeType.AUTOLOGGING
                            || info.SettingNodeType == SettingNodeType.HIGHSPEEDDATASAMPLING
                            || info.SettingNodeType == SettingNodeType.COMPACTFLASHCARD )
                        {
                            // Single-row settings always overwrite. The row with the same node
                            // type is found on the right, and the same row number j is restyled on
                            // both grids, which relies on their alignment.
                            for ( int j = 1; j < this.grdDst.Rows.Count; j++ )
                            {
                                // The comparison is by node type only, because each of these
                                // settings occurs once per tree.
                                if ( ( ( SettingInformation )grdDst[ j, CBColNum ] ).SettingNodeType == info.SettingNodeType )
                                {
                                    // 右側は上書き設定
                                    this.SetStyleAndData( this.grdDst, j, ( SettingInformation )this.grdDst.Rows[ j ][ CBColNum ],
                                                          this.grdDst.Styles[ "OverwriteSetting" ] );
                                    // 左側は保持設定
                                    this.SetStyleAndData( this.grdSrc, j, ( SettingInformation )this.grdSrc.Rows[ j ][ CBColNum ],
                                                          this.grdSrc.Styles[ "HoldSetting" ] );
                                }
                            }
                        }
                    }
                }
            }

            // 何も取込対象が選択されていない場合
            if ( bSrcChecked == false )
            {
                //00E0018: 取込予約対象が選択されていません。
                CtrlError ctrlError = new CtrlError( GuiIconIdType.Error, ImportForm.CLASS_CODE, 0x0000, Resources.ImportNoSelectedMessage );

                // Nothing was reserved in this case, so returning here leaves the grids as they
                // were.
                ctrlError.ShowMessageBox();

                // The check boxes are also left as the user set them, so the selection can be
                // corrected.
                return;
            }

            // 親ノードの表示を手動で更新する
            this.UpdateAllParentsCheckBoxShow( this.grdSrc );
            // The headers of both grids are recomputed after reserving: each becomes Unchecked
            // when any of its rows still has a box and None otherwise. The boxes are then cleared
            // for the next selection.
            this.UpdateAllParentsCheckBoxShow( this.grdDst );

            // チェックのクリア
            this.UncheckAllBox();
        }

        /// <summary>
        /// ME設定データの設定数をチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckTotalSettingCount()
        {
            // For each limited group, the count is the checked source rows whose name does not yet
            // exist in the destination group, plus the named destination rows already there. The
            // check fails when that count exceeds the group's limit. For logging, event and
            // report, the counts also add up into one shared total with a limit of 64.
            int maxNum = 0;
            int totalMaxNum = 0;
            bool bRet = true;
            string typeName;

            // Headers are found by walking the source rows. The row numbers are reused on the
            // destination grid.
            for ( int i = 1; i < this.grdSrc.Rows.Count; i++ )
            {
                // 記録設定、記録設定(レポート)、記録設定(イベント)のチェックのみ行う
                switch ( ( ( SettingInformation )grdSrc.Rows[ i ][ CBColNum ] ).SettingNodeType )
                {
                    // Logging, event, report and access CPU groups allow 64 entries each. This is
                    // the value passed to the error message as the limit.
                    case SettingNodeType.LOGGINGROOT:
                        maxNum = 64;
                        typeName = Resources.LoggingSettingText;
                        break;
                    case SettingNodeType.EVENTROOT:
                        maxNum = 64;
                        typeName = Resources.EventSettingText;
                        break;
                    case SettingNodeType.REPORTROOT:
                        maxNum = 64;
                        typeName = Resources.ReportSettingText;
                        break;
                    case SettingNodeType.ACCESSCPUROOT:
                        maxNum = 64;
                        typeName = Resources.AccessCpuSettingText;
                        break;
                    // Mail addresses and accounts allow 16 entries each.
                    case SettingNodeType.MAILADDRESSROOT:
                        maxNum = 16;
                        typeName = Resources.TargetEMailAddressSettingText;
                        break;
                    case SettingNodeType.ACCOUNTROOT:
                        maxNum = 16;
                        typeName = Resources.AccountSettingText;
                        break;
                    default:
                        // Rows that are not one of these headers are skipped.
                        continue;
                }

                // 親ノードの子孫ノードの数を取得
                int childCounter = this.grdSrc.Rows[ i ].Node.Children;

                // 取込設定数
                int settingNum = 0;

                // The group's rows are taken as i+1 to i+childCounter, the direct children of the
                // header.
                for ( int j = 1; j <= childCounter; j++ )
                {
                    // Only fully checked rows count as new imports here; grayed rows are not
                    // counted.
                    CheckEnum cbEnum = this.grdSrc.GetCellCheck( i + j, CBColNum );

                    if ( cbEnum == CheckEnum.Checked )
                    {
                        int k = 0;

                        // The source name is searched among the destination rows at the same
                        // positions in the group.
                        string srcName = ( ( SettingInformation )grdSrc.Rows[ i + j ][ CBColNum ] ).Name;

                        for ( k = 1; k <= childCounter; k++ )
                        {
                            // The same group is read on the destination by row number, which
                            // relies on both grids having the same rows.
                            string dstName = ( ( SettingInformation )grdDst.Rows[ i + k ][ CBColNum ] ).Name;

                            if ( dstName == srcName )
                            {
                                break;
                            }
                        }

                        // 取込先が見つからないので、追加予定とカウント
                        if ( k > childCounter )
                        {
                            // A checked name not present on the right would add one more entry.
                            settingNum++;
                        }
                    }

                    // 取込先が存在しているのでカウント
                    if ( ( ( SettingInformation )grdDst.Rows[ i + j ][ CBColNum ] ).Name != "" )
                    {
                        // Every named destination row in the group also counts. For example, with
                        // a limit of 16, 14 named destination rows plus 3 new checked names reach
                        // 17 and the reservation is refused.
                        settingNum++;
                    }

                    // 最大数より多い場合
                    if ( settingNum > maxNum )
                    {
                        //00E2304:{0}の取込対象が多いため、取込みできません。\n個別設定は{1}個までです。
                        CtrlError ctrlErr1 = new CtrlError( GuiIconIdType.Error, ImportForm.CLASS_CODE, 0x0000,
                              string.Format( Resources.ImportManySingleSettingMessage, typeName, maxNum ) );

                        // The message gets the group's display text and its limit.
                        ctrlErr1.ShowMessageBox();

                        // The failure result is kept so the outer loop can stop too.
                        bRet = false;

                        // Only the inner loop ends here; the outer loop stops just below.
                        break;
                    }
                }

                // Once one group has failed, no further group is checked.
                if ( bRet == false )
                {
                    break;
                }

                // (記録・記録(イベント)・記録(レポート))のいずれかの場合
                if ( ( ( SettingInformation )grdSrc.Rows[ i ][ CBColNum ] ).SettingNodeType == SettingNodeType.LOGGINGROOT
                    || ( ( SettingInformation )grdSrc.Rows[ i ][ CBColNum ] ).SettingNodeType == SettingNodeType.EVENTROOT
                    || ( ( SettingInformation )grdSrc.Rows[ i ][ CBColNum ] ).SettingNodeType == SettingNodeType.REPORTROOT )
                {
                    // 記録設定の合計数を算出
                    totalMaxNum += settingNum;

                    // 記録設定の最大数より多い場合
                    if ( totalMaxNum > 64 )
                    {
                        //00E2305:記録設定、記録設定(イベント)、記録設定(レポート)の取込対象が多いため、取込みできません。\n合計{0}個までです。
                        CtrlError ctrlErr2 = new CtrlError( GuiIconIdType.Error, ImportForm.CLASS_CODE, 0x0000,
                              string.Format( Resources.ImportManyThreeSettingMessage, 64, "" ) );

                        // The shared logging, event and report limit was exceeded; the message
                        // gets 64 and an empty second argument.
                        ctrlErr2.ShowMessageBox();

                        bRet = false;

                        break;
                    }
                }

                // Skips the group's children. With the loop's own i++, scanning resumes at the row
                // right after the group.
                i += childCounter;
            }

            // True only when every limited group and the shared total stayed within their limits.
            return bRet;
        }

        /// <summary>
        /// 制御CPUを上書きしていないかのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckControlCpuOverwrite()
        {
            // The check fails when a checked source access CPU would arrive with the same name as
            // the destination's control CPU.
            bool bRet = true;

            this.GetParentsCellRange();

            // The first row of the destination access CPU group (row r1+1) is taken as the control
            // CPU. crCpuR is read from the source grid and applied to the destination through row
            // alignment, so the group must have at least one row.
            string controlCpuName = ( ( SettingInformation )this.grdDst.Rows[ this.crCpuR.r1 + 1 ][ CBColNum ] ).Name;

            // 自局以外の設定データから取込可能状態の制御CPU名と一致するか
            for ( int i = this.crCpuR.r1 + 2; i <= this.crCpuR.r2; i++ )
            {
                // Scanning starts at r1+2, so the first source CPU row is not compared against the
                // control CPU name.
                if ( ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).Name == controlCpuName )
                {
                    // Only a fully checked row blocks the reservation.
                    CheckEnum cbEnum = this.grdSrc.GetCellCheck( i, CBColNum );

                    // 取込元がチェック済みの場合
                    if ( cbEnum == CheckEnum.Checked )
                    {
                        // 00E2002: 制御CPUを上書きできません。{0}
                        CtrlError ctrlErr2 = new CtrlError( GuiIconIdType.Error, ImportForm.CLASS_CODE, 0x0000,
                              string.Format( Resources.ImportControlCPUOverwriteMessage, controlCpuName, "" ) );

                        // The message gets the control CPU name and an empty second argument.
                        ctrlErr2.ShowMessageBox();

                        // The failure result is returned to btnImpReserve_Click, which then stops.
                        bRet = false;

                        // One match is enough to refuse the reservation.
                        break;
                    }
                }
            }

            // True when no checked source CPU has the control CPU's name.
            return bRet;
        }

        /// <summary>
        /// 右側のグリッドにセットする
        /// </summary>
        /// <param name="nSrc"></param>
        /// <param name="nParent"></param>
        /// <param name="type"></param>
        private void ReserveToDstGrid( int nSrc, int nParent, SettingNodeType type )
        {
            // Decides where source row nSrc goes in the destination group under header row
            // nParent. A row with the same name is marked as an overwrite. Otherwise the new row
            // fills the first gap in the 0,1,2… Index run or an empty filler slot, or is appended
            // at the end. Whenever the destination group grows, the source group gets a filler row
            // at the same position. The source row is then held.
            int childCounter = this.grdDst.Rows[ nParent ].Node.Children;
            // Rows are matched by name, not by Index.
            string srcName = ( ( SettingInformation )grdSrc.Rows[ nSrc ][ CBColNum ] ).Name;

            // 取込先の名称が取込元の名称と同じ場合は取込先を上書きする
            int i = 1;
            // dststd starts as the row right after the header, so it has a value even when the
            // loops below do not run.
            SettingInformation dststd = ( SettingInformation )this.grdDst.Rows[ i + nParent ][ CBColNum ];
            // index counts the named rows whose Index values run 0, 1, 2… in order. When the walk
            // stops, it is the first free index.
            int index = 0;
            // dstIndex is the 1-based child position of a name match or of an empty slot; -1 means
            // neither was found.
            int dstIndex = -1;

            // The first pass looks for a destination row with the same name.
            for ( i = 1; i <= childCounter; i++ )
            {
                dststd = ( SettingInformation )this.grdDst.Rows[ i + nParent ][ CBColNum ];

                // 取込元と同じ取込先が存在している場合
                if ( dststd.Name == srcName )
                {
                    // The position of the matching row is kept for the overwrite case.
                    dstIndex = i;

                    break;
                }
            }
            
            // 既存の情報が全て「記録設定なし」の場合、以下の処理を行う
            if ( dstIndex == -1 )
            {
                // When no name matches, the children are walked again. The walk stops at the first
                // named row whose Index breaks the run, leaving dstIndex at -1 and i at that row,
                // or at the first empty-name row, where dstIndex becomes its position. For
                // example, Indexes 0, 1, 3 stop at the third row with index 2, while 0, 1 followed
                // by an empty row give dstIndex 3 and index 2.
                for ( i = 1; i <= childCounter; i++ )
                {
                    dststd = ( SettingInformation )this.grdDst.Rows[ i + nParent ][ CBColNum ];

                    if ( dststd.Name != "" )
                    {
                        // 取込先の索引が連番でなくなった位置で、ループを抜ける。
                        if ( index != dststd.Index )
                        {
                            // A gap in the Index run is where the new entry will be inserted.
                            break;
                        }
                        else
                        {
                            // Consecutive indexes move the next free index up by one.
                            index++;
                        }
                    }
                    // 空の情報が見つかれば終了
                    else if ( dststd.Name == "" )
                    {
                        // An empty filler row can be reused in place.
                        dstIndex = i;
                        break;
                    }
                }
            }

            // 同名の場合(取込先に同名の情報が見つかったとき)
            if ( dststd.Name == srcName )
            {
                ( ( SettingInformation )this.grdDst.Rows[ dstIndex + nParent ][ CBColNum ] ).NodState = NodeState.OVERWRITE;
                // Overwrite case: the existing destination object is kept and only its NodState
                // and style change. It becomes bold, coloured and checkable so the reservation can
                // be cancelled.
                this.SetStyleAndData( this.grdDst, dstIndex + nParent, ( SettingInformation )this.grdDst.Rows[ dstIndex + nParent ][ CBColNum ],
                                      this.grdDst.Styles[ "OverwriteSetting" ] );
            }
            // 同じ索引の取込先がない場合(取込先に追加可能(空の)情報が見つかったとき)
            else if ( i <= childCounter && dstIndex == -1 )
            {
                // 取込先の最終行を確認
                if ( ( ( SettingInformation )this.grdDst.Rows[ childCounter + nParent ][ CBColNum ] ).Name != "" )
                {
                    // 最終行に追加する
                    this.grdDst.Rows[ nParent ].Node.AddNode( NodeTypeEnum.LastChild, this.grdDst.Rows[ childCounter + nParent ][ CBColNum ] );
                    // Gap case. If the group's last row is named, the group first grows by one:
                    // AddNode appends a last child, and it receives the last row's object and
                    // style. The shift below then moves every row from the gap onward down one
                    // place.
                    this.SetStyleAndData( this.grdDst, childCounter + 1 + nParent, ( SettingInformation )this.grdDst.Rows[ childCounter + nParent ][ CBColNum ],
                                          this.grdDst.Rows[ childCounter + nParent ].Style );

                    // 左側の取込元を追加し、取込元と右側の位置を合わせる
                    SettingInformation add = new SettingInformation( SettingNodeType.NONE, childCounter, "" );

                    // A matching filler row is appended to the source group so that both grids
                    // keep the same number of rows.
                    this.grdSrc.Rows[ nParent ].Node.AddNode( NodeTypeEnum.LastChild, add );
                    // The source filler row has the NoneSetting style and therefore no box.
                    this.SetStyleAndData( this.grdSrc, childCounter + 1 + nParent, add,
                                          this.grdSrc.Styles[ "NoneSetting" ] );
                }

                // 追加機器情報の入る位置以降を後ろにずらす
                for ( int k = childCounter + nParent; k > index + 1 + nParent; k-- )
                {
                    // Rows move down one place, from the group's last row back to the gap. For
                    // example, with nParent 10, four children with Indexes 0, 1, 3 and an empty
                    // row 14, and index 2, only k = 14 runs: row 13 is copied into row 14, which
                    // frees row 13.
                    this.SetStyleAndData( this.grdDst, k, ( SettingInformation )this.grdDst.Rows[ k - 1 ][ CBColNum ],
                                          this.grdDst.Rows[ k - 1 ].Style );
                }

                // The new entry gets the free index, so destination Index values stay consecutive.
                SettingInformation add2 = new SettingInformation( type, index, srcName );

                // The ADD state is what CancelFromDstGrid checks to decide between shifting rows
                // back and a simple restyle.
                add2.NodState = NodeState.ADD;

                // The added row goes at index+1+nParent, in the example row 13, between Indexes 1
                // and 3.
                this.SetStyleAndData( this.grdDst, index + 1 + nParent, add2,
                                      this.grdDst.Styles[ "AddSetting" ] );
            }
            // 同じ索引の取込先がなく、追加可能な情報も無いが取込先に「該当無設定」を含んでいる場合
            else if ( i <= childCounter && dstIndex != -1 )
            {
                ( ( SettingInformation )this.grdDst.Rows[ dstIndex + nParent ][ CBColNum ] ).Name = srcName;
                ( ( SettingInformation )this.grdDst.Rows[ dstIndex + nParent ][ CBColNum ] ).Index = index;
                ( ( SettingInformation )this.grdDst.Rows[ dstIndex + nParent ][ CBColNum ] ).SettingNodeType = type;
                ( ( SettingInformation )this.grdDst.Rows[ dstIndex + nParent ][ CBColNum ] ).NodState = NodeState.ADD;

                // Empty-slot case: the filler row at dstIndex is reused in place. Its object
                // received the source name, the next free index and the real node type, and it is
                // now styled as an add, so no rows need to move.
                this.SetStyleAndData( this.grdDst, dstIndex + nParent, ( SettingInformation )this.grdDst.Rows[ dstIndex + nParent ][ CBColNum ],
                                      this.grdDst.Styles[ "AddSetting" ] );
            }
            // それ以外：[A]or[E]or[追加可能(空の)情報がない or なし情報で置換しても情報が足りないとき]=>追加
            else
            {
                // 取込元にチェックが入っているノードを行の最後に追加
                SettingInformation add = ( ( SettingInformation )this.grdSrc.Rows[ nSrc ][ CBColNum ] ).Clone();
                // Append case, reached when every child is named with Indexes 0 to n-1 or when the
                // group has no children: index then equals n. A clone of the source row's object
                // is given that index, so the source row's own object is left as it is.
                add.Index = index;
                // The clone is marked as an add so that cancelling can remove it again.
                add.NodState = NodeState.ADD;
                // The new row becomes the group's last child, at childCounter+1+nParent.
                this.grdDst.Rows[ nParent ].Node.AddNode( NodeTypeEnum.LastChild, add );
                // The appended row receives the add style and a box.
                this.SetStyleAndData( this.grdDst, childCounter + 1 + nParent, add,
                                      this.grdDst.Styles[ "AddSetting" ] );

                // 取込元と取込先の位置を合わせるために取込元を該当無設定で終端に追加
                add = new SettingInformation( SettingNodeType.NONE, childCounter, "" );

                // The source grid gets a filler row at the same position, keeping both grids
                // aligned.
                this.grdSrc.Rows[ nParent ].Node.AddNode( NodeTypeEnum.LastChild, add );
                // That source filler row has no box.
                this.SetStyleAndData( this.grdSrc, childCounter + 1 + nParent, add,
                                      this.grdSrc.Styles[ "NoneSetting" ] );
            }

            ( ( SettingInformation )this.grdSrc.Rows[ nSrc ][ CBColNum ] ).NodState = NodeState.IMPORTE;
            // Finally the source row is marked as imported and styled HoldSetting. This removes
            // its box, so it cannot be reserved again until it is cancelled.
            this.SetStyleAndData( this.grdSrc, nSrc, ( SettingInformation )this.grdSrc.Rows[ nSrc ][ CBColNum ],
                                  this.grdSrc.Styles[ "HoldSetting" ] );
        }

        /// <summary>
        /// この行のセルに対し、情報代入＋スタイルを変更する
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nLine"></param>
        /// <param name="target"></param>
        /// <param name="cs"></param>
        private void SetStyleAndData( C1FlexGrid grid, int nLine, SettingInformation target, CellStyle cs )
        {
            // Writes the object into column 1 and the style onto the row, then derives the box
            // from the style name. NoneSetting on either grid, HoldSetting on the source and
            // BaseSetting on the destination get no box, and any other style gets an Unchecked
            // box. Row numbers of 0 and below are ignored.
            if ( nLine > 0 )
            {
                // Assigning the object replaces whatever the cell held, which is how rows are
                // moved during shifts.
                grid.Rows[ nLine ][ CBColNum ] = target;
                grid.Rows[ nLine ].Style = cs;

                // 該当無設定、取込元の保持設定、取込先の基準設定はチェック不可
                if ( cs.Name == "NoneSetting"
                    || ( grid == this.grdSrc && cs.Name == "HoldSetting" )
                    || ( grid == this.grdDst && cs.Name == "BaseSetting" ) )
                {
                    // A row without a box is also locked against editing, through SetCheckBox.
                    this.SetCheckBox( grid, nLine, CheckEnum.None );
                }
                else
                {
                    // Every other combination gets a fresh unchecked box, so any previous check on
                    // that row is cleared.
                    this.SetCheckBox( grid, nLine, CheckEnum.Unchecked );
                }
            }
        }

        /// <summary>
        /// 画面を開いているときは触ってないので処理がされないので強制的にやるために書いた処理
        /// </summary>
        /// <param name="grid"></param>
        private void UpdateAllParentsCheckBoxShow( C1FlexGrid grid )
        {
            // The ranges are refreshed because reserving or cancelling may have added or removed
            // rows. They come from the source grid and are used on either grid by row number.
            GetParentsCellRange();

            // Unlike UpdateEachParentCheckBox, these calls do not combine child states. A header
            // only gets an Unchecked box or none, because UncheckAllBox clears all boxes right
            // afterwards.
            this.UpdateEachParentCheckBoxShow( grid, this.crMadrR.r1 );
            this.UpdateEachParentCheckBoxShow( grid, this.crCpuR.r1 );
            this.UpdateEachParentCheckBoxShow( grid, this.crFtpR.r1 );
            this.UpdateEachParentCheckBoxShow( grid, this.crMailR.r1 );
            this.UpdateEachParentCheckBoxShow( grid, this.crAcntR.r1 );
            this.UpdateEachParentCheckBoxShow( grid, this.crLogR.r1 );
            this.UpdateEachParentCheckBoxShow( grid, this.crEvtR.r1 );
            // The report header is left alone in CSV mode.
            if ( bCSVimport==false )
                this.UpdateEachParentCheckBoxShow( grid, this.crRptR.r1 );
            this.UpdateEachParentCheckBoxShow( grid, this.crSysR.r1 );
            // The root is handled last, as in UpdateParentCheckBox.
            this.UpdateEachParentCheckBoxShow( grid, this.crRoot.r1 );
        }

        /// <summary>
        /// 各節点の範囲をプロパティから取得し、ルートからの木構造のセルレンジをセット
        /// </summary>
        private void GetParentsCellRange()
        {
            // 左側で取込対象になることで右側にも同じ数だけそのレベルの階層の行が追加されているはずなので左側だけみて調べる
            for ( int i = 1; i < this.grdSrc.Rows.Count; i++ )
            {
                // Every source row is scanned, and for each group header type the range of that
                // header's node is stored: the header row through its last descendant. Only the
                // source grid is read, and the destination is used at the same row numbers. Each
                // type occurs once per tree, so each field gets a single match, and types that are
                // not found keep their previous range. For example, crCpuR from row 20 to 24 has
                // its header at 20 and children at 21 to 24.
                SettingNodeType nt = ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).SettingNodeType;

                switch ( nt )
                {
                    case SettingNodeType.ROOT:
                        // The root's range covers the whole tree below the hidden header.
                        this.crRoot = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;

                    case SettingNodeType.LOGGINGROOT:
                        // The logging range is used by SetReferenceCheck, FindLineFromIndex and
                        // the FTP batch logic.
                        this.crLogR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;
                    case SettingNodeType.EVENTROOT:
                        this.crEvtR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;
                    case SettingNodeType.REPORTROOT:
                        this.crRptR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;

                    case SettingNodeType.SYSTEM:
                        this.crSysR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;
                    case SettingNodeType.ACCESSCPUROOT:
                        // The access CPU range also feeds CheckControlCpuOverwrite.
                        this.crCpuR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;

                    case SettingNodeType.FTPROOT:
                        // The FTP header row plus one is the single FTP server row that the
                        // reference checks tick.
                        this.crFtpR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;
                    case SettingNodeType.MAILROOT:
                        this.crMailR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;
                    case SettingNodeType.MAILADDRESSROOT:
                        // The address range is searched when mail targets are mapped to rows.
                        this.crMadrR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;
                    case SettingNodeType.ACCOUNTROOT:
                        this.crAcntR = this.grdSrc.Rows[ i ].Node.GetCellRange();
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 引数で渡された行の上書きノードのみを更新
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="nLine"></param>
        private void UpdateEachParentCheckBoxShow( C1FlexGrid grid, int nLine )
        {
            // Sets the header at nLine to an Unchecked box when any of its descendants has a box,
            // and to no box otherwise.
            int i = 0;

            // Row 0 is the hidden header and is never a group header, so it is skipped.
            if ( nLine > 0 )
            {
                // The range starts at the header and covers all of its descendants.
                CellRange cr = grid.Rows[ nLine ].Node.GetCellRange();

                // チェック選択がされていれば真
                i = cr.r1 + 1;

                for ( ; i <= cr.r2; i++ )
                {
                    CheckEnum cbEnumStand = grid.GetCellCheck( i, CBColNum );
                    if ( cbEnumStand != CheckEnum.None )
                    {
                        // The header is always set to Unchecked, never Checked or mixed, because
                        // all boxes are cleared right after this.
                        CheckEnum cbEnum = CheckEnum.Unchecked;
                        //チェック無しで固定

                        this.SetCheckBox( grid, nLine, cbEnum );
                        // The first boxed descendant is enough to decide.
                        break;
                    }
                }

                // No descendant has a box, so the header gets none either.
                if ( i > cr.r2 )
                {
                    // Removing the box also locks the header against editing.
                    this.SetCheckBox( grid, nLine, CheckEnum.None );
                }
            }
        }

        /// <summary>
        /// 全四角のチェックをクリア
        /// </summary>
        private void UncheckAllBox()
        {
            // Both grids are walked with the source row count. Reserving and cancelling add or
            // remove rows on both grids together, so the counts stay equal.
            for ( int i = 1; i < this.grdSrc.Rows.Count; i++ )
            {
                CheckEnum cbEnumStand = this.grdSrc.GetCellCheck( i, CBColNum );

                // Only rows that have a box are reset; rows without one stay without one.
                if ( cbEnumStand != CheckEnum.None )
                {
                    this.SetCheckBox( this.grdSrc, i, CheckEnum.Unchecked );
                }

                // The same row number on the destination grid is reset too.
                cbEnumStand = this.grdDst.GetCellCheck( i, CBColNum );

                if ( cbEnumStand != CheckEnum.None )
                {
                    this.SetCheckBox( this.grdDst, i, CheckEnum.Unchecked );
                }
            }
        }

        /// <summary>
        /// 取込予約取消ボタンを押した時の処理をおこないます。
        /// </summary>
        private void btnImpCancel_Click( object sender, EventArgs e )
        {
            // Destination rows are walked from the bottom up. CancelFromDstGrid can remove the
            // last row of a group, which moves the rows below it, and going upward keeps the row
            // numbers not yet visited valid.
            bool bSrcChecked = false;

            for ( int i = this.grdDst.Rows.Count - 1; i > 0; i-- )
            {
                // Column 1 is the same column as CBColNum.
                CheckEnum cbEnum = this.grdDst.GetCellCheck( i, 1 );

                // チェック判定された行において、
                if ( cbEnum == CheckEnum.Checked || cbEnum == CheckEnum.Grayed )
                {
                    // This records whether any row was selected for cancellation.
                    bSrcChecked = true;

                    // The row's object supplies the node type and the name used to find the source
                    // row.
                    SettingInformation info = ( SettingInformation )this.grdDst.Rows[ i ][ 1 ];

                    // 記録設定
                    if ( info.SettingNodeType == SettingNodeType.LOGGING )
                    {
                        // 取込元にある記録設定の親ノードを取得
                        for ( int j = 1; j < this.grdSrc.Rows.Count; j++ )
                        {
                            // The header with the matching type is found on the source grid, and
                            // its row number is used on the destination grid inside
                            // CancelFromDstGrid.
                            if ( ( ( SettingInformation )grdSrc[ j, 1 ] ).SettingNodeType == SettingNodeType.LOGGINGROOT )
                            {
                                // i is the destination row to cancel and j the group header.
                                this.CancelFromDstGrid( i, j );
                            }
                        }
                    }
                    // 記録設定(イベント)
                    else if ( info.SettingNodeType == SettingNodeType.EVENT )
                    {
                        // 取込元にある記録設定(イベント)の親ノードを取得
                        for ( int j = 1; j < this.grdSrc.Rows.Count; j++ )
                        {
                            // Event rows are cancelled under the event header.
                            if ( ( ( SettingInformation )grdSrc[ j, 1 ] ).SettingNodeType == SettingNodeType.EVENTROOT )
                            {
                                // Cancels the event row.
                                this.CancelFromDstGrid( i, j );
                            }
                        }
                    }
                    // 記録設定(レポート)
                    else if ( info.SettingNodeType == SettingNodeType.REPORT )
                    {
                        // 取込元にある記録設定(レポート)の親ノードを取得
                        for ( int j = 1; j < this.grdSrc.Rows.Count; j++ )
                        {
                            // Report rows are cancelled under the report header.
                            if ( ( ( SettingInformation )grdSrc[ j, 1 ] ).SettingNodeType == SettingNodeType.REPORTROOT )
                            {
                                // Cancels the report row.
                                this.CancelFromDstGrid( i, j );
                            }
                        }
                    }
                    // 相手機器情報
                    else if ( info.SettingNodeType == SettingNodeType.ACCESSCPU )
                    {
                        // 取込元にある相手機器情報の親ノードを取得
                        for ( int j = 1; j < this.grdSrc.Rows.Count; j++ )
                        {
                            // Access CPU rows are cancelled under the CPU header.
                            if ( ( ( SettingInformation )grdSrc[ j, 1 ] ).SettingNodeType == SettingNodeType.ACCESSCPUROOT )
                            {
                                // Cancels the CPU row.
                                this.CancelFromDstGrid( i, j );
                            }
                        }
                    }
                    // メール送信先アドレス
                    else if ( info.SettingNodeType == SettingNodeType.MAILADDRESS )
                    {
                        // 取込元にあるメール送信先アドレスの親ノードを取得
                        for ( int j = 1; j < this.grdSrc.Rows.Count; j++ )
                        {
                            // Mail address rows are cancelled under the address header.
                            if ( ( ( SettingInformation )grdSrc[ j, 1 ] ).SettingNodeType == SettingNodeType.MAILADDRESSROOT )
                            {
                                // Cancels the address row.
                                this.CancelFromDstGrid( i, j );
                            }
                        }
                    }
                    // アカウント
                    else if ( info.SettingNodeType == SettingNodeType.ACCOUNT )
                    {
                        // 取込元にあるアカウントの親ノードを取得
                        for ( int j = 1; j < this.grdSrc.Rows.Count; j++ )
                        {
                            // Account rows are cancelled under the account header.
                            if ( ( ( SettingInformation )grdSrc[ j, 1 ] ).SettingNodeType == SettingNodeType.ACCOUNTROOT )
                            {
                                // Cancels the account row.
                                this.CancelFromDstGrid( i, j );
                            }
                        }
                    }
                    // 上記以外
                    else if ( info.SettingNodeType == SettingNodeType.NETWORK
                        || info.SettingNodeType == SettingNodeType.TIMESYNC
                        || info.SettingNodeType == SettingNodeType.FTPSERVER
                        || info.SettingNodeType == SettingNodeType.FTPOPTION
                        || info.SettingNodeType == SettingNodeType.MAILACCOUNT
                        || info.SettingNodeType == SettingNodeType.MAILOPTION
                        || info.SettingNodeType == SettingNodeType.AUTOLOGGING
                        || info.SettingNodeType == SettingNodeType.HIGHSPEEDDATASAMPLING
                        || info.SettingNodeType == SettingNodeType.COMPACTFLASHCARD )
                    {
                        // Single-row settings are restored in place. The row with the same type is
                        // found on the source grid and row j is reset on both grids.
                        for ( int j = 1; j < this.grdSrc.Rows.Count; j++ )
                        {
                            // Each of these types occurs once, so the match is unique.
                            if ( ( ( SettingInformation )grdSrc[ j, 1 ] ).SettingNodeType == info.SettingNodeType )
                            {
                                // 左右どっちも基準設定に
                                this.SetStyleAndData( this.grdSrc, j, ( SettingInformation )this.grdSrc.Rows[ j ][ CBColNum ],
                                                      this.grdSrc.Styles[ "BaseSetting" ] );
                                // BaseSetting gives the source row its box back and removes the
                                // destination row's box, the reverse of reserving.
                                this.SetStyleAndData( this.grdDst, j, ( SettingInformation )this.grdDst.Rows[ j ][ CBColNum ],
                                                      this.grdDst.Styles[ "BaseSetting" ] );
                            }
                        }
                    }
                }
            }

            // 何も取込対象が選択されていない場合
            if ( bSrcChecked == false )
            {
                //00E0018: 取込取消対象が選択されていません。
                CtrlError ctrlError = new CtrlError( GuiIconIdType.Error, ImportForm.CLASS_CODE, 0x0000, Resources.ImportNoSelectedMessage );

                // Nothing was changed in this case, so the boxes stay as the user set them.
                ctrlError.ShowMessageBox();

                return;
            }

            // The headers are recomputed on both grids after rows may have moved or been removed.
            this.UpdateAllParentsCheckBoxShow( this.grdSrc );
            this.UpdateAllParentsCheckBoxShow( this.grdDst );

            // All boxes are cleared for the next selection.
            this.UncheckAllBox();

        }

        /// <summary>
        /// 右のグリッドから取込設定の解除
        /// </summary>
        /// <param name="nDst"></param>
        /// <param name="nParent"></param>
        private void CancelFromDstGrid( int nDst, int nParent )
        {
            // 適用先の設定グループに設定された設定数の取得
            int childCounter = this.grdSrc.Rows[ nParent ].Node.Children;

            // The first source child in the group with the same name as the destination row is
            // found and returned to BaseSetting, which gives it its box back. The destination is
            // then undone: an overwrite returns to BaseSetting, while an add is removed by
            // shifting the later rows up one place and then clearing or dropping the group's last
            // row.
            SettingInformation target = ( SettingInformation )this.grdDst.Rows[ nDst ][ CBColNum ];
            string targetName = target.Name;
            // The group's rows on the source grid are nParent+1 to nParent+childCounter.
            for ( int i = 1; i <= childCounter; i++ )
            {
                // 取込元に一致するものを始めて見つける
                if ( ( ( SettingInformation )this.grdSrc.Rows[ nParent + i ][ CBColNum ] ).Name ==  targetName )
                {
                    ( ( SettingInformation )this.grdSrc.Rows[ nParent + i ][ CBColNum ] ).NodState = NodeState.BASE;

                    // The source row becomes selectable again.
                    this.SetStyleAndData( this.grdSrc, nParent + i, ( SettingInformation )this.grdSrc.Rows[ nParent + i ][ CBColNum ],
                                          this.grdSrc.Styles[ "BaseSetting" ] );

                    // 追加の場合は、移動させなければならない
                    // 上書きの場合は、移動なく戻すだけ
                    if ( target.NodState == NodeState.OVERWRITE )
                    {

                        // An overwrite only changes state and style; no rows move.
                        target.NodState = NodeState.BASE;

                        this.SetStyleAndData( this.grdDst, nDst, target,
                                              this.grdDst.Styles[ "BaseSetting" ] );
                    }
                    else
                    {

                        // targetSA is the same object as target. It is reused below as the emptied
                        // last slot of the group.
                        SettingInformation targetSA = ( SettingInformation )this.grdDst.Rows[ nDst ][ CBColNum ];

                        // The destination range is taken from the header at nParent, a source row
                        // number applied to the destination through row alignment.
                        CellRange dstCR = this.grdDst.Rows[ nParent ].Node.GetCellRange();

                        // 前に向けてコピー
                        for ( int j = nDst; j < dstCR.r2; j++ )
                        {
                            // Each row j takes row j+1's object and style. For example, in a group
                            // with rows 11 to 14, cancelling row 12 copies 13 into 12 and 14 into
                            // 13, leaving row 14 to be cleared or removed.
                            this.SetStyleAndData( this.grdDst, j, ( SettingInformation )this.grdDst.Rows[ j + 1 ][ CBColNum ],
                                                  this.grdDst.Rows[ j + 1 ].Style );
                        }

                        // もし最後の設定が存在する場合
                        if ( ( ( SettingInformation )this.grdSrc.Rows[ dstCR.r2 ][ CBColNum ] ).Name != "" )
                        {
                            // [該当無設定]にクリア
                            targetSA.Name = "";
                            // If the source's last row in the group is a real setting, the
                            // destination's last row stays as an empty filler row (Index -1) built
                            // from the removed object, so the two groups keep the same length.
                            targetSA.Index = -1;
                            targetSA.NodState = NodeState.BASE;
                            targetSA.SettingNodeType = SettingNodeType.NONE;

                            this.SetStyleAndData( this.grdDst, dstCR.r2, targetSA,
                                                this.grdDst.Styles[ "NoneSetting" ] );
                        }
                        // なければ消す
                        else
                        {
                            // Otherwise the last row is filler on the source side, and the last
                            // row is removed from both grids, shrinking the group by one on each
                            // side.
                            this.grdSrc.Rows[ dstCR.r2 ].Node.RemoveNode();
                            this.grdDst.Rows[ dstCR.r2 ].Node.RemoveNode();
                        }
                    }

                    // Only the first source row with that name is restored.
                    break;
                }
            }
        }

        /// <summary>
        /// Formが閉じられる時の処理を行います。
        /// </summary>
        private void CsvFileImportForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // This runs on every close attempt, and setting e.Cancel keeps the dialog open.
            // btnImport closes with OK and btnCancel with Cancel, as set in the designer.
            bool bSrcChecked = false;

            // Formの終了ステータスを判定
            if ( ( ( System.Windows.Forms.Form )sender ).DialogResult == DialogResult.OK )
            {
                // Any destination row with a box counts. After reserving, only added or
                // overwritten rows have one, so this tests whether anything was reserved.
                for ( int i = 0; i < this.grdDst.Rows.Count; i++ )
                {
                    CheckEnum cbEnum = this.grdDst.GetCellCheck( i, CBColNum );

                    // 取込対象かをチェックする。
                    if ( cbEnum != CheckEnum.None )
                    {
                        bSrcChecked = true;

                        break;
                    }
                }

                // 何も取込対象が選択されていない場合
                if ( bSrcChecked == false )
                {
                    //00E0018:何も取込対象が選択されていません。
                    CtrlError ctrlError = new CtrlError( GuiIconIdType.Error, ImportForm.CLASS_CODE, 0x0000, Resources.ImportNothingMessage );

                    // The user is told that nothing was reserved.
                    ctrlError.ShowMessageBox();

                    // The dialog stays open so the user can reserve something or cancel.
                    e.Cancel = true;

                    return;
                }

                // 取込開始の確認
                CtrlError ctrlStart = new CtrlError( GuiIconIdType.Question, ImportForm.CLASS_CODE, 0x0000, Resources.ImportStartMessage );

                // The import starts only after the user confirms.
                DialogResult startResult = ctrlStart.ShowMessageBox();

                // Any answer other than OK keeps the dialog open without importing.
                if ( startResult != DialogResult.OK )
                {
                    e.Cancel = true;

                    return;
                }

                // 取込作業用テーブルを作成
                //（右と左をみても予約なのか予約が解除されたのかが判別できないので新しくデータを起こして管理）
                ImportBatchListData importBatchList;
                // A false result means a message has already been shown (for example from the FTP
                // step), so the close is simply cancelled.
                bool bRet = this.CreateImportBatchListData( out importBatchList );

                if ( bRet == false )
                {
                    e.Cancel = true;

                    return;
                }

                // 取込先の設定データを取得
                DataManager dataMgrInst = DataManager.GetInstance();
                // The import writes into a clone of the current settings, not into the object
                // DataManager holds.
                SettingData copyDestSettingData = ( SettingData )dataMgrInst.SettingData.Clone();

                // 取込元と取込先のコードページが異なる場合は、代入前の設定データのコードページよりEUCへの置換を行う
                // 取込元と取込先のコードページが同じ場合もユニコードの特例があるので、置換処理は通す
                ImportProject import = new ImportProject( copyDestSettingData, dataMgrInst.ProjectFileHeaderData.ICodePage, this );

                // The import gets the source settings, the source file's code page and the batch
                // list.
                bRet = import.Import( this.srcSettingData, this.projectFileDataSrc.ProjectFileHeaderData.ICodePage, importBatchList );

                if ( bRet == true )
                {
                    // 取込先の最終データ形式を代入前のコードページに戻す(置換可能文字をユニコードに戻す)
                    SettingFileBinOut binOut = SettingFileBinOut.GetInstance();
                    // On success, the clone's text is switched to the code page that ImportProject
                    // reports as its new destination code page.
                    binOut.SwitchSettingDataAndCodepage( copyDestSettingData, import.DestinationCodepageNew );

                    //00E4002: 取込が完了しました。
                    CtrlError ctrl1 = new CtrlError( GuiIconIdType.Information, ImportForm.CLASS_CODE, 0x0000, Resources.ImportCompleteMessage );

                    ctrl1.ShowMessageBox();
                    // The dialog result stays OK, so the caller sees a completed import.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // A failed import keeps the dialog open.
                    e.Cancel = true;
                }
            }
            // CANCELの場合
            else if ( ( ( System.Windows.Forms.Form )sender ).DialogResult == DialogResult.Cancel )
            {
                // 00E4040:取込予約を取り消しますか？
                CtrlError ctrlErr = new CtrlError( GuiIconIdType.Question, ImportForm.CLASS_CODE, 0x0000, Resources.ImportCancelMessage );

                // Cancelling asks for confirmation before the reservations are discarded.
                DialogResult dialogResult = ctrlErr.ShowMessageBox();

                // Only the message box's Cancel keeps the form open; any other answer lets the
                // close go ahead.
                if ( dialogResult == DialogResult.Cancel )
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 内部で使用する取込作業用テーブル作成
        /// </summary>
        /// <returns></returns>
        private bool CreateImportBatchListData( out ImportBatchListData table )
        {
            // 取込予約
            table = new ImportBatchListData();

            // 親ノードの行を取得
            this.GetParentsCellRange();

            // Each destination row with a box becomes one batch entry. The destination index comes
            // from the row's SettingInformation, and for list settings the source index is found
            // by name with GetIndexOfSource inside the group's range. Single settings use -1 as
            // the source index. The ranges were refreshed just before, since rows may have moved.
            for ( int i = 0; i < this.grdDst.Rows.Count; i++ )
            {
                CheckEnum cbEnum = this.grdDst.GetCellCheck( i, CBColNum );

                // 取込対象かを判定する。
                if ( cbEnum != CheckEnum.None )
                {
                    ImportBatch importBatch = null;

                    switch ( ( ( SettingInformation )grdDst.Rows[ i ][ CBColNum ] ).SettingNodeType )
                    {
                        case SettingNodeType.LOGGING:
                            
                            // The source index is the array position of the source row with this
                            // row's name, which can differ from the new destination Index.
                            int indexLog = this.GetIndexOfSource( this.crLogR, i );

                            // A logging batch maps a source logging entry to its destination slot.
                            importBatch = new ImportBatch( SettingTypeOfImport.DataLogging, indexLog,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            // AddAndSort is called for each entry.
                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.EVENT:
                            
                            // The event source index is found by name in the event range.
                            int indexEvt = this.GetIndexOfSource( this.crEvtR, i );

                            importBatch = new ImportBatch( SettingTypeOfImport.EventLogging, indexEvt,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.REPORT:
                            
                            // The report source index is found by name in the report range.
                            int indexRpo = this.GetIndexOfSource( this.crRptR, i );

                            importBatch = new ImportBatch( SettingTypeOfImport.Report, indexRpo,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.ACCESSCPU:
                            
                            // The CPU source index is found by name in the CPU range.
                            int indexCpu = this.GetIndexOfSource( this.crCpuR, i );

                            importBatch = new ImportBatch( SettingTypeOfImport.AccessCpu, indexCpu,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.MAILADDRESS:
                            
                            // The mail address source index is found by name in the address range.
                            int indexMadr = this.GetIndexOfSource( this.crMadrR, i );

                            importBatch = new ImportBatch( SettingTypeOfImport.MailTarget, indexMadr,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.ACCOUNT:
                            
                            // The account source index is found by name in the account range.
                            int indexAcn = this.GetIndexOfSource( this.crAcntR, i );

                            importBatch = new ImportBatch( SettingTypeOfImport.Account, indexAcn,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.NETWORK:
                            
                            // Single settings have no source array position, so -1 is passed.
                            importBatch = new ImportBatch( SettingTypeOfImport.Network, -1,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.TIMESYNC:
                            
                            importBatch = new ImportBatch( SettingTypeOfImport.TimeSync, -1,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.FTPSERVER:
                            
                            // The FTP server row expands into one batch per FTP server through
                            // SetFtpImportBatchList. A false result aborts the whole list, and
                            // FormClosing then cancels the close.
                            bool bRet = this.SetFtpImportBatchList( ref table );

                            //エラーなどがあればfalse
                            if ( bRet == false )
                            {
                                // The table built so far is not used when this returns false.
                                return bRet;
                            }
                            break;

                        case SettingNodeType.FTPOPTION:
                            
                            importBatch = new ImportBatch( SettingTypeOfImport.FtpOption, -1,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.MAILACCOUNT:
                            
                            importBatch = new ImportBatch( SettingTypeOfImport.MailSender, -1,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.MAILOPTION:
                            
                            importBatch = new ImportBatch( SettingTypeOfImport.MailOption, -1,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.AUTOLOGGING:
                            
                            importBatch = new ImportBatch( SettingTypeOfImport.AutoLogging, -1,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.HIGHSPEEDDATASAMPLING:
                            
                            importBatch = new ImportBatch( SettingTypeOfImport.HighSpeedSampling, -1,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        case SettingNodeType.COMPACTFLASHCARD:
                            
                            importBatch = new ImportBatch( SettingTypeOfImport.CompactFlashCard, -1,
                                ( ( SettingInformation )this.grdDst.Rows[ i ][ CBColNum ] ).Index );

                            table.AddAndSort( importBatch );

                            break;

                        // Headers and filler rows add nothing.
                        default:
                            break;
                    }
                }
            }

            // Reaching the end means every row was converted.
            return true;
        }

        /// <summary>
        /// FTP設定の取込作業用テーブルを設定
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private bool SetFtpImportBatchList( ref ImportBatchListData table )
        {
            // Chooses which source FTP servers to import and which free destination slots they
            // take. If both sides fit together within 16 servers, all source servers are imported.
            // Otherwise only the servers referenced by logging, event or report settings are
            // imported, after the user confirms.
            ImportBatch importBatch = null;

            // 取込先設定データの取得
            DataManager dataMgrInst = DataManager.GetInstance();
            // The current FTP servers are read from DataManager.
            FtpData[] ftpData = dataMgrInst.SettingData.SystemSettingData.FtpDataArray;

            // 取込元設定データの取得
            FtpData[] ftpDataOther = this.srcSettingData.SystemSettingData.FtpDataArray;

            // FTPサーバー数のカウント
            int totalNum = 0;

            // 取込先にあるFTPサーバー数の計算
            for ( int i = 0; i < 16; i++ )
            {
                // Both arrays are read at 16 positions.
                if ( ftpData[ i ] != null )
                {
                    totalNum++;
                }
            }

            // 取込元にあるFTPサーバー数の計算(取込先と重複していても総数計算)
            for ( int i = 0; i < 16; i++ )
            {
                // Source servers are counted even when the same server also exists in the
                // destination.
                if ( ftpDataOther[ i ] != null )
                {
                    totalNum++;
                }
            }

            // For example, with destination slots 0 and 1 used and source servers at 0 and 3, the
            // batches are 0→2 and 3→3.
            if ( totalNum <= 16 )
            {
                // j is the destination slot pointer and only moves forward.
                for ( int i = 0,j=0; i < 16; i++ )
                {
                    if ( ftpDataOther[ i ] != null )
                    {
                        // Finds the next empty destination slot at or after j.
                        for (; j < 16; j++ )
                        {
                            if ( ftpData[ j ] == null )
                            {
                                break;
                            }
                        }

                        // If no empty slot is found, j ends at 16 and is used as the destination
                        // index.
                        importBatch = new ImportBatch( SettingTypeOfImport.Ftp, i, j  );

                        table.AddAndSort( importBatch );
                        //取込先1カウントアップ
                        j++;
                    }
                }
            }
            else
            {
                // 記録設定、記録設定(イベント)、記録設定(レポート)のＦＴＰ設定情報への参照数を計算
                bool[] arrRef = new bool[ 17 ];

                // Slot k+1 marks FTP index k as referenced. Slot 0 absorbs an index of -1, so
                // unused transfer slots need no separate test.
                for ( int i = 0; i < 17; i++ )
                {
                    arrRef[ i ] = false;
                }

                // 取込元の[記録設定]で取込予約済みのもの(記録設定分)
                for ( int i = this.crLogR.r1 + 1; i <= this.crLogR.r2; i++ )
                {
                    // Source rows without a box that hold a real setting are counted, which
                    // includes rows reserved for import because HoldSetting removes their box.
                    CheckEnum cbEnum = this.grdSrc.GetCellCheck( i, CBColNum );

                    // 取込元にあるFTPサーバー数のカウントに関し、取込元の記録設定が取込できない場合に総数が増えてしまっているので、その対策として以下ifを追加
                    if ( cbEnum == CheckEnum.None && ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).SettingNodeType != SettingNodeType.NONE )
                    {
                        int indexSelected = ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).Index;

                        // 取込元の記録設定データが存在するか
                        if ( this.srcSettingData.LoggingSettingDataArray[ indexSelected ] != null )
                        {
                            LoggingTransferData loggingTransferData = srcSettingData.LoggingSettingDataArray[ indexSelected ].LoggingTransferData;

                            // FTP転送ありか
                            if ( loggingTransferData.BFtpTransfer == true )
                            {
                            // All three FTP indexes are marked; each is either -1 or a server
                            // index.
                            arrRef[ loggingTransferData.IFtpDataIndex1 + 1 ] = true;
                            arrRef[ loggingTransferData.IFtpDataIndex2 + 1 ] = true;
                            arrRef[ loggingTransferData.IFtpDataIndex3 + 1 ] = true;
                        }
                    }
                }
                }

                // 取込元の[記録設定(イベント)]で取込予約済みのもの(記録設定(イベント)分)
                for ( int i = this.crEvtR.r1 + 1; i <= this.crEvtR.r2; i++ )
                {
                    // The event group is handled the same way over crEvtR.
                    CheckEnum cbEnum = this.grdSrc.GetCellCheck( i, CBColNum );

                    // 取込元にあるFTPサーバー数のカウントに関し、取込元の記録設定(イベント)が取込できない場合に総数が増えてしまっているので、その対策として以下ifを追加
                    if ( cbEnum == CheckEnum.None && ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).SettingNodeType != SettingNodeType.NONE )
                    {
                        int indexSelected = ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).Index;

                        // 取込元の記録設定(イベント)データが存在するか
                        if ( this.srcSettingData.EventSettingDataArray[ indexSelected ] != null )
                        {
                            EventTransferData eventTransferData = srcSettingData.EventSettingDataArray[ indexSelected ].EventTransferData;

                            // FTP転送ありか
                            if ( eventTransferData.BFtpTransfer == true )
                            {
                            // The event's FTP indexes are marked.
                            arrRef[ eventTransferData.IFtpDataIndex1 + 1 ] = true;
                            arrRef[ eventTransferData.IFtpDataIndex2 + 1 ] = true;
                            arrRef[ eventTransferData.IFtpDataIndex3 + 1 ] = true;
                        }
                    }
                }
                }

                // 取込元の[記録設定(レポート)]で取込予約済みのもの(記録設定(レポート)分)
                for ( int i = this.crRptR.r1 + 1; i <= this.crRptR.r2; i++ )
                {
                    // The report group is handled the same way over crRptR.
                    CheckEnum cbEnum = this.grdSrc.GetCellCheck( i, CBColNum );

                    // 取込元にあるFTPサーバー数のカウントに関し、取込元の記録設定(レポート)が取込できない場合に総数が増えてしまっているので、その対策として以下ifを追加
                    if ( cbEnum == CheckEnum.None && ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).SettingNodeType != SettingNodeType.NONE )
                    {
                        int indexSelected = ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).Index;

                        // 取込元の記録設定(レポート)データが存在するか
                        if ( this.srcSettingData.ReportSettingDataArray[ indexSelected ] != null )
                        {
                            ReportTransferData reportTransferData = srcSettingData.ReportSettingDataArray[ indexSelected ].ReportTransferData;

                            // FTP転送ありか
                            if ( reportTransferData.BFtpTransfer == true )
                            {
                            // The report's FTP indexes are marked.
                            arrRef[ reportTransferData.IFtpDataIndex1 + 1 ] = true;
                            arrRef[ reportTransferData.IFtpDataIndex2 + 1 ] = true;
                            arrRef[ reportTransferData.IFtpDataIndex3 + 1 ] = true;
                        }
                    }
                }
                }

                // totalNum2 counts referenced source servers plus used destination slots; refNum
                // counts only the referenced ones.
                int totalNum2 = 0;
                int refNum = 0;

                // i and j move together, so each step counts one reference slot and one
                // destination slot.
                for ( int i = 0,j=0; i < 16; i++,j++ )
                {
                    if ( arrRef[ i + 1 ] == true )
                    {
                        totalNum2++;
                        refNum++;
                    }

                    if ( ftpData[ j ] != null )
                    {
                        totalNum2++;
                    }
                }

                // The import fails when the referenced servers still do not fit, or when nothing
                // references any server at all.
                if ( totalNum2 > 16 || refNum == 0)
                {
                    // FTP設定の取込対象が多すぎる場合（ファイル転送先は16件までです。）
                    CtrlError ctrlErr1 = new CtrlError( GuiIconIdType.Error, ImportForm.CLASS_CODE, 0x0000,
                                                        string.Format( Resources.ImportFtpMaxOverMessage, 16 ) );

                    ctrlErr1.ShowMessageBox();

                    return false;
                }

                // 参照されているファイル転送先のみを取込むかの確認
                CtrlError ctrlErr2 = new CtrlError( GuiIconIdType.Question, ImportForm.CLASS_CODE, 0x0000,
                                                    string.Format( Resources.ImportFtpOnlyReferMessage, 16 ) );

                // The user is asked whether only the referenced servers should be imported.
                DialogResult dialogResult = ctrlErr2.ShowMessageBox();

                // Cancel here stops the whole import, with a message.
                if ( dialogResult == DialogResult.Cancel )
                {
                    //00E4007:取込を取り消します。
                    CtrlError ctrlErr3 = new CtrlError( GuiIconIdType.Error, ImportForm.CLASS_CODE, 0x0000,
                                                        Resources.ImportText_CancelMessage );

                    ctrlErr3.ShowMessageBox();

                    return false;
                }

                // Only referenced servers are assigned, using the same forward search for free
                // slots as above.
                for ( int i = 0, j = 0; i < 16; i++ )
                {
                    if ( arrRef[ i + 1 ] == true )
                    {
                        //取込先をｶｳﾝﾄｱｯﾌﾟ
                        for (; j < 16; j++ )
                        {
                            if ( ftpData[ j ] == null )
                            {
                                break;
                            }
                        }

                        // i is the source server index and j the free destination slot.
                        importBatch = new ImportBatch( SettingTypeOfImport.Ftp, i, j );

                        table.AddAndSort( importBatch );

                        // The slot pointer moves past the slot just taken.
                        j++;
                    }
                }
            }

            return true;
        }

        /// <summary>
        ///  左右のグリッドからインデックス連動した位置の情報を取得する
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        private int GetIndexOfSource( CellRange cr, int nIndex )
        {
            // Looks up the source row inside the group range that has the same name as destination
            // row nIndex and returns its Index (the source array position), or -1. For example, a
            // row added from a source entry with Index 5 yields 5 even when its destination Index
            // is 2.
            string dstName = ( ( SettingInformation )this.grdDst.Rows[ nIndex ][ CBColNum ] ).Name;
            int value = -1;

            for ( int i = cr.r1 + 1; i <= cr.r2; i++ )
            {
                if ( ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).Name == dstName )
                {
                    // The first name match wins.
                    value = ( ( SettingInformation )this.grdSrc.Rows[ i ][ CBColNum ] ).Index;

                    break;
                }
            }

            return value;
        }

        /// <summary>
        /// 取込元のスクロール位置に取込先の位置を合わせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdSrc_AfterScroll( object sender, RangeEventArgs e )
        {
            // Mirroring the scroll position keeps both grids showing the same rows, which only
            // lines up because the grids are row-aligned.
            grdDst.ScrollPosition = grdSrc.ScrollPosition;
        }

        /// <summary>
        /// 取込先のスクロール位置に取込元の位置を合わせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDst_AfterScroll( object sender, RangeEventArgs e )
        {
            // The same mirroring runs in the other direction.
            grdSrc.ScrollPosition = grdDst.ScrollPosition;
        }

        /// <summary>
        /// マウスカーソルが取込元の上に来た時に実行されます。
        /// </summary>
        private void grdSrc_MouseEnter( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// マウスカーソルが取込先の上に来た時に実行されます。
        /// </summary>
        private void grdDst_MouseEnter( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// 折りたたみイベント(コントロール上で折りたたみが実行された場合)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdSrc_AfterCollapse( object sender, RowColEventArgs e )
        {
            // The collapse state is copied to the same row number, so folding a group on one side
            // folds it on the other.
            this.grdDst.Rows[ e.Row ].Node.Collapsed = this.grdSrc.Rows[ e.Row ].Node.Collapsed;
        }

        /// <summary>
        /// 折りたたみイベント(コントロール上で折りたたみが実行された場合)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDst_AfterCollapse( object sender, RowColEventArgs e )
        {
            // Mirrors collapsing from the destination back to the source.
            this.grdSrc.Rows[ e.Row ].Node.Collapsed = this.grdDst.Rows[ e.Row ].Node.Collapsed;
        }

        /// <summary>
        /// フォームのサイズ変更時に呼ばれる。
        /// 新たにセットしたサイズからサイズマップに記録したサイズを引いた差分を保存しておいて、
        /// フォームのサイズ変更時の倍率何倍で伸縮させるかを計算
        /// </summary>
        private void ImportForm_SizeChanged( object sender, EventArgs e )
        {
            // Resizes relative to the baseline recorded in Load. The width change is split evenly
            // between the two grids, and controls on the right move by half or all of it. For
            // example, widening the form by 101 gives 101 / 2 = 50 (integer division): each grid
            // gains 50 and groupBox1 moves 101. Shrinking by 101 gives -50, because the division
            // truncates toward zero.
            int incrementWidth, incrementHeight;

            // 現在のサイズから前回記録したサイズを引いた差分を保存する
            incrementWidth = this.Size.Width - this.sizeMap[ this.Name ].Width;
            // Height changes go fully to the grids and half to the middle buttons.
            incrementHeight = this.Size.Height - this.sizeMap[ this.Name ].Height;

            // 各コンポーネントのサイズ・位置をセットしなおす
            this.txtPath.Size = new Size( this.sizeMap[ this.txtPath.Name ].Width + incrementWidth / 2, this.sizeMap[ this.txtPath.Name ].Height );
            // The path box gains half the width change.
            this.grdSrc.Size = new Size( this.sizeMap[ this.grdSrc.Name ].Width + incrementWidth / 2, this.sizeMap[ this.grdSrc.Name ].Height + incrementHeight );
            this.grdDst.Size = new Size( this.sizeMap[ this.grdDst.Name ].Width + incrementWidth / 2, this.sizeMap[ this.grdDst.Name ].Height + incrementHeight );
            // Both middle buttons grow by half the height change, and btnImpCancel also moves down
            // by that amount so they share the extra height.
            this.btnImpReserve.Size = new Size( this.sizeMap[ this.btnImpReserve.Name ].Width, this.sizeMap[ this.btnImpReserve.Name ].Height + incrementHeight / 2 );
            this.btnImpCancel.Size = new Size( this.sizeMap[ this.btnImpCancel.Name ].Width, this.sizeMap[ this.btnImpCancel.Name ].Height + incrementHeight / 2 );

            // The legend group box keeps its distance from the right edge.
            this.groupBox1.Location = new Point( this.locationMap[ this.groupBox1.Name ].X + incrementWidth, this.locationMap[ this.groupBox1.Name ].Y );
            this.label2.Location = new Point( this.locationMap[ this.label2.Name ].X + incrementWidth / 2, this.locationMap[ this.label2.Name ].Y );
            this.btnImpReserve.Location = new Point( this.locationMap[ this.btnImpReserve.Name ].X + incrementWidth / 2, this.locationMap[ this.btnImpReserve.Name ].Y );
            this.btnImpCancel.Location = new Point( this.locationMap[ this.btnImpCancel.Name ].X + incrementWidth / 2, this.locationMap[ this.btnImpCancel.Name ].Y + incrementHeight / 2 );
            // The right grid moves right by the half-width gained by the left grid.
            this.grdDst.Location = new Point( this.locationMap[ this.grdDst.Name ].X + incrementWidth / 2, this.locationMap[ this.grdDst.Name ].Y );
            // The OK and Cancel buttons follow the bottom-right corner by the full width and
            // height change.
            this.btnImport.Location = new Point( this.locationMap[ this.btnImport.Name ].X + incrementWidth, this.locationMap[ this.btnImport.Name ].Y + incrementHeight );
            this.btnCancel.Location = new Point( this.locationMap[ this.btnCancel.Name ].X + incrementWidth, this.locationMap[ this.btnCancel.Name ].Y + incrementHeight );
        }
    }
}
