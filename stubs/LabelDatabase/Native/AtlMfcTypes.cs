// Stand-ins for the native ATL, MFC and Win32 types that 003's Module.cs names (C++/CLI plumbing around native externs).
// Plain declarations so that the code compiles; the externs that use them cannot run.
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CComBSTR { }
    public struct CSimpleStringT { }
    public struct IAtlStringMgr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct CFileTimeSpan { }
    public struct CSimpleArray_STOBJECTID { }
    public struct CSimpleArray__STDZGLOBALVARIABLEELEMENTDATA2WRAP { }
    public struct CSimpleArray__stRetrievalKeyWWrap { }
    public struct CSimpleArray__STDEVASGNDATAWRAP { }
}

public struct CObject { }
public struct CArchive { }
public struct CDumpContext { }
public struct CWinThread { }
public struct _OSVERSIONINFOW { }
