/*
 * Flag values for unit file attributes that can be combined bitwise. NORMAL is zero, meaning no
 * flag is set.
 */
using System;

namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// Unitファイルの属性の定義
    /// </summary>
    [Flags()]
    public enum UnitFileAttributes : int
    {
        NORMAL      = 0x0000,
        READONLY    = 0x0001,
        HIDDEN      = 0x0002,
        SYSTEM      = 0x0004,
        DIRECTORY   = 0x0008,
        ARCHIVE     = 0x0010
    }
}
