/*
 * Holds the data for one Excel report: an info object, the bytes of an edit file and a form file,
 * and a 64-entry integer offset table, with Clone making an independent copy of each.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    [Serializable]
	public class ReportExcelData : ICloneable
	{
		private const UInt16 CLASS_CODE = 0x1133;


		/// <summary>Excelデータ個別情報</summary>
		private ReportExcelInfo _reportExcelInfo;

		/// <summary>Excel編集ファイル</summary>
		private byte[] _excelEditFile;

		/// <summary>Excelフォームファイル</summary>
		private byte[] _excelFormFile;

		/// <summary>ファイルオフセットテーブル配列</summary>
		private int[] _iFileOffsetArray;

		///***************************************************************************
		/// ConstractorByN Summary		:	コンストラクタ
		/// </summary>
		///***************************************************************************
		public ReportExcelData()
		{
			//------------------------
			// 変数初期化
			//------------------------
			_reportExcelInfo = new ReportExcelInfo();
			// Both byte arrays start null and stay null until assigned; Clone copies them only
			// when they are present.
			_excelEditFile = null;
			_excelFormFile = null;
			// The offset table starts as 64 zeros.
			_iFileOffsetArray = new int[64];
        }
		/// <summary>
		/// _reportExcelInfo
		/// </summary>
		public ReportExcelInfo ReportExcelInfo
		{
			get { return _reportExcelInfo; }
			set { _reportExcelInfo = value; }
		}

		/// <summary>
		/// _excelEditFile
		/// </summary>
		public byte[] ExcelEditFile
		{
			get { return _excelEditFile; }
			set { _excelEditFile = value; }
		}
		/// <summary>
		/// _excelFormFile
		/// </summary>
		public byte[] ExcelFormFile
		{
			get { return _excelFormFile; }
			set { _excelFormFile = value; }
		}
		/// <summary>
		/// _iFileOffsetArray
		/// </summary>
		public int[] IFileOffsetArray
		{
			get { return _iFileOffsetArray; }
			set { _iFileOffsetArray = value; }
		}

		
		public object Clone()
		{
			//クローン作成
			ReportExcelData wkreportexceldata = new ReportExcelData();

			if (_reportExcelInfo != null)
			{
				wkreportexceldata.ReportExcelInfo = (ReportExcelInfo)_reportExcelInfo.Clone();
			}
			else
			{
				wkreportexceldata.ReportExcelInfo = null;
			}
			if (_excelEditFile != null)
			{
				// A new array of the same length is filled by Array.Copy, so byte edits on the
				// copy leave the source file data unchanged.
				wkreportexceldata.ExcelEditFile = new byte[_excelEditFile.Length];
				Array.Copy(_excelEditFile, wkreportexceldata.ExcelEditFile, _excelEditFile.Length);
			}
			if (_excelFormFile != null)
			{
				wkreportexceldata.ExcelFormFile = new byte[_excelFormFile.Length];
				Array.Copy(_excelFormFile, wkreportexceldata.ExcelFormFile, _excelFormFile.Length);
			}

			// If the source table is null, the clone keeps the constructor's 64 zeros instead of
			// null, so a null table does not survive cloning; a non-null table is copied at its
			// own length.
			if (_iFileOffsetArray != null)
			{
				wkreportexceldata.IFileOffsetArray = new int[_iFileOffsetArray.Length];
				Array.Copy(_iFileOffsetArray, wkreportexceldata.IFileOffsetArray, _iFileOffsetArray.Length);
			}
			return wkreportexceldata;
		}
	}
}
