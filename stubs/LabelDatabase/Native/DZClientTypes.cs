// Stand-ins for the native types of the engineering tool's label database client (DZClient) that 003's Module.cs and
// CHSDLDZClientManager name. Plain declarations (sizes as the code's offsets show) so that the code compiles.
using System.Runtime.InteropServices;

public struct CDZClientManager { }
public struct CDZClient { }
[StructLayout(LayoutKind.Sequential, Size = 48)] public struct STOBJECTID { }
[StructLayout(LayoutKind.Sequential, Size = 48)] public struct stObjID { }
public struct stVersionEx { }
public struct _stDZApplicationParameter_WRAP3 { }
public struct _stDZProjectParameter_WRAP { }
public struct stDZDBWorkspaceWrap { }
[StructLayout(LayoutKind.Sequential, Size = 5)] public struct _stRetrievalKeyWWrap { }
public struct _STDEVCMNTDATAWRAP { }
[StructLayout(LayoutKind.Sequential, Size = 96)] public struct _STDZGLOBALVARIABLEELEMENTDATA2WRAP { }
[StructLayout(LayoutKind.Sequential, Size = 20)] public struct _stDeviceAssignmentDataWrap { }
public struct _ST_INTELLI_TREE_SELECTED_DATA_WRAP { }
public struct ST_DZ_DATAABS_SHOWDLG_INFO_WRAP { }
public struct ST_DZ_DATAABS_SHOWPLCDLG_INFO_WRAP { }
