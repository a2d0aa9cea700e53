/*
 * Rebuilds a compound-file .xls so that report cells can later be written at known file offsets.
 * PreProcessFile builds patch elements from the report layouts. AnalizeXlsFile reads the header,
 * FAT, short-sector table and directory into shared fields and extracts the workbook stream.
 * PatchStream walks its BIFF records, blanking or relabelling cells in the layout ranges and
 * queuing title strings, and SetSstAndExtsst inserts those strings into the SST and EXTSST.
 * CreateOutputBuffer writes a new container with the workbook first from sector 0, and
 * SetReportExcelInfo turns the recorded workbook offsets into file offsets; each stage depends on
 * fields set by the one before, so this order must hold.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// Excelファイル操作クラス
    /// </summary>
    public class ExcelFile
    {
        #region 上位クラス

        /// <summary>
        /// EXCEL編集エリアのIDを含んだ上位クラス
        /// </summary>
        private DataManager _dataManager;

        /// <summary>
        /// EXCEL編集設定を含んだ上位クラス
        /// </summary>
        private ReportSettingData _reportSettingData;

        #endregion

        #region バッファ

        /// <summary>
        /// 入力Excelファイルのバッファ
        /// </summary>
        private FileBuffer _excelInputBuff;

        /// <summary>
        /// FATのセクタ数
        /// </summary>
        private int _nCountSectFileFat;

        /// <summary>
        /// ディレクトリの開始セクタID
        /// </summary>
        private int _nSectIDFileDirStart;

        /// <summary>
        /// 最小ストリームサイズ
        /// </summary>
        private int _nMinimumStreamSize;

        /// <summary>
        /// DIFの開始セクタID
        /// </summary>
        private int _nSectIDFileDifStart;

        /// <summary>
        /// DIFのセクタ数
        /// </summary>
        private int _nCountSectFileDif;

        /// <summary>
        /// 変換テーブル
        /// </summary>
        private int[] _FileSectIDArray;

        /// <summary>
        /// 変換テーブル
        /// </summary>
        private int[] _ShortSectIDArray;

        /// <summary>
        /// ディレクトリストリームのバッファ
        /// </summary>
        private WorkBuffer _dirWorkBuffer;

        /// <summary>
        /// ワークブックバッファ
        /// </summary>
        private WorkBuffer _WorkbookBuffer;

        #endregion

        #region パッチデータ

        /// <summary>
        /// パッチデータ
        /// </summary>
        private PatchData _patchData;

        /// <summary>
        /// シートディレクトリ
        /// </summary>
        private Dictionary<int, string> _dictWorkSheets;

        /// <summary>
        /// レポートExcel情報
        /// </summary>
        private ReportExcelInfo _reportExcelInfo;

        #endregion

        #region サブルーチン(CFBファイルのサイズ設定)

        /// <summary>
        /// ストリームの復元処理
        /// </summary>
        /// <param name="sectID">セクターID</param>
        private byte[] GetStream(int sectID)
        {
            // Counts the stream's sectors first by following the FAT chain from sectID until a
            // negative ID ends it; the count sizes the buffer before anything is copied. E.g. a
            // chain 5 → 9 → end gives 2 sectors, so with 512-byte sectors the result is 1024
            // bytes, including any slack after the stream's real size.
            int nStreamSect = 0;

            for(int nSectID = sectID; nSectID >= 0; nSectID = _FileSectIDArray[nSectID])
            {
                nStreamSect++;

                // チェーンが全セクタ数を超える場合は循環しているため破損扱い
                if (nStreamSect > _FileSectIDArray.Length)
                {
                    throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_FILE_BROKEN));
                }
            }

            byte[] stream = new byte[_excelInputBuff.sect2byte(nStreamSect)];

            // The second walk copies sector i of the chain to byte i × sector size and runs as
            // many times as links were counted; a negative starting ID yields an empty array.
            for(int i = 0; i < nStreamSect;i++)
            {
                if (sectID < 0) break;
                byte[] arrSect = _excelInputBuff.GetSectBytes(sectID);
                int nOffset = _excelInputBuff.sect2byte(i);

                System.Array.Copy(arrSect, 0, stream, nOffset, _excelInputBuff._nFileSectorSize);

                sectID = _FileSectIDArray[sectID];
            }

            return stream;
        }

        /// <summary>
        /// ストリームの復元処理
        /// </summary>
        /// <param name="sectID">セクターID</param>
        private byte[] GetShortStream(int sectID)
        {
            // Works like GetStream, but the chain runs through the short-sector table and each ID
            // indexes a short sector inside the root entry's data, not the file.
            int nStreamSect = 0;

            for (int nSectID = sectID; nSectID >= 0; nSectID = _ShortSectIDArray[nSectID])
            {
                nStreamSect++;

                // チェーンが全セクタ数を超える場合は循環しているため破損扱い
                if (nStreamSect > _ShortSectIDArray.Length)
                {
                    throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_FILE_BROKEN));
                }
            }

            // The root is taken as element 0 of _directoryList. GetDirectoryEntry visits directory
            // offset 0 first and adds it before any short stream is read, provided the root's size
            // is not zero.
            DirectoryElement rootDir = _directoryList[0];

            byte[] stream = new byte[_excelInputBuff.shortSect2byte(nStreamSect)];

            for (int i = 0; i < nStreamSect; i++)
            {
                if (sectID < 0) break;
                int nOffset = _excelInputBuff.shortSect2byte(i);

                // Short sector sectID starts at byte shortSect2byte(sectID) of the root's buffer;
                // e.g. with 64-byte short sectors, ID 3 is read from bytes 192–255.
                System.Array.Copy(rootDir._byteBuffer, _excelInputBuff.shortSect2byte(sectID), stream, nOffset, _excelInputBuff._nShortSectorSize);

                sectID = _ShortSectIDArray[sectID];
            }

            return stream;
        }

        #endregion

        #region サブルーチン(CFBファイルのサイズ設定)

        /// <summary>
        /// FATを１つにまとめる
        /// </summary>
        /// <returns>FAT配列</returns>
        private int[] GetAllFats()
        {
            // Collects the IDs of all FAT sectors. The header holds up to 109 of them as 4-byte
            // ints starting at byte 76, and any beyond that come from the DIF chain.
            int[] fatArray = new int[_nCountSectFileFat];
            
            int nArraySize = _nCountSectFileFat;

            if (nArraySize > 109)
            {
                nArraySize = 109;
            }

            _excelInputBuff.GetIntArray(fatArray, 0, 76, nArraySize);

            // Each DIF sector supplies up to _nFileSectPerSector1 FAT IDs, and the int right after
            // them is the next DIF sector. E.g. 300 FAT sectors at 127 per DIF sector: 109 come
            // from the header, 127 from the first DIF sector and 64 from the second.
            if (_nCountSectFileFat > 109)
            {
                int nFileFat = 109;
                int sectFileDif = _nSectIDFileDifStart;

                while (nFileFat < _nCountSectFileFat)
                {
                    // A negative DIF ID while FAT IDs are still missing means the chain ended
                    // early.
                    if (sectFileDif < 0)
                    {
                        throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_DIF_BROKEN));
                    }

                    int nGetSize = _nCountSectFileFat - nFileFat;

                    if (nGetSize > _excelInputBuff._nFileSectPerSector1)
                    {
                        nGetSize = _excelInputBuff._nFileSectPerSector1;
                    }

                    _excelInputBuff.GetIntArray(fatArray, nFileFat, sectFileDif, 0, nGetSize);

                    // Advances by a full DIF sector's worth even when fewer were read; on the last
                    // DIF sector this only ends the loop.
                    nFileFat += _excelInputBuff._nFileSectPerSector1;

                    sectFileDif = _excelInputBuff.GetInt(sectFileDif, _excelInputBuff._nFileSectPerSector1 * 4);
                }
            }
            return fatArray;
        }

        /// <summary>
        /// セクターIDを１つにまとめる
        /// </summary>
        /// <param name="sectFileFat">FAT配列</param>
        /// <returns>セクターIDリスト</returns>
        private int[] GetAllSectors(int[] sectFileFat)
        {
            // Concatenates the contents of every FAT sector into one table indexed by sector ID,
            // where entry k holds the sector following k in its chain or a negative end marker.
            // The cycle checks in GetStream and GetShortStream compare chain lengths against this
            // table's length.
            int[] sectID = new int[sectFileFat.Length * _excelInputBuff._nFileSectPerSector];
            int nDestIndex = 0;

            for (int i = 0; i < sectFileFat.Length; i++)
            {
                _excelInputBuff.GetIntArray(sectID, nDestIndex, sectFileFat[i], 0, _excelInputBuff._nFileSectPerSector);

                nDestIndex += _excelInputBuff._nFileSectPerSector;
            }

            return sectID;
        }

        #endregion

        #region サブルーチン(CFBファイルの解析)

        /// <summary>
        /// エクセルファイルを解析する
        /// </summary>
        private void AnalizeXlsFile()
        {
            try
            {
                // The order is fixed: sector sizes come from the header, the FAT and short table
                // are needed to read the directory, and the workbook buffer is taken from the
                // directory list.
                CheckFileHeader();
                GetFileHeaderValue();
                GetDirectoryEntry();
                GetExcelStreamBuff();
            }
            catch (ExcelFileException e)
            {
                // Known format errors pass through unchanged so their specific status reaches
                // PreProcessFile.
                throw e;
            }
            catch (Exception e)
            {
                // 無念
                _dataManager.AddAssertInfo(new AssertInfo("ExcelFile", "AnalizeXlsFile", "FileBroken", ExcelFileResources.EUnexpectedException + e.ToString()));

                // Any other exception, such as an index out of range caused by a corrupt field, is
                // logged through AddAssertInfo and reported as a broken file.
                throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_FILE_BROKEN));
            }
        }

        /// <summary>
        /// エクセルファイルのヘッダをチェックする
        /// </summary>
        private void CheckFileHeader()
        {
            // A file shorter than the 512-byte header cannot supply the fields read below.
            if (_excelInputBuff.GetLength() < 512)
            {
                throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_BAD_FILE_SIZE));
            }

            // ファイルＩＤ チェック
            if (_excelInputBuff.CompareBytes(0, _byteConstFileHeaderID) != 0)
            {
                throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_INVALID_FILE_HEADER));
            }

            // Bytes 28–29 hold the byte-order mark, which must read as 65534 because every
            // multi-byte field here is decoded little-endian.
            if (_excelInputBuff.GetShort(28) != 65534)
            {
                throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_NOT_LITTLE_ENDIAN));
            }

            // Only the 16-bit field at byte 26 decides acceptance: any value other than 3 is
            // rejected.
            int nRevision = _excelInputBuff.GetShort(26);
            int nVersion = _excelInputBuff.GetShort(24);

            // ファイルバージョンチェック
            if (nRevision != 3)
            {
                throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_INVALID_FILE_VERSION));
            }
        }

        /// <summary>
        /// ファイルヘッダから情報を取得する
        /// </summary>
        private void GetFileHeaderValue()
        {
            // Sector sizes are stored as powers of two, e.g. a shift of 9 gives 512-byte sectors
            // and 6 gives 64-byte short sectors. They must be set on the buffer before any
            // sector-to-byte conversion below.
            int size1 = 1 << (int)_excelInputBuff.GetShort(30);
            int size2 = 1 << (int)_excelInputBuff.GetShort(32);

            _excelInputBuff.SetSectorSize(size1, size2);

            // The FAT sector count at byte 44 sizes the arrays built next, so a negative value or
            // one larger than the number of sectors the file can hold is rejected first.
            _nCountSectFileFat = _excelInputBuff.GetInt(44);

            // FATのセクタ数はファイル内のセクタ数を超えない
            if (_nCountSectFileFat < 0 || _nCountSectFileFat > _excelInputBuff.GetLength() / _excelInputBuff._nFileSectorSize)
            {
                throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_FILE_BROKEN));
            }

            // Directory start sector at 48, the size below which streams live in short sectors at
            // 56, DIF start at 68 and DIF count at 72.
            _nSectIDFileDirStart = _excelInputBuff.GetInt(48);
            _nMinimumStreamSize = _excelInputBuff.GetInt(56);
            _nSectIDFileDifStart = _excelInputBuff.GetInt(68);
            _nCountSectFileDif = _excelInputBuff.GetInt(72);

            // _FileSectIDArray must be filled before GetStream can follow any chain, including the
            // short-sector table read next.
            int[] fatArray = GetAllFats();

            _FileSectIDArray = GetAllSectors(fatArray);

            // The short-sector table is itself a regular stream starting at the sector given at
            // byte 60. It is read whole and split into 4-byte IDs, so its entry count is a
            // multiple of the IDs per sector.
            int nSectIDShort = _excelInputBuff.GetInt(60);
            int nCountSectShort = _excelInputBuff.GetInt(64);

            byte[] arrShortSectIDTable = GetStream(nSectIDShort);

            int nIDCount = arrShortSectIDTable.Length / 4;

            _ShortSectIDArray = new int[nIDCount];

            // FileBuffer is used through its WorkBuffer base only to decode the little-endian
            // ints.
            WorkBuffer work = new FileBuffer(arrShortSectIDTable);

            for (int i = 0; i < nIDCount; i++)
            {
                _ShortSectIDArray[i] = work.GetInt(i * 4);
            }
        }

        /// <summary>
        /// Entry types as stored in the byte at offset 66 of each 128-byte directory entry; only
        /// STGTY_STREAM is compared against.
        /// </summary>
        private enum STGTY
        {
            STGTY_INVALID = 0,
            STGTY_STORAGE,
            STGTY_STREAM,
            STGTY_LOCKBYTES,
            STGTY_PROPERTY,
            STGTY_ROOT
        }

        /// <summary>
        /// ディレクトリストリームを保管する
        /// </summary>
        private void GetDirectoryEntry()
        {
            // The directory stream is kept in _dirWorkBuffer because CreateOutputBufferSetStream
            // later rewrites start sectors and sizes in these bytes, and CreateOutputBufferSetDir
            // writes them back out.
            byte[] stream = GetStream(_nSectIDFileDirStart);

            _dirWorkBuffer = new WorkBuffer(stream);

            int nStructureSize = 128;

            // Each 128-byte entry holds a UTF-16 name, its byte length at offset 64, the type at
            // 66, the start sector at 116 and the size at 120. Entry 0, the root, is taken
            // whatever its type; every other entry that is not a stream is skipped.
            for (int i = 0; i < _dirWorkBuffer.GetLength(); i += nStructureSize)
            {
                Byte nType = _dirWorkBuffer.GetByte(i + 66);

                if (i == 0 || nType == (int)STGTY.STGTY_STREAM)
                {
                    int nStructLength = _dirWorkBuffer.GetShort(i + 64);
                    byte[] bufferName = _dirWorkBuffer.GetBytes(i, nStructLength);

                    // The stored length counts bytes including the terminator, so the decoded name
                    // is cut at its first NUL. It is also lowercased so that FindDirectoryEntry
                    // ignores case.
                    string strName = System.Text.Encoding.Unicode.GetString(bufferName);

                    strName = OmitNull(strName);

                    DirectoryElement dir = new DirectoryElement();

                    dir._strFileName = strName.ToLower();
                    dir._offset = i;

                    dir._sectID = _dirWorkBuffer.GetInt(i + 116);
                    dir._size = _dirWorkBuffer.GetInt(i + 120);

                    // Zero-size entries are never listed. Of the rest, only the root, the workbook
                    // and streams at or above the short-stream cutoff are kept; smaller streams
                    // stay inside the root's data and are carried over with it.
                    if(dir._size!= 0)
                    {
                        if (i == 0 || dir._strFileName.CompareTo(_strWorkbookName) == 0 || dir._size >= _nMinimumStreamSize)
                        {
                            // The root and large streams are read from regular sectors. Only a
                            // workbook below the cutoff reaches the else branch; it is read from
                            // short sectors and padded to the cutoff, so it is written back as a
                            // regular stream. E.g. with a cutoff of 4096, a 3000-byte workbook is
                            // read as 47 short sectors (3008 bytes), then resized to 4096 and
                            // given size 4096.
                            if (i == 0 || dir._size >= _nMinimumStreamSize)
                            {
                                dir._byteBuffer = GetStream(dir._sectID);
                            }
                            else
                            {
                                dir._byteBuffer = GetShortStream(dir._sectID);
                                dir._size = _nMinimumStreamSize;
                                System.Array.Resize(ref dir._byteBuffer, _nMinimumStreamSize);
                            }

                            _directoryList.Add(dir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 文字列を切り詰める
        /// </summary>
        private static string OmitNull(string s)
        {
            // Returns the text before the first NUL, or the whole string when there is none.
            int nIndexNull = s.IndexOf('\0');

            if (nIndexNull >= 0)
            {
                s = s.Substring(0, nIndexNull);
            }
            return s;
        }

        /// <summary>
        /// ワークブックストリームを作る
        /// </summary>
        private void GetExcelStreamBuff()
        {
            // PatchStream and SetSstAndExtsst edit the workbook through _WorkbookBuffer, and
            // SetExcelStreamBuff later puts its bytes back into this directory element.
            DirectoryElement dir = FindDirectoryEntryWorkbook();

            _WorkbookBuffer = new WorkBuffer(dir._byteBuffer);
        }

        /// <summary>
        /// ディレクトリリストの検索
        /// </summary>
        /// <param name="strFileName">検索ファイル名</param>
        private DirectoryElement FindDirectoryEntry(string strFileName)
        {
            // Entry names were lowercased when read, so the search name is lowercased too. A
            // missing name throws RET_STREAM_NOT_FOUND instead of returning null.
            string strLower = strFileName.ToLower();

            foreach(DirectoryElement dir in _directoryList)
            {
                if (dir._strFileName.Equals(strLower))
                {
                    return dir;
                }
            }

            throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_STREAM_NOT_FOUND));
        }

        /// <summary>
        /// 内共通部ディレクトリの検索
        /// </summary>
        private DirectoryElement FindDirectoryEntryWorkbook()
        {
            // Used by GetExcelStreamBuff, SetExcelStreamBuff and CreateOutputBufferSetDir; without
            // a "workbook" entry each of them stops with RET_STREAM_NOT_FOUND.
            DirectoryElement dir = FindDirectoryEntry(_strWorkbookName);

            return dir;
        }


        /// <summary>
        /// The eight bytes the input must begin with; CheckFileHeader compares them at offset 0.
        /// </summary>
        private static byte[] _byteConstFileHeaderID = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

        // Workbookのストリーム名
        private static string _strWorkbookName = "workbook";

        /// <summary>
        /// ディレクトリリスト
        /// </summary>
        private List<DirectoryElement> _directoryList = new List<DirectoryElement>();

        #endregion

        #region サブルーチン(文字列取得、挿入)

        /// <summary>
        /// ExcelStreamから文字列を取得する
        /// ※必ずExcelString8で呼出し（つまり、HeaderSize=2）
        /// </summary>
        private string GetExcelString(int offset, bool large)
        {
            // Reads a BIFF8 string at offset: a 2-byte length when large is true, otherwise a
            // 1-byte length, then a flags byte. The length counts characters, not bytes.
            int nStrLength = 0;

            if (large)
            {
                nStrLength = _WorkbookBuffer.GetShort(offset);
                offset += 2;
            }
            else
            {
                nStrLength = _WorkbookBuffer.GetByte(offset);
                offset += 1;
            }

            int flags = _WorkbookBuffer.GetByte(offset);
            offset += 1;

            // Read Phonetic size if appropriate
            if ((flags & 0x08) != 0)
            {
                // Flag 0x08 adds a 2-byte field and flag 0x04 adds a 4-byte field before the
                // characters; both are stepped over, and the data they count after the characters
                // is not read.
                offset += 2;
            }

            // Read Rich-Text size if appropriate
            if ((flags & 0x04) != 0)
            {
                offset += 4;
            }

            string strResult;

            // Flag 0x01 means 2 bytes per character. Otherwise each stored byte becomes the low
            // byte of a UTF-16 unit with a zero high byte, so both cases decode through
            // Encoding.Unicode. E.g. length 6, flags 0 and the bytes of "Sheet1" fill a 12-byte
            // buffer that decodes to "Sheet1".
            if ((flags & 0x01) != 0)
            {
                byte[] stringBuffer = _WorkbookBuffer.GetBytes(offset, nStrLength * 2);

                strResult = System.Text.Encoding.Unicode.GetString(stringBuffer);
            }
            else
            // Uncompressナ文字列(1byte/1文字)から(2byte/1文字)に変更
            {
                byte[] stringBuffer = new byte[nStrLength * 2];

                for (int i = 0; i < nStrLength; i++)
                {
                    stringBuffer[i * 2] = _WorkbookBuffer.GetByte(offset + i);
                }

                strResult = System.Text.Encoding.Unicode.GetString(stringBuffer);
            }
            strResult = OmitNull(strResult);

            return strResult;
        }

        #endregion

        #region サブルーチン(オフセットデータ修正)

        /// <summary>
        /// Excelの格納データ修正
        /// </summary>
        private void PatchStream()
        {
            // Walks the workbook as BIFF records: each starts with a 2-byte ID, and
            // GetBiffNextRecordOffset gives the start of the next one. The dictionary is rebuilt
            // on every call and filled from BOUNDSHEET records, which precede the sheet BOF
            // records they point to.
            _dictWorkSheets = new Dictionary<int, string>();

            string strSheetName = "";

            // シートのEXCELデータを修正
            bool bPatch = false;

            // Byte offset just past the most recent EOF record. It becomes IWorkbookCurrentSize,
            // so bytes after the final EOF are cut off when the stream is written.
            int offsetStream = 0;

            // ID of the previous record that is not a CONTINUE, so a CONTINUE following an SST, or
            // following earlier CONTINUEs of that SST, is still recognised as SST data.
            int nRecordIDLast = -1;

            // Stops when fewer than 4 bytes remain for a record header, or when a record's stated
            // length would run past the buffer.
            for (int i = 0; i + 4 <= _WorkbookBuffer.GetLength(); )
            {
                // レコードのRecordIDを取得
                int nRecordID = _WorkbookBuffer.GetShort(i);

                int nNextRecord = _WorkbookBuffer.GetBiffNextRecordOffset(i);
                if (nNextRecord > _WorkbookBuffer.GetLength())
                {
                    break;
                }

                // Patching is active from each BOF to its EOF, including the workbook-globals
                // substream, so the SST, EXTSST, BOUNDSHEET, DATEMODE and FILEPASS records there
                // are handled too. For a BOF whose offset no BOUNDSHEET names, the sheet name is
                // "".
                switch (nRecordID)
                {
                    case 0x0A: // Endレコードの場合（レコードIDは固定）
                        bPatch = false;
                        offsetStream = nNextRecord;
                        break;

                    case 0x809: // BOFレコード
                        strSheetName = FindSheetName(i);
                        bPatch = true;
                        break;
                }

                // WorkSheetレコードの場合は、データ領域を修正
                if(bPatch)
                {
                    PatchStreamRecord(i, nRecordID, nRecordIDLast, strSheetName);
                }

                i = nNextRecord;

                if (nRecordID != 0x3c)
                {
                    nRecordIDLast = nRecordID;
                }
            }

            // Read later by SetExcelStreamBuff and SetReportExcelInfo; it stays 0 when no EOF
            // record is found.
            _reportExcelInfo.IWorkbookCurrentSize = offsetStream;
        }

        /// <summary>
        /// ワークシートディレクトリの保管
        /// </summary>
        /// <param name="offsetRecord"></param>
        private void AnalizeSheetRecord(int offsetRecord)
        {
            // BOUNDSHEET layout used here: the stream position of the sheet's BOF at +4, an option
            // word at +8 and the name at +10 with a 1-byte length. Entries whose option word has a
            // high byte of 0x00 or 0x01 are recorded under that position; all others are not.
            int nGrbit = _WorkbookBuffer.GetShort(offsetRecord + 8);
            int nVisibility = nGrbit & 0xFF00;
            switch (nVisibility)
            {
                case 0x0000:
                case 0x0100:
                    {
                        int offsetStream = _WorkbookBuffer.GetInt(offsetRecord + 4);
                        string strSheetName = GetExcelString(offsetRecord + 10, false).ToLower();
                        // Dictionary.Add throws ArgumentException if two BOUNDSHEET records give
                        // the same position, and PreProcessFile does not catch that type.
                        _dictWorkSheets.Add(offsetStream, strSheetName);
                    }
                    break;

                default: // VeryHidden
                    break;
            }
        }

        /// <summary>
        /// シート名を検索する
        /// </summary>
        /// <param name="offsetRecord">レコードのオフセット位置</param>
        private string FindSheetName(int offsetRecord)
        {
            // Looks up the sheet whose BOUNDSHEET gave this BOF offset; an unknown offset yields
            // an empty name.
            string strResult;
            if (_dictWorkSheets.TryGetValue(offsetRecord, out strResult))
            {
                return strResult;
            }

            return "";
        }

        /// <summary>
        /// ストリームレコードの修正
        /// </summary>
        /// <param name="offsetRecord">修正するレコードのオフセット位置</param>
        /// <param name="nRecordID">レコードのID</param>
        /// <param name="nRecordIDLast">前回検索したレコードのID</param>
        /// <param name="strSheetName">シート名</param>
        private void PatchStreamRecord(int offsetRecord, int nRecordID, int nRecordIDLast, string strSheetName)
        {
            // Handles one record inside a BOF/EOF span. Offsets are record starts, so the data
            // begins at +4, after the 2-byte ID and the 2-byte length.
            switch (nRecordID)
            {
                case 0x06: // FORMULA
                    {
                        // The FORMULA option flags sit at record offset 18 (data offset 14); bit
                        // 0x0002 is set and the other bits are kept.
                        int nGrbit = _WorkbookBuffer.GetShort(offsetRecord + 18);
                        nGrbit |= 0x0002; // Option_flagsをAlwaysCalc:ONにする
                        _WorkbookBuffer.SetShort(offsetRecord + 18, nGrbit);
                    }
                    break;
                    
                case 0x2f: // FilePassレコードの場合は解析不可エラー
                    // A FILEPASS record ends the whole run with RET_PROTECT, and no output is
                    // built.
                    throw new ExcelFileException(new ExcelFileError(ExcelFileError._RET_STATUS.RET_PROTECT));
                                    
                case 0x22: // DATEMODE
                    {
                        // Any nonzero value at +4 selects the 1904 date system.
                        _reportExcelInfo.B1904Date = !(_WorkbookBuffer.GetShort(offsetRecord + 4) == 0);
                    }
                    break;

                case 0x85: // BOUNDSHEETレコードの場合
                    {
                        // Only the first BOUNDSHEET's offset is kept; AdujstSheetOffset starts
                        // there and walks the consecutive BOUNDSHEET records that follow it.
                        if(_reportExcelInfo.IWorkbookSheetOffset == 0)
                        {
                            _reportExcelInfo.IWorkbookSheetOffset = offsetRecord;
                        }
                        // ディレクトリ格納。シート検索に使用
                        AnalizeSheetRecord(offsetRecord);
                    }
                    break;

                case 0x3c: // Continueレコードの場合
                    // A CONTINUE right after the SST data moves IStringAddOffset forward, so the
                    // offset ends at the last record holding SST data, where new strings are
                    // appended.
                    if (nRecordIDLast == 0xfc)
                    {
                        _reportExcelInfo.IStringAddOffset = offsetRecord;
                    }
                    break;

                case 0xfc: // SSTレコードの場合（レコードIDは固定）
                    // Records the SST position and starts IStringAddOffset there. The total and
                    // unique counts at +4 and +8 are kept; the unique count is the index the first
                    // added string will take.
                    _reportExcelInfo.ISSTOffet = offsetRecord;
                    _reportExcelInfo.IStringAddOffset = offsetRecord;
                    _iCstTotal = _WorkbookBuffer.GetInt(offsetRecord + 4);
                    _iCstUnique = _WorkbookBuffer.GetInt(offsetRecord + 8);
                    break;

                case 0xff: // ExtSSTレコードの場合（レコードIDは固定）
                            // The 2-byte value at +4 is the number of strings per EXTSST bucket,
                            // which decides which added strings get an EXTSST entry.
                            _reportExcelInfo.IEXTSSTOffet = offsetRecord;
                            _bucketEXTSST = _WorkbookBuffer.GetShort(offsetRecord + 4);
                    break;

                case 0x7e: // RKレコードの場合
                case 0x0d6: // RStringレコードの場合
                case 0x0fd: // LABELSSTレコードの場合
                case 0x201: // BLANKレコードの場合
                case 0x203: // NUMBERレコードの場合
                case 0x204: // LABELレコードの場合
                case 0x27e: // rkRecレコードの場合
                    // Every one of these cell records stores the row at +4 and the column at +6.
                    PatchCellRecord(offsetRecord, strSheetName);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// セル情報のオフセット位置から、編集情報のオフセット位置を生成する
        /// </summary>
        /// <param name="offsetRecord">セル情報のストリームのオフセット位置</param>
        /// <param name="strSheetName">シート名</param>
        private void PatchCellRecord(int offsetRecord, string strSheetName)
        {
            // Looks the cell up by sheet name, row and column; a cell outside every layout range
            // is left untouched.
            CellAddress cell = new CellAddress();
            cell._strSheetName = strSheetName;
            cell._iCellRow = _WorkbookBuffer.GetShort(offsetRecord + 4);
            cell._iCellCol = _WorkbookBuffer.GetShort(offsetRecord + 6);

            PatchElement patchElement = _patchData.Find(cell); 

            // 編集対象セルでなければ、終了
            if (patchElement == null)
            {
                return;
            }

            // Stored for SetReportExcelInfo, which turns it into a file offset for direct writes
            // later.
            patchElement._iFileOffset = offsetRecord;

            // Every matched record is relabelled BLANK and keeps its length, so the cell shows
            // empty unless PatchCellString relabels it again. Elements of type None, which
            // CreatePatchData makes for every cell of a range, take this path too.
            _WorkbookBuffer.SetShort(offsetRecord, 0x0201); // BLANK

            if (patchElement._dataType == DataType.String)
            {
                // The record's data length at +2 must be at least 10 bytes, the size of LABELSST
                // data (row, column, XF index and a 4-byte SST index); shorter records stay BLANK.
                int largeCell = _WorkbookBuffer.GetShort(offsetRecord + 2);

                if(largeCell >= 10)
                {
                    PatchCellString(offsetRecord, patchElement);
                }
            }
        }

        /// <summary>
        /// 文字列情報を編集情報をセットする
        /// </summary>
        /// <param name="offsetRecord">セル情報のストリームのオフセット位置</param>
        /// <param name="patchElement">編集情報</param>
        private void PatchCellString(int offsetRecord, PatchElement patchElement)
        {
            // 文字列情報がない場合は、破棄
            if(string.IsNullOrEmpty(patchElement._strValue))
            {
                // A null or empty title leaves the cell BLANK and queues no string.
                return;
            }

            // The index is the existing unique count plus the strings already queued, i.e. the
            // slot this string takes once SetSstAndExtsst appends it. E.g. 40 unique strings and 2
            // queued give index 42.
            _WorkbookBuffer.SetShort(offsetRecord, 0x0fd); // LabelSSTなレコードのRecordIDに変更
            _WorkbookBuffer.SetInt(offsetRecord + 10, _iCstUnique + _byteSSTArray.Count); // 文字列参照はSST、ExtSSTと同じセルにつける

            // 文字列定義
            byte[] byteArrayStir = CreateExcelString(patchElement._strValue);

            // SST を修正
            _byteSSTArray.Add(byteArrayStir);
        }

        /// <summary>
        /// 文字列に特殊な文字へ変換し、Excelの文字列形式（最初の 2 byte が文字列の長さを示す）に変換する
        /// </summary>
        /// <param name="strValue">文字列情報</param>
        private byte[] CreateExcelString(string strValue)
        {
            // Builds a BIFF8 string: a 2-byte little-endian character count, a flags byte of 0x01
            // marking UTF-16, then 2 bytes per character. E.g. "AB" becomes the 7 bytes 02 00 01
            // 41 00 42 00. string.Length counts UTF-16 units, which matches the 2 bytes per unit
            // that Encoding.Unicode produces.
            int nStrLength = strValue.Length;
            byte[] stringBuffer = new byte[nStrLength * 2 + 3];
            stringBuffer[0] = (byte)(nStrLength & 0x00FF);
            stringBuffer[1] = (byte)((nStrLength >> 8) & 0x00FF);
            stringBuffer[2] = 0x01; // 自分でフラグ追加しないと、ゴミが表示されていた

            byte[] stringTemp = System.Text.Encoding.Unicode.GetBytes(strValue);

            System.Array.Copy(stringTemp, 0, stringBuffer, 3, nStrLength * 2);

            return stringBuffer;
        }

        /// <summary>
        /// パッチデータを作成する
        /// </summary>
        protected virtual PatchData CreatePatchData()
        {
            // Builds one patch element per cell of every non-null layout. For logging layouts with
            // title output, names from CreatePatchDataCreateDataName fill the title row or column.
            // An override changes which cells PatchStream blanks and records.
            PatchData rPatchData = new PatchData();

            // とりあえずマトリックスで貫く
            for (int iLayoutIndex = 0; iLayoutIndex < _reportSettingData.ReportLayoutDataArray.Length; iLayoutIndex++)
            {
                ReportLayoutData reportLayoutData = _reportSettingData.ReportLayoutDataArray[iLayoutIndex];

                if (reportLayoutData == null)
                {
                    continue;
                }

                string[] strDataNameArray = null;

                if(reportLayoutData.ReportSettingType == ReportSettingType.Logging || reportLayoutData.ReportSettingType == ReportSettingType.Logging)
                {
                    if(reportLayoutData.LoggingLayoutData.BOutputTitle)
                    {
                        strDataNameArray = CreatePatchDataCreateDataName(reportLayoutData);
                    }
                }

                CreatePatchDataCreateLayoutDetail(rPatchData, iLayoutIndex, strDataNameArray);
            }

            return rPatchData;
        }

        /// <summary>
        /// パッチデータ＜ロギング設定の編集用
        /// </summary>
        private string[] CreatePatchDataCreateDataName(ReportLayoutData reportLayoutData)
        {
            // One name per output item. Negative indexes pick fixed resource texts for -1 to -10.
            // Other negatives, indexes past the mapping array and a negative mapped data index
            // leave the entry null, and that title cell then stays blank.
            string[] strDataName = new string[reportLayoutData.LoggingLayoutData.OutputDeviceDataList.Count];

            LoggingSettingData loggingSetting = _dataManager.SettingData.LoggingSettingDataArray[reportLayoutData.LoggingLayoutData.ILoggingNum];

            for (int i = 0; i < reportLayoutData.LoggingLayoutData.OutputDeviceDataList.Count; i++)
            {
                // A failure on one item is logged and the loop continues, leaving that entry null.
                try
                {
                    int iDeviceIndex = reportLayoutData.LoggingLayoutData.OutputDeviceDataList[i];

                    // 出力項目が特殊項目の場合
                    if (iDeviceIndex < 0)
                    {
                        switch (iDeviceIndex)
                        {
                            case -1:
                                strDataName[i] = ExcelFileResources.M0001;
                                break;
                            case -3:
                                strDataName[i] = ExcelFileResources.M0003;
                                break;
                            case -2:
                                strDataName[i] = ExcelFileResources.M0002;
                                break;
                            case -4:
                                strDataName[i] = ExcelFileResources.M0004;
                                break;
                            case -5:
                                strDataName[i] = ExcelFileResources.M0005;
                                break;
                            case -6:
                                strDataName[i] = ExcelFileResources.M0006;
                                break;
                            case -7:
                                strDataName[i] = ExcelFileResources.M0007;
                                break;
                            case -8:
                                strDataName[i] = ExcelFileResources.M0008;
                                break;
                            case -9:
                                strDataName[i] = ExcelFileResources.M0009;
                                break;
                            case -10:
                                strDataName[i] = ExcelFileResources.M0010;
                                break;
                            default:
                                break;
                        }
                    }
                    // 出力項目がデバイス名称の場合
                    else if (iDeviceIndex < loggingSetting.LoggingDeviceData.IDeviceDataIndexArray.Length)
                    {
                        int iDataIndex = loggingSetting.LoggingDeviceData.IDeviceDataIndexArray[iDeviceIndex];

                        if (iDataIndex >= 0)
                        {
                            DeviceData deviceData = loggingSetting.DeviceDataArray[iDataIndex];

                            if (strDataName != null)
                            {
                                strDataName[i] = deviceData.StrDataName;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // 無念
                    _dataManager.AddAssertInfo(new AssertInfo("ExcelFile", "CreatePatchDataCreateDataName", "", ExcelFileResources.EUnexpectedException + e.ToString()));
                }
            }

            return strDataName;
        }

        /// <summary>
        /// パッチデータ＜レイアウト単位で編集
        /// </summary>
        private void CreatePatchDataCreateLayoutDetail(PatchData patchData, int iLayoutIndex, string[] strDataNameArray)
        {
            // Row i and column j are offsets inside the layout's range; e.g. a range starting at
            // row 5, column 2 gives element (i=1, j=3) the cell at row 6, column 5. The sheet name
            // is lowercased to match the names stored from BOUNDSHEET records.
            ReportLayoutData reportLayoutData = _reportSettingData.ReportLayoutDataArray[iLayoutIndex];

            for (int i = 0; i < reportLayoutData.ICellRangeRowCount; i++)
            {
                for (int j = 0; j < reportLayoutData.ICellRangeColCount; j++)
                {
                    PatchElement patchElement = new PatchElement();
                    patchElement._iLayoutIndex = iLayoutIndex;
                    patchElement._iRowOffset = i;
                    patchElement._iColumnOffset = j;
                    patchElement._cellAddress._strSheetName = reportLayoutData.StrSheetName.ToLower();
                    patchElement._cellAddress._iCellRow = reportLayoutData.ICellRangeRowStart + i;
                    patchElement._cellAddress._iCellCol = reportLayoutData.ICellRangeColStart + j;
                    patchElement._dataType = DataType.None;

                    try
                    {
                        // Landscape puts titles across the first row, one per column j; otherwise
                        // they go down the first column, one per row i. If the range is longer
                        // than the name array, the indexing throws, the error is logged and the
                        // element is still added with type None.
                        if (strDataNameArray != null)
                        {
                            // 編集対象セルのパッチ情報に文字列を設定する
                            if (reportLayoutData.LoggingLayoutData.OutputDirectionType == OutputDirectionType.Landscape)
                            {
                                if (i == 0)
                                {
                                    patchElement._dataType = DataType.String;
                                    patchElement._strValue = strDataNameArray[j];
                                }
                            }
                            else
                            {
                                if (j == 0)
                                {
                                    patchElement._dataType = DataType.String;
                                    patchElement._strValue = strDataNameArray[i];
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // 無念
                        _dataManager.AddAssertInfo(new AssertInfo("ExcelFile", "CreatePatchDataCreateLayoutDetail", "", ExcelFileResources.EUnexpectedException + e.ToString()));
                    }
                    // Every element is added, including those whose title assignment failed.
                    patchData.Add(patchElement);
                }
            }
        }

        #endregion

        #region サブルーチン(CFBファイルの修正)

        /// <summary>
        /// ストリームに書き込む内容を生成する
        /// </summary>
        /// <param name="nBufferStart">開始位置</param>
        private byte[] CreateOutputBuffer(out int nBufferStart)
        {
            // バッファの作成
            SetExcelStreamBuff();

            // 各バッファの格納セクタ数
            int sectSAT, sectDir, sectFat, sectDFat;

            // 書き込み先の確保
            FileBuffer ExcelOutputBuff = CreateOutputBufferAllocBuffer(out sectSAT, out sectDir, out sectFat, out sectDFat);

            // ワークブック以外はそのままコピー
            ExcelOutputBuff.CopyBytes(0, _excelInputBuff, 0, 512);

            // ストリームを取得
            int nSectStreamCount = CreateOutputBufferSetStream(ExcelOutputBuff, 0);

            // Output sector order: the streams (workbook first, from sector 0), then the
            // short-sector table, then the FAT, then the DIF sectors, then the directory;
            // sectWrite tracks the next free sector. E.g. 50 stream sectors, 1 table sector and 1
            // FAT sector put the table at 50, the FAT at 51 and the directory at 52.
            int sectWrite = nSectStreamCount;

            int sectSATWrite = sectWrite;
            sectWrite += sectSAT;

            int sectFatWrite = sectWrite;

            // CreateOutputBufferSetFat clears the FAT region before filling it, so it must run
            // before the directory and short-table chains are added by the calls below.
            CreateOutputBufferSetFat(ExcelOutputBuff, sectFat, sectDFat, sectFatWrite);

            // DIF sectors follow the FAT directly, then the directory.
            sectWrite += sectFat + sectDFat;

            CreateOutputBufferSetHeaderAndDFat(ExcelOutputBuff, sectFat, sectDFat, sectFatWrite);

            // ディレクトリストリームを修正
            CreateOutputBufferSetDir(ExcelOutputBuff, sectDir, sectWrite, sectFatWrite);

            // The directory bytes are written after CreateOutputBufferSetStream changed each
            // entry's start sector and size, so they point at the new positions.
            sectWrite += sectDir;

            // The short-sector table goes at sector nSectStreamCount, the slot reserved right
            // after the streams; its FAT chain and header fields are set next.
            CreateOutputBufferSetShortSectTable(ExcelOutputBuff, nSectStreamCount);

            CreateOutputBufferSetSat(ExcelOutputBuff, nSectStreamCount, sectSAT, sectFatWrite);

            // Byte offset of sector 0 in the output. The workbook starts there and fills
            // consecutive sectors, so adding this value to a workbook offset gives its file
            // offset.
            nBufferStart = ExcelOutputBuff.CulcOffsetByteFromSectorAndOffsetByte(0, 0);

            byte[] arrFile = ExcelOutputBuff.GetBytes();

            return arrFile;
        }

        /// <summary>
        /// 出力バッファの割当処理
        /// </summary>
        private FileBuffer CreateOutputBufferAllocBuffer(out int sectSAT, out int sectDir, out int sectFat, out int sectDFat)
        {
            // Sizes the output file by counting sectors for each listed stream, the short-sector
            // table and the directory.
            int sectorCount = 0;

            foreach (DirectoryElement dir in _directoryList)
            {
                sectorCount += _excelInputBuff.byte2sect(dir._size);
            }

            sectSAT = _excelInputBuff.byte2sect(_ShortSectIDArray.Length * 4);

            int nDirLength = _dirWorkBuffer.GetLength();

            sectDir = _excelInputBuff.byte2sect(nDirLength);

            // 以下はグルグル回って計算しないと、終わらない
            sectFat = 0;
            sectDFat = 0;

            int nSectFatPrev, nSectDFatPrev;

            // FAT sectors must also index themselves and the DIF sectors, so the count is repeated
            // until both numbers stop changing. E.g. with 128 IDs per sector and 1000 other
            // sectors, the first pass gives 8 and the second (1008 + 127) / 128 = 8, which is
            // stable. DIF sectors are needed only past the 109 FAT IDs the header holds.
            do
            {
                nSectFatPrev = sectFat;
                nSectDFatPrev = sectDFat;
                sectFat = (sectorCount + sectSAT + sectFat + sectDFat + sectDir + _excelInputBuff._nFileSectPerSector - 1) / _excelInputBuff._nFileSectPerSector;

                sectDFat = 0;
                if (sectFat > 109)
                {
                    sectDFat = (sectFat - 109 + _excelInputBuff._nFileSectPerSector1 - 1) / _excelInputBuff._nFileSectPerSector1;
                }
            } while (sectFat != nSectFatPrev || sectDFat != nSectDFatPrev);

            // 全容量を求める
            int nTotalByteSize = 512 + _excelInputBuff.sect2byte(sectorCount + sectSAT + sectFat + sectDFat + sectDir);

            // ファイルの格納場所を格納するセクタ領域の確保
            FileBuffer ExcelOutputBuff = new FileBuffer(nTotalByteSize, _excelInputBuff._nFileSectorSize, _excelInputBuff._nShortSectorSize);

            // The buffer holds 512 header bytes plus every counted sector, with the input's sector
            // sizes.
            return ExcelOutputBuff;
        }

        /// <summary>
        /// CFBの格納場所指定（ストリーム定義）
        /// </summary>
        private int CreateOutputBufferSetStream(FileBuffer ExcelOutputBuff, int sectWrite)
        {
            // Two passes write the workbook first, from the sector passed in, and then the other
            // streams, including the root that carries the short streams.
            for (int nPassCount = 0; nPassCount < 2; nPassCount++)
            {
                foreach (DirectoryElement dir in _directoryList)
                {
                    // Workbookを先にまとめること
                    if (nPassCount == 0)
                    {
                        if (string.Compare(dir._strFileName, _strWorkbookName) != 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (string.Compare(dir._strFileName, _strWorkbookName) == 0)
                        {
                            continue;
                        }
                    }

                    // ストリームを書く
                    if (dir._size != 0)
                    {
                        // Each stream is written whole, and its directory entry gets the new start
                        // sector (+116) and size (+120). dir._sectID is updated for
                        // CreateOutputBufferSetFat.
                        int nSectStreamSize = _excelInputBuff.byte2sect(dir._byteBuffer.Length);

                        ExcelOutputBuff.SetBytes(sectWrite, 0, dir._byteBuffer);
                        dir._sectID = sectWrite;
                        _dirWorkBuffer.SetInt(dir._offset + 116, sectWrite);
                        _dirWorkBuffer.SetInt(dir._offset + 120, dir._size);

                        sectWrite += nSectStreamSize;
                    }
                }
            }

            // Returns the first sector after all streams.
            return sectWrite;
        }

        /// <summary>
        /// CFBの格納場所指定（DIRストリーム）
        /// </summary>
        private void CreateOutputBufferSetDir(FileBuffer ExcelOutputBuff, int sectDir, int sectWrite, int sectFatWrite)
        {
            // Header field 0x30 takes the directory's new start sector.
            ExcelOutputBuff.SetInt(0x30, sectWrite);

            byte[] byteDir = _dirWorkBuffer.GetBytes();

            ExcelOutputBuff.SetBytes(sectWrite, 0, byteDir);

            ExcelOutputBuff.SetSectIDChain(sectFatWrite, sectWrite, sectDir);

            // File offset of the workbook entry's size field, so the size can later be updated in
            // place. This relies on the directory sectors being consecutive.
            _reportExcelInfo.IWorkbookSizeOffset = ExcelOutputBuff.CulcOffsetByteFromSectorAndOffsetByte(sectWrite, 0) + FindDirectoryEntryWorkbook()._offset + 120;
        }

        /// <summary>
        /// CFBの格納場所指定（FATが入る場所）
        /// </summary>
        private void CreateOutputBufferSetFat(FileBuffer ExcelOutputBuff, int sectFat, int sectDFat, int sectFatWrite)
        {
            // The FAT sectors are consecutive from sectFatWrite, so entry n lies n × 4 bytes from
            // the start of the first one. The cleared area also covers the DIF sectors.
            int nFatStart = ExcelOutputBuff.CulcOffsetByteFromSectorAndOffsetByte(sectFatWrite, 0);

            ExcelOutputBuff.ClearSectID(nFatStart, ExcelOutputBuff._nFileSectPerSector * (sectFat + sectDFat));

            foreach (DirectoryElement dir in _directoryList)
            {
                // Each listed stream is chained from its new start for as many sectors as its
                // buffer fills.
                int nStreamSize = ExcelOutputBuff.byte2sect(dir._byteBuffer.Length);

                ExcelOutputBuff.SetSectIDChain(sectFatWrite, dir._sectID, nStreamSize);
            }

            // FATのセクターIDをここで設定
            for (int i = 0; i < sectFat; i++)
            {
                // The FAT's own sectors are marked with _FATSECT at entries sectFatWrite through
                // sectFatWrite + sectFat − 1.
                int nFatxStart = ExcelOutputBuff.CulcOffsetByteFromSectorAndOffsetByte(sectFatWrite, (sectFatWrite + i) * 4);

                ExcelOutputBuff.SetInt(nFatxStart, FileBuffer._FATSECT);
            }
        }

        /// <summary>
        /// CFBの格納場所指定（ヘッダ情報、DFATの格納場所設定）
        /// </summary>
        private void CreateOutputBufferSetHeaderAndDFat(FileBuffer ExcelOutputBuff, int sectFat, int sectDFat, int sectFatWrite)
        {
            // Header field 0x2c is the FAT sector count, and 0x4c starts the 109-slot list of FAT
            // sector IDs, which is cleared first so that unused slots do not keep the input's
            // values.
            ExcelOutputBuff.SetInt(0x2c, sectFat);

            ExcelOutputBuff.ClearSectID(0x4c, 109);
            int nSectFatTemp = sectFat;
            if (nSectFatTemp > 109)
            {
                nSectFatTemp = 109;
            }
            ExcelOutputBuff.SetSectIDList(0x4c, sectFatWrite, nSectFatTemp);

            // DIF sectors follow the FAT directly. Each takes up to _nFileSectPerSector1 more FAT
            // IDs, and its last slot points to the next DIF sector. E.g. 300 FAT sectors at 127
            // per DIF sector: the header lists 109, the first DIF sector 127 plus a link, and the
            // second 64; the loop breaks before a link is written in the last one.
            int sectFatDFatWrite = sectFatWrite + sectFat;

            if (sectDFat > 0)
            {
                int nSectPass = 109;

                for (int i = 0; i < sectDFat; i++)
                {
                    int nSectSet = sectFat - nSectPass;

                    if (nSectSet > ExcelOutputBuff._nFileSectPerSector1)
                    {
                        nSectSet = ExcelOutputBuff._nFileSectPerSector1;
                    }
                    int nOffset = ExcelOutputBuff.CulcOffsetByteFromSectorAndOffsetByte(sectFatDFatWrite + i, 0);
                    ExcelOutputBuff.SetSectIDList(nOffset, sectFatWrite + nSectPass, nSectSet);

                    nSectPass += nSectSet;
                    if (nSectPass >= sectFat)
                    {
                        break;
                    }

                    nOffset = ExcelOutputBuff.CulcOffsetByteFromSectorAndOffsetByte(sectFatDFatWrite + i, ExcelOutputBuff._nFileSectPerSector1 * 4);
                    ExcelOutputBuff.SetInt(nOffset, sectFatWrite + sectFat + i + 1);
                }
            }

            // 0x44 holds the first DIF sector, or the end-of-chain marker when there is none, and
            // 0x48 holds their count.
            int sectEndDFAT = FileBuffer._ENDOFCHAIN;

            if (sectDFat > 0)
            {
                sectEndDFAT = sectFatDFatWrite;
            }

            ExcelOutputBuff.SetInt(0x44, sectEndDFAT);
            ExcelOutputBuff.SetInt(0x48, sectDFat);
        }

        /// <summary>
        /// CFBの格納場所指定（SAT設定）
        /// </summary>
        private void CreateOutputBufferSetSat(FileBuffer ExcelOutputBuff, int sectSATWrite, int sectSAT, int sectFatWrite)
        {
            // The short-sector table's sectors are chained in the FAT. Header field 0x3c gets its
            // start (end-of-chain when it has no sectors) and 0x40 its sector count.
            ExcelOutputBuff.SetSectIDChain(sectFatWrite, sectSATWrite, sectSAT);

            if (sectSAT == 0)
            {
                ExcelOutputBuff.SetInt(0x3c, FileBuffer._ENDOFCHAIN);
            }
            else
            {
                ExcelOutputBuff.SetInt(0x3c, sectSATWrite);
            }

            ExcelOutputBuff.SetInt(0x40, sectSAT);
        }

        /// <summary>
        /// Writes _ShortSectIDArray unchanged as 4-byte ints from sector sectWrite. Short streams
        /// keep their places inside the root's data, so their IDs remain valid. Returns the sector
        /// after the table.
        /// </summary>
        private int CreateOutputBufferSetShortSectTable(FileBuffer ExcelOutputBuff, int sectWrite)
        {
            WorkBuffer workBuff = new WorkBuffer(_ShortSectIDArray.Length * 4);

            for (int i = 0; i < _ShortSectIDArray.Length; i++)
            {
                workBuff.SetInt(i * 4, _ShortSectIDArray[i]);
            }

            ExcelOutputBuff.SetBytes(sectWrite, 0, workBuff.GetBytes());

            return sectWrite + _excelInputBuff.byte2sect(workBuff.GetLength());
        }

        #endregion

        #region メインルーチン

        /// <summary>
        /// ファイルストリームにExcelストリームを上書きする書く
        /// </summary>
        /// <param name="dataManager">マネージャ</param>
        /// <param name="iReportIndex">レポート番号</param>
        /// <returns>ファイルチェック結果</returns>
        public AppCheckResult PreProcessFile(DataManager dataManager, int iReportIndex)
        {
            // Bytes the string insertion adds ahead of the sheet data; it stays 0 when no strings
            // are queued.
            int nAddByteCount = 0;

            try
            {
                // The run order is fixed: patch data first (it reads the settings), then parsing,
                // patching, string insertion, output building and offset export. Each step uses
                // fields left by the one before.
                _dataManager = dataManager;

                _reportSettingData = _dataManager.SettingData.ReportSettingDataArray[iReportIndex];

                _reportExcelInfo = new ReportExcelInfo();

                _patchData = CreatePatchData();

                // 修正対象のストリーム
                ReportExcelData reportExcelData = _reportSettingData.ReportExcelData;

                // The patched and rebuilt file is stored in ExcelFormFile.
                _excelInputBuff = new FileBuffer(reportExcelData.ExcelEditFile);

                AnalizeXlsFile();

                PatchStream();

                // PatchCellString queues strings during PatchStream, so the SST is rebuilt only
                // when at least one title was placed.
                if (_byteSSTArray.Count > 0)
                {
                    nAddByteCount = SetSstAndExtsst();
                }

                int nBufferStart;

                reportExcelData.ExcelFormFile = CreateOutputBuffer(out nBufferStart);

                SetReportExcelInfo(reportExcelData, nBufferStart, nAddByteCount);
            }
            catch (ExcelFileException e)
            {
                // Format errors become a failed result. Exceptions of other types are not caught
                // here and reach the caller.
                AppCheckResult result1 = new AppCheckResult(e.GetError());

                return result1;
            }

            AppCheckResult result = new AppCheckResult();

            return result;
        }

        /// <summary>
        /// 編集バッファを取得する
        /// </summary>
        private void SetExcelStreamBuff()
        {
            // Puts the patched workbook bytes back into its directory element before the output is
            // sized. The size is the end of the last EOF, raised to the short-stream cutoff so the
            // workbook stays in regular sectors, and the buffer is cut or padded to that size.
            DirectoryElement dir = FindDirectoryEntryWorkbook();

            dir._byteBuffer = _WorkbookBuffer.GetBytes();
            dir._size = _reportExcelInfo.IWorkbookCurrentSize;

            if (dir._size < _nMinimumStreamSize)
            {
                dir._size = _nMinimumStreamSize;
            }

            System.Array.Resize(ref dir._byteBuffer, dir._size);
        }

        /// <summary>
        /// レポートEXCELデータの設定
        /// </summary>
        private void SetReportExcelInfo(ReportExcelData reportExcelData, int nBufferStart, int nAddByteCount)
        {
            // Patch offsets are workbook positions taken before string insertion. Cell records lie
            // after the SST, so each found one moves by nAddByteCount, and nBufferStart makes it a
            // file offset. 0 marks a cell that had no record and stays 0.
            reportExcelData.IFileOffsetArray = _patchData.ConvertToReportExcelCellEditItemList();

            for (int i = 0; i < reportExcelData.IFileOffsetArray.Length; i++)
            {
                if (reportExcelData.IFileOffsetArray[i] != 0)
                {
                    reportExcelData.IFileOffsetArray[i] += nAddByteCount + nBufferStart;
                }
            }

            // The SST-related offsets already account for the insertion, so they only get
            // nBufferStart.
            reportExcelData.ReportExcelInfo = _reportExcelInfo;

            reportExcelData.ReportExcelInfo.ISSTOffet += nBufferStart;
            reportExcelData.ReportExcelInfo.IStringAddOffset += nBufferStart;
            reportExcelData.ReportExcelInfo.IEXTSSTOffet += nBufferStart;
            reportExcelData.ReportExcelInfo.IWorkbookSheetOffset += nBufferStart;

            // The limit is the workbook size rounded up to whole sectors, i.e. the space its
            // sectors occupy in the output. E.g. 10,000 bytes with 512-byte sectors gives 20
            // sectors and a limit of 10,240.
            int nExcelStreamSize = _reportExcelInfo.IWorkbookCurrentSize;

            if (nExcelStreamSize < _nMinimumStreamSize)
            {
                nExcelStreamSize = _nMinimumStreamSize;
            }

            nExcelStreamSize = _excelInputBuff.byte2sect(nExcelStreamSize);

            reportExcelData.ReportExcelInfo.IWorkbookLimitSize = _excelInputBuff.sect2byte(nExcelStreamSize);
        }

        /// <summary>
        /// The SST total and unique counts read from the input; _iCstUnique fixes the indexes of
        /// the added strings.
        /// </summary>
        private int _iCstTotal;

        private int _iCstUnique;

        /// <summary>
        /// Encoded strings queued by PatchCellString, in SST index order.
        /// </summary>
        private List<byte[]> _byteSSTArray = new List<byte[]>();

        /// <summary>
        /// Strings per EXTSST bucket, read from the EXTSST record.
        /// </summary>
        private int _bucketEXTSST;

        /// <summary>
        /// SST と ExtSST 作成
        /// </summary>
        private int SetSstAndExtsst()
        {
            // Rebuilds the workbook in a larger buffer. The part up to the end of the SST's last
            // record is copied, new strings are appended there, the records up to EXTSST follow,
            // EXTSST is copied and extended, and the rest is copied after it. Returns how far
            // everything after EXTSST moved.
            List<int> listOffsetEXTSSTBuff = new List<int>();
            List<int> listOffsetEXTSSTRecord = new List<int>();

            WorkBuffer excelBufferNew = SetSstAndExtsstAllocBuffer();

            // SST の前までコピー

            int offsetSST = _WorkbookBuffer.GetBiffNextRecordOffset(_reportExcelInfo.IStringAddOffset);

            // This prefix keeps its offsets, so the SST, BOUNDSHEET and IStringAddOffset positions
            // stay valid in the new buffer.
            excelBufferNew.CopyBytes(0, _WorkbookBuffer, 0, offsetSST);

            int offsetRecordAdd = _reportExcelInfo.IStringAddOffset;

            // Each call continues in the record where the previous string ended.
            for (int iSSTindex = 0; iSSTindex < _byteSSTArray.Count; iSSTindex++)
            {
                // 文字列を SST へ追加
                offsetRecordAdd = AddOneStirngToSST(iSSTindex, excelBufferNew, offsetRecordAdd, listOffsetEXTSSTBuff, listOffsetEXTSSTRecord);
            }

            // ExtSST の前までコピー
            offsetRecordAdd = excelBufferNew.GetBiffNextRecordOffset(offsetRecordAdd);
            // Records between the SST and EXTSST go after the last string record; offsetRecordAdd
            // then marks where EXTSST starts.
            excelBufferNew.CopyBytes(offsetRecordAdd, _WorkbookBuffer, offsetSST, _reportExcelInfo.IEXTSSTOffet - offsetSST);
            offsetRecordAdd += _reportExcelInfo.IEXTSSTOffet - offsetSST;

            // ExtSST のコピー終了位置
            int sizeRecordExtsst = _WorkbookBuffer.GetBiffRecordWholeSize(_reportExcelInfo.IEXTSSTOffet);
            // excelBufferNew に ExtSST をコピー

            excelBufferNew.CopyBytes(offsetRecordAdd, _WorkbookBuffer, _reportExcelInfo.IEXTSSTOffet, sizeRecordExtsst);
            // offsetSST now means the end of EXTSST in the old buffer; its distance to the new end
            // is the shift applied to all later bytes.
            offsetSST = _reportExcelInfo.IEXTSSTOffet + sizeRecordExtsst;

            if (listOffsetEXTSSTBuff.Count != 0)
            {
                // New bucket entries are appended before the next-record offset is taken, so that
                // offset includes them.
                AdujstExtsst(excelBufferNew, offsetRecordAdd, sizeRecordExtsst, listOffsetEXTSSTBuff, listOffsetEXTSSTRecord);
            }

            _reportExcelInfo.IEXTSSTOffet = offsetRecordAdd; // ExtSST の位置を調整
            offsetRecordAdd = excelBufferNew.GetBiffNextRecordOffset(offsetRecordAdd);

            // 残りをコピー
            int offsetIncrement = _WorkbookBuffer.GetLength() - offsetSST;

            excelBufferNew.CopyBytes(offsetRecordAdd, _WorkbookBuffer, offsetSST, offsetIncrement);

            // Both SST counts grow by the number of added strings. The SST record lies in the
            // copied prefix, so its offset is unchanged.
            int cstTotal = excelBufferNew.GetInt(_reportExcelInfo.ISSTOffet + 4) + _byteSSTArray.Count;

            excelBufferNew.SetInt(_reportExcelInfo.ISSTOffet + 4, cstTotal);


            int cstUnique = excelBufferNew.GetInt(_reportExcelInfo.ISSTOffet + 8) + _byteSSTArray.Count;

            excelBufferNew.SetInt(_reportExcelInfo.ISSTOffet + 8, cstUnique);

            // Sheet positions in the BOUNDSHEET records shift by the same amount; e.g. 30 bytes of
            // strings and 8 bytes of EXTSST entries give 38.
            AdujstSheetOffset(excelBufferNew, offsetRecordAdd - offsetSST);

            // From here on _WorkbookBuffer is the rebuilt buffer, which SetExcelStreamBuff writes
            // out.
            _WorkbookBuffer = excelBufferNew;

            _reportExcelInfo.IWorkbookCurrentSize += offsetRecordAdd - offsetSST;

            return offsetRecordAdd - offsetSST;
        }

        #region void SetSstAndExtsst() サブルーチン

        /// <summary>
        /// SST と ExtSST 作成のための領域作成
        /// </summary>
        private WorkBuffer SetSstAndExtsstAllocBuffer()
        {
            // SST にバイト配列取得
            int nSstStreamLength = 0;

            // Sizes the rebuilt workbook. It allows the new string bytes, 5 bytes (a 4-byte record
            // header and a flags byte) for each started 8223 bytes, and 8 bytes per EXTSST bucket
            // of added strings. E.g. 100 bytes in 3 strings with 8 strings per bucket gives 100 +
            // 5 + 8 = 113 bytes.
            foreach (byte[] bytes in _byteSSTArray)
            {
                nSstStreamLength += bytes.Length;
            }

            // SST を 8KB 単位に分割した時、16bit のデータ(２byte)の数
            int nCstStatistics = (nSstStreamLength + 8223 - 1) / 8223;

            // レコード追加領域の計算
            int sizeAdd =
                nSstStreamLength //文字列
                + nCstStatistics * 5 //文字列属性
                + ((_byteSSTArray.Count + _bucketEXTSST - 1) / _bucketEXTSST) * 8; // ExtSST

            // ファイルストリームの格納場所を格納するセクタ領域の確保
            int StreamLength =
                _excelInputBuff.byte2sect(_WorkbookBuffer.GetLength() + sizeAdd);

            //  フォーマットバッファ上のストリームのデータサイズ
            StreamLength = _excelInputBuff.sect2byte(StreamLength);

            // MiniSector ではなく、小さいと走査していない
            if (StreamLength < _nMinimumStreamSize)
            {
                // The length is rounded up to whole sectors and kept at least at the short-stream
                // cutoff, so the workbook remains a regular stream.
                StreamLength = _nMinimumStreamSize;
            }

            // 書き込み領域の確保
            WorkBuffer excelBufferNew = new WorkBuffer(StreamLength);

            return excelBufferNew;
        }

        /// <summary>
        /// 文字列を SST と ExtSST へ追加する
        /// </summary>
        /// <returns>文字列挿入先</returns>
        private int AddOneStirngToSST(int iSSTindex, WorkBuffer excelBufferNew, int offsetRecordAdd, List<int> listOffsetEXTSSTBuff, List<int> listOffsetEXTSSTRecord)
        {
            // Appends one encoded string to the record at offsetRecordAdd. The record grows up to
            // the 0x2020-byte (8224) BIFF8 data limit, and the rest spills into new CONTINUE
            // records. Returns the offset of the record holding the string's last bytes.
            byte[] bytesSST = _byteSSTArray[iSSTindex];

            // ExtSST を
            bool bExtSST = (_iCstUnique + iSSTindex) % _bucketEXTSST == 0;

            // 文字列コピー位置
            int sizeCopied = 0; //文字列の残りサイズ

            // A string whose final SST index is a multiple of the bucket size gets an EXTSST entry
            // pointing at its first byte.
            int sizeIncrement;

            while (true)
            {
                // 埋め込み位置（offsetRecordAdd）のレコードサイズ
                int sizeOfRecord = excelBufferNew.GetBiffRecordDataSize(offsetRecordAdd);

                // レコード追加の計算(sizeAdd からレコード追加分を抜いた値は偶数であること)
                sizeIncrement = sizeOfRecord + bytesSST.Length - sizeCopied;

                // The record grows to hold the rest of the string, but never past 0x2020 data
                // bytes.
                if (sizeIncrement > 0x2020)
                {
                    sizeIncrement = 0x2020;
                }

                int sizeAdd = sizeIncrement - sizeOfRecord;

                // Keeps the leftover byte count even. An encoded string has odd length (3 header
                // bytes plus 2 per character), so the first piece is odd and every later piece
                // even, and no split falls inside a character. E.g. with 8200 bytes used and a
                // 43-byte string, 24 bytes fit, cut to 23 (the header plus 10 characters), leaving
                // 20 for a CONTINUE.
                if ((bytesSST.Length - sizeCopied - sizeAdd) % 2 != 0)
                {
                    sizeAdd--;
                    sizeIncrement--;
                }

                // The first piece must take at least the 3 header bytes, and later pieces at least
                // one byte. Otherwise nothing is copied and a new record is started.
                if ((sizeCopied != 0 && sizeAdd > 0) || (sizeCopied == 0 && sizeAdd >= 3))
                {
                    // ExtSST 登録する
                    if (bExtSST)
                    {
                        // Excelバッファへの ExtSST 登録先の格納
                        int nSSTExtOffset = excelBufferNew.GetBiffRecordWholeSize(offsetRecordAdd);
                        // The EXTSST entry stores the string's absolute position in the stream and
                        // its offset from the start of its record.
                        listOffsetEXTSSTBuff.Add(offsetRecordAdd + nSSTExtOffset);
                        listOffsetEXTSSTRecord.Add(nSSTExtOffset);
                        bExtSST = false;
                    }

                    // SST の長さ調整
                    excelBufferNew.SetBiffRecordDataSize(offsetRecordAdd, sizeIncrement);

                    // SST のコピー位置
                    excelBufferNew.CopyBytes(offsetRecordAdd + 0x04 + sizeOfRecord, bytesSST, sizeCopied, sizeAdd);
                    sizeCopied += sizeAdd;

                }

                // 文字列の挿入が完了したため、文字列の挿入先探しを終わる
                if (sizeCopied >= bytesSST.Length) break;

                // 文字列のサイズが足らなかった場合は次の位置を探す

                // 次のレコードを探す
                offsetRecordAdd = excelBufferNew.GetBiffNextRecordOffset(offsetRecordAdd);

                // レコード作成
                excelBufferNew.SetShort(offsetRecordAdd, 60);

                // The new CONTINUE record (ID 60) becomes the append point for later strings.
                _reportExcelInfo.IStringAddOffset = offsetRecordAdd;

                if (sizeCopied == 0)
                {
                    // A string not yet started begins in an empty CONTINUE. A continued string
                    // gets a single flags byte of 1, which BIFF8 requires at the start of each
                    // continued piece to mark UTF-16 characters; the next pass copies data after
                    // it.
                    excelBufferNew.SetBiffRecordDataSize(offsetRecordAdd, 0);
                }
                else
                {
                    excelBufferNew.SetBiffRecordDataSize(offsetRecordAdd, 1);
                    excelBufferNew.SetByte(offsetRecordAdd + 4, 1);
                }
            }
            return offsetRecordAdd;
        }

        /// <summary>
        /// ExtSST 参照先のセットアップのために必要な情報のみであるため、ExtSST の内容を可能な限りコピーしている
        /// </summary>
        private void AdujstExtsst(WorkBuffer excelBufferNew, int offsetRecordAdd, int sizeRecordExtsst, List<int> listOffsetEXTSSTBuff, List<int> listOffsetEXTSSTRecord)
        {
            // ExtSST のサイズ調整
            int nExtsstRecordSize = excelBufferNew.GetBiffRecordDataSize(offsetRecordAdd);

            // EXTSST grows by 8 bytes per new entry, and the entries go after its existing data.
            excelBufferNew.SetBiffRecordDataSize(offsetRecordAdd, nExtsstRecordSize + listOffsetEXTSSTBuff.Count * 8);

            int offsetExtsst = offsetRecordAdd + sizeRecordExtsst;
            //ExtSST データの前半部分を更新する
            for (int i = 0; i < listOffsetEXTSSTBuff.Count; i++)
            {
                // Each entry holds a 4-byte stream position, then a 2-byte in-record offset, and
                // its last 2 bytes are not written.
                excelBufferNew.SetInt(offsetExtsst, listOffsetEXTSSTBuff[i]);
                excelBufferNew.SetShort(offsetExtsst + 4, listOffsetEXTSSTRecord[i]);
                offsetExtsst += 8;
            }
        }

        /// <summary>
        /// Sheet のオフセットを増やす
        /// </summary>
        private void AdujstSheetOffset(WorkBuffer excelBufferNew, int offsetIncrement)
        {
            // Walks the consecutive BOUNDSHEET records from the first one, adding offsetIncrement
            // to each stored sheet position, and stops at the first record with another ID. The
            // first BOUNDSHEET must lie before the insertion point, where the new buffer kept its
            // offset.
            int offsetSheet = _reportExcelInfo.IWorkbookSheetOffset;

            // SST 以降の　BOUNDSHEETレコードのストリームオフセットを追加で書かれたサイズ調整
            while (true)
            {
                // RecordID取得
                int nRecordID = excelBufferNew.GetShort(offsetSheet);

                // BoundSheetレコードID以外が出現するまでが対象
                if (nRecordID != 0x85)
                {
                    break;
                }

                // Sheet 情報のオフセットを取得
                int sheetOffset = excelBufferNew.GetInt(offsetSheet + 4);

                // オフセットを増やす
                sheetOffset += offsetIncrement;

                excelBufferNew.SetInt(offsetSheet + 4, sheetOffset);

                // 次のレコード位置取得
                offsetSheet = excelBufferNew.GetBiffNextRecordOffset(offsetSheet);
            }
        }

        #endregion

        #endregion
    }
}
