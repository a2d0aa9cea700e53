/*
 * Holds one file entry: name, size in bytes, last write time and attributes.
 * ParseGetFileListRspParm builds one per listed entry. All four values are set once by the
 * constructor and exposed only through getters, so an instance does not change after creation.
 */
using System;

namespace GalleRex.HsDataLoggerUnit
{
	public class UnitFileInfo
	{
		//---------------------------------------------------------------------
		// フィールド
		//---------------------------------------------------------------------
		private string PropName;
		private long PropLength;
		private DateTime PropLastWriteTime;
		private UnitFileAttributes PropAttributes;

		//---------------------------------------------------------------------
		// コンストラクタ
		//---------------------------------------------------------------------
		public UnitFileInfo(string name, long length, DateTime lastWriteTime, UnitFileAttributes attributes)
		{
			// Values are stored as given, with no checks.
			PropName = name;
			PropLength = length;
			PropLastWriteTime = lastWriteTime;
			PropAttributes = attributes;
		}

		//---------------------------------------------------------------------
		// プロパティ
		//---------------------------------------------------------------------
		public string Name
		{
			get { return PropName; }
		}

		public long Length
		{
			get { return PropLength; }
		}

		public DateTime LastWriteTime
		{
			get { return PropLastWriteTime; }
		}

		public UnitFileAttributes Attributes
		{
			get { return PropAttributes; }
		}
	}
}
