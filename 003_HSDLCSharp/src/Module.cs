/*
 * Gives managed code raw access to native structures laid out with 32-bit pointers. It declares
 * native entry points and hand-implements the init, copy, compare and release operations for those
 * structures through fixed byte offsets. Strings inside the structures are BSTRs held in int-sized
 * fields, so each assign that replaces one frees the old value with SysFreeString before storing a
 * SysAllocString copy. The array helpers read the element pointer at offset 4 and the count at
 * offset 8. The serialize helpers branch on bit 0 of the int at offset 24 of the CArchive, handle
 * the count first, and then pass the element block to a chunked loop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.VisualC;
using ATL;

internal partial class Module
{
	/// <summary>
	/// Each extern below is marked Unmanaged with PreserveSig, so its body is native code and its
	/// integer or pointer result comes back unchanged. SuppressUnmanagedCodeSecurity removes the
	/// runtime's per-call permission check. InterlockedExchange is the Win32 atomic swap that
	/// InterlockedExchangePointer relies on further down.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int InterlockedExchange(int* _P0, int _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetACP();

	/// <summary>
	/// GetLocaleInfoA is the Win32 call that writes up to _P3 bytes of locale text into _P2 and
	/// returns the count written, or zero on failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetLocaleInfoA(uint _P0, uint _P1, sbyte* _P2, int _P3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetThreadLocale();

	/// <summary>
	/// GetVersionExW fills the structure passed in, and the caller must set that structure's size
	/// field before the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetVersionExW(_OSVERSIONINFOW* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CComBSTR* im(CComBSTR* _P0, char* _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CComBSTR* io(CComBSTR* _P0);

	/// <summary>
	/// SysAllocString and SysFreeString are the OLE Automation BSTR pair. The assign helpers below
	/// store strings from the first and release the strings they replace with the second.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe char* SysAllocString(char* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SysFreeString(char* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ip(void* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(uint _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CWinThread* AfxGetThread();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void __CxxUnregisterExceptionObject(void* _P0, int _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxRegisterExceptionObject(void* _P0, void* _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* iq(uint _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxDetectRethrow(void* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxExceptionFilter(void* _P0, void* _P1, int _P2, void* _P3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ir(CComBSTR* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int it(CDZClient* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int iu(CDZClientManager* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe char* iv(CSimpleStringT* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int iw(CComBSTR* _P0, char* _P1);

	/// <summary>
	/// AfxThrowInvalidArgException raises an MFC invalid-argument exception from native code. The
	/// GetAt helpers call it for indexes outside the array.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AfxThrowInvalidArgException();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IAtlStringMgr* AfxGetStringManager();

	/// <summary>
	/// This im overload takes a CComBSTR source, and RetrievalKeyAssign uses it for the string part
	/// of a key.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CComBSTR* im(CComBSTR* _P0, CComBSTR* _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IAtlStringMgr* ix(CSimpleStringT* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CComBSTR* io(CComBSTR* _P0, sbyte* _P1, IAtlStringMgr* _P2);

	/// <summary>
	/// The serializers call iy and ja when bit 0 of the archive's offset-24 int is set, and iz and
	/// jb when it is clear.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint iy(CArchive* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void iz(CArchive* _P0, uint _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ja(CArchive* _P0, void* _P1, uint _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void jb(CArchive* _P0, void* _P1, uint _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CSimpleStringT* jc(CSimpleStringT* _P0, IAtlStringMgr* _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jd(CDZClient* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CDZClient* je(CDZClient* _P0, CDZClientManager* _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jf(CDZClientManager* _P0, int _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jg(CDZClientManager* _P0, int _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jh(CDZClientManager* _P0, int _P1, uint* _P2, int _P3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ji(CDZClientManager* _P0, uint _P1, int _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jj(CDZClientManager* _P0, int _P1, uint* _P2, int _P3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jk(CDZClientManager* _P0, uint _P1, int _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jl(CDZClientManager* _P0, _stDZApplicationParameter_WRAP3* _P1, CComBSTR* _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CComBSTR* io(CComBSTR* _P0, CComBSTR* _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CComBSTR* im(CComBSTR* _P0, sbyte* _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jm(CDZClientManager* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CDZClientManager* jn(CDZClientManager* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void jo(CDZClientManager* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void jp(CDZClient* _P0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jq(CDZClientManager* _P0, void* _P1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int jr(CDZClientManager* _P0, stObjID* _P1, _stDZProjectParameter_WRAP* _P2);

	/// <summary>
	/// Zeroes all 48 bytes of an object id with one 8-byte write at offset 0 and ten 4-byte writes
	/// from 8 to 44. ObjectIdArrayGetAt and SerializeObjectIdElements use the same 48-byte stride.
	/// </summary>
	[SpecialName]
	public static unsafe STOBJECTID* StObjectIdInit(STOBJECTID* pThis)
	{
		*(long*)pThis = 0L;
		*(int*)((byte*)pThis + 8) = 0;
		*(int*)((byte*)pThis + 12) = 0;
		*(int*)((byte*)pThis + 16) = 0;
		*(int*)((byte*)pThis + 20) = 0;
		*(int*)((byte*)pThis + 24) = 0;
		*(int*)((byte*)pThis + 28) = 0;
		*(int*)((byte*)pThis + 32) = 0;
		*(int*)((byte*)pThis + 36) = 0;
		*(int*)((byte*)pThis + 40) = 0;
		*(int*)((byte*)pThis + 44) = 0;
		return pThis;
	}

	/// <summary>
	/// Fills the new id through StObjectIdAssign, so no prior init is needed: whenever the pointers
	/// differ, all 48 bytes are overwritten.
	/// </summary>
	[SpecialName]
	public static unsafe STOBJECTID* StObjectIdCopyInit(STOBJECTID* pThis, STOBJECTID* stInputObjectID)
	{
		StObjectIdAssign(pThis, (stObjID*)stInputObjectID);
		return pThis;
	}

	/// <summary>
	/// Compares the 48 bytes as one long followed by ten ints, stopping at the first mismatch.
	/// Returns 1 when every field matches and 0 otherwise.
	/// </summary>
	public static unsafe int StObjectIdEquals(STOBJECTID* pThis, stObjID* stInputObjectID)
	{
		int result = ((*(long*)pThis == *(long*)stInputObjectID && *(int*)((byte*)pThis + 8) == *(int*)((byte*)stInputObjectID + 8) && *(int*)((byte*)pThis + 12) == *(int*)((byte*)stInputObjectID + 12) && *(int*)((byte*)pThis + 16) == *(int*)((byte*)stInputObjectID + 16) && *(int*)((byte*)pThis + 20) == *(int*)((byte*)stInputObjectID + 20) && *(int*)((byte*)pThis + 24) == *(int*)((byte*)stInputObjectID + 24) && *(int*)((byte*)pThis + 28) == *(int*)((byte*)stInputObjectID + 28) && *(int*)((byte*)pThis + 32) == *(int*)((byte*)stInputObjectID + 32) && *(int*)((byte*)pThis + 36) == *(int*)((byte*)stInputObjectID + 36) && *(int*)((byte*)pThis + 40) == *(int*)((byte*)stInputObjectID + 40) && *(int*)((byte*)pThis + 44) == *(int*)((byte*)stInputObjectID + 44)) ? 1 : 0);
		return result;
	}

	/// <summary>
	/// Identical pointers give 1 without reading memory. Otherwise the field-wise result is
	/// normalized to exactly 1 or 0.
	/// </summary>
	public static unsafe int StObjectIdEquals(STOBJECTID* pThis, STOBJECTID* stInputObjectID)
	{
		int result2;
		if (stInputObjectID != pThis)
		{
			int result = StObjectIdEquals(pThis, (stObjID*)stInputObjectID);
			result2 = ((result == 0) ? 0 : 1);
		}
		else
		{
			result2 = 1;
		}
		return result2;
	}

	/// <summary>
	/// Inverse of the pointer overload of StObjectIdEquals: the same pointer gives 0, and distinct
	/// pointers give 1 only when some field differs.
	/// </summary>
	public static unsafe int StObjectIdNotEquals(STOBJECTID* pThis, STOBJECTID* stInputObjectID)
	{
		int equal;
		if (stInputObjectID != pThis)
		{
			int result = StObjectIdEquals(pThis, (stObjID*)stInputObjectID);
			equal = ((result == 0) ? 0 : 1);
		}
		else
		{
			equal = 1;
		}
		return (equal == 0) ? 1 : 0;
	}

	/// <summary>
	/// The pointer check turns self-assignment into a no-op. Otherwise it copies the same long and
	/// ten ints that StObjectIdInit zeroes, so all 48 bytes match the source afterward.
	/// </summary>
	public static unsafe STOBJECTID* StObjectIdAssign(STOBJECTID* pThis, stObjID* stInputObjectID)
	{
		if (pThis != stInputObjectID)
		{
			*(long*)pThis = *(long*)stInputObjectID;
			*(int*)((byte*)pThis + 8) = *(int*)((byte*)stInputObjectID + 8);
			*(int*)((byte*)pThis + 12) = *(int*)((byte*)stInputObjectID + 12);
			*(int*)((byte*)pThis + 16) = *(int*)((byte*)stInputObjectID + 16);
			*(int*)((byte*)pThis + 20) = *(int*)((byte*)stInputObjectID + 20);
			*(int*)((byte*)pThis + 24) = *(int*)((byte*)stInputObjectID + 24);
			*(int*)((byte*)pThis + 28) = *(int*)((byte*)stInputObjectID + 28);
			*(int*)((byte*)pThis + 32) = *(int*)((byte*)stInputObjectID + 32);
			*(int*)((byte*)pThis + 36) = *(int*)((byte*)stInputObjectID + 36);
			*(int*)((byte*)pThis + 40) = *(int*)((byte*)stInputObjectID + 40);
			*(int*)((byte*)pThis + 44) = *(int*)((byte*)stInputObjectID + 44);
		}
		return pThis;
	}

	/// <summary>
	/// Reinterprets the source as stObjID to reach the field-wise copy, since both overloads read
	/// the same 48-byte layout.
	/// </summary>
	public static unsafe STOBJECTID* StObjectIdAssign(STOBJECTID* pThis, STOBJECTID* stInputObjectID)
	{
		return StObjectIdAssign(pThis, (stObjID*)stInputObjectID);
	}

	/// <summary>
	/// Copies the ints at offsets 4 and 8, then replaces the string at offset 12: the old one is
	/// freed and the field cleared before a fresh copy of the source string is stored, so the two
	/// structures never share a BSTR. The self-assignment guard matters because freeing first would
	/// release the source's own string.
	/// </summary>
	public static unsafe stVersionEx* StVersionExAssign(stVersionEx* pThis, stVersionEx* st)
	{
		if (pThis != st)
		{
			*(int*)((byte*)pThis + 4) = *(int*)((byte*)st + 4);
			*(int*)((byte*)pThis + 8) = *(int*)((byte*)st + 8);
			// Offset 12 holds a 32-bit string pointer, read as unsigned so that zero means no
			// string to free.
			uint existing = (uint)(*(int*)((byte*)pThis + 12));
			if (existing != 0)
			{
				SysFreeString((char*)existing);
				*(int*)((byte*)pThis + 12) = 0;
			}
			*(int*)((byte*)pThis + 12) = (int)SysAllocString((char*)*(int*)((byte*)st + 12));
		}
		return pThis;
	}

	/// <summary>
	/// Zeroes all four ints of the destination first. Offset 0 is then copied directly, offset 4
	/// gets a new SysAllocString copy, and the source's ints at 8 and 12 go to fm together with the
	/// destination.
	/// </summary>
	[SpecialName]
	public static unsafe _ST_INTELLI_TREE_SELECTED_DATA_WRAP* IntelliTreeSelectedDataCopyInit(_ST_INTELLI_TREE_SELECTED_DATA_WRAP* pThis, _ST_INTELLI_TREE_SELECTED_DATA_WRAP* stSrc)
	{
		*(int*)pThis = 0;
		*(int*)((byte*)pThis + 4) = 0;
		*(int*)((byte*)pThis + 8) = 0;
		*(int*)((byte*)pThis + 12) = 0;
		*(int*)pThis = *(int*)stSrc;
		*(int*)((byte*)pThis + 4) = (int)SysAllocString((char*)*(int*)((byte*)stSrc + 4));
		fm(pThis, *(int*)((byte*)stSrc + 8), *(int*)((byte*)stSrc + 12));
		return pThis;
	}

	/// <summary>
	/// The same copy as IntelliTreeSelectedDataCopyInit without the zeroing step. Offset 4 is
	/// written with a new SysAllocString copy without first freeing what was there.
	/// </summary>
	public static unsafe void IntelliTreeSelectedDataCopy(_ST_INTELLI_TREE_SELECTED_DATA_WRAP* pThis, _ST_INTELLI_TREE_SELECTED_DATA_WRAP* stSrc)
	{
		*(int*)pThis = *(int*)stSrc;
		*(int*)((byte*)pThis + 4) = (int)SysAllocString((char*)*(int*)((byte*)stSrc + 4));
		fm(pThis, *(int*)((byte*)stSrc + 8), *(int*)((byte*)stSrc + 12));
	}

	/// <summary>
	/// Assigns a packed 46-byte record. A ushort at offset 4 pushes later fields onto 2-byte
	/// boundaries, which puts strings at 6, 10, 14, 26 and 34, ints at 0, 18, 22 and 30, and a long
	/// at 38. Each string frees and clears the destination, then copies only a non-null source, so
	/// a null source leaves a null destination.
	/// </summary>
	public static unsafe ST_DZ_DATAABS_SHOWDLG_INFO_WRAP* DataAbsShowDlgInfoAssign(ST_DZ_DATAABS_SHOWDLG_INFO_WRAP* pThis, ST_DZ_DATAABS_SHOWDLG_INFO_WRAP* info)
	{
		// The early return on self-assignment prevents each destination string from being freed
		// before it is read back as the source.
		if (pThis == info)
		{
			return pThis;
		}
		*(int*)pThis = *(int*)info;
		*(ushort*)((byte*)pThis + 4) = *(ushort*)((byte*)info + 4);
		// For example, if the destination holds a string at offset 6 and the source holds zero
		// there, the old string is freed, the field becomes 0, and nothing is allocated.
		uint existing6 = (uint)(*(int*)((byte*)pThis + 6));
		if (existing6 != 0)
		{
			SysFreeString((char*)existing6);
			*(int*)((byte*)pThis + 6) = 0;
		}
		uint incoming6 = (uint)(*(int*)((byte*)info + 6));
		if (incoming6 != 0)
		{
			*(int*)((byte*)pThis + 6) = (int)SysAllocString((char*)incoming6);
		}
		uint existing10 = (uint)(*(int*)((byte*)pThis + 10));
		if (existing10 != 0)
		{
			SysFreeString((char*)existing10);
			*(int*)((byte*)pThis + 10) = 0;
		}
		uint incoming10 = (uint)(*(int*)((byte*)info + 10));
		if (incoming10 != 0)
		{
			*(int*)((byte*)pThis + 10) = (int)SysAllocString((char*)incoming10);
		}
		uint existing14 = (uint)(*(int*)((byte*)pThis + 14));
		if (existing14 != 0)
		{
			SysFreeString((char*)existing14);
			*(int*)((byte*)pThis + 14) = 0;
		}
		uint incoming14 = (uint)(*(int*)((byte*)info + 14));
		if (incoming14 != 0)
		{
			*(int*)((byte*)pThis + 14) = (int)SysAllocString((char*)incoming14);
		}
		*(int*)((byte*)pThis + 18) = *(int*)((byte*)info + 18);
		*(int*)((byte*)pThis + 22) = *(int*)((byte*)info + 22);
		uint existing26 = (uint)(*(int*)((byte*)pThis + 26));
		if (existing26 != 0)
		{
			SysFreeString((char*)existing26);
			*(int*)((byte*)pThis + 26) = 0;
		}
		uint incoming26 = (uint)(*(int*)((byte*)info + 26));
		if (incoming26 != 0)
		{
			*(int*)((byte*)pThis + 26) = (int)SysAllocString((char*)incoming26);
		}
		*(int*)((byte*)pThis + 30) = *(int*)((byte*)info + 30);
		uint existing34 = (uint)(*(int*)((byte*)pThis + 34));
		if (existing34 != 0)
		{
			SysFreeString((char*)existing34);
			*(int*)((byte*)pThis + 34) = 0;
		}
		uint incoming34 = (uint)(*(int*)((byte*)info + 34));
		if (incoming34 != 0)
		{
			*(int*)((byte*)pThis + 34) = (int)SysAllocString((char*)incoming34);
		}
		*(long*)((byte*)pThis + 38) = *(long*)((byte*)info + 38);
		return pThis;
	}

	/// <summary>
	/// Follows the same free-then-copy pattern on a 62-byte packed record. The layout is a long at
	/// 0, an int at 8, a ushort at 12, strings at 14, 18, 30 and 46, and ints at 22, 26, 34, 38,
	/// 42, 50, 54 and 58.
	/// </summary>
	public static unsafe ST_DZ_DATAABS_SHOWPLCDLG_INFO_WRAP* DataAbsShowPlcDlgInfoAssign(ST_DZ_DATAABS_SHOWPLCDLG_INFO_WRAP* pThis, ST_DZ_DATAABS_SHOWPLCDLG_INFO_WRAP* info)
	{
		// The self-assignment guard stops strings from being freed before they are duplicated.
		if (pThis == info)
		{
			return pThis;
		}
		*(long*)pThis = *(long*)info;
		*(int*)((byte*)pThis + 8) = *(int*)((byte*)info + 8);
		*(ushort*)((byte*)pThis + 12) = *(ushort*)((byte*)info + 12);
		uint existing14 = (uint)(*(int*)((byte*)pThis + 14));
		if (existing14 != 0)
		{
			SysFreeString((char*)existing14);
			*(int*)((byte*)pThis + 14) = 0;
		}
		uint incoming14 = (uint)(*(int*)((byte*)info + 14));
		if (incoming14 != 0)
		{
			*(int*)((byte*)pThis + 14) = (int)SysAllocString((char*)incoming14);
		}
		uint existing18 = (uint)(*(int*)((byte*)pThis + 18));
		if (existing18 != 0)
		{
			SysFreeString((char*)existing18);
			*(int*)((byte*)pThis + 18) = 0;
		}
		uint incoming18 = (uint)(*(int*)((byte*)info + 18));
		if (incoming18 != 0)
		{
			*(int*)((byte*)pThis + 18) = (int)SysAllocString((char*)incoming18);
		}
		*(int*)((byte*)pThis + 22) = *(int*)((byte*)info + 22);
		*(int*)((byte*)pThis + 26) = *(int*)((byte*)info + 26);
		uint existing30 = (uint)(*(int*)((byte*)pThis + 30));
		if (existing30 != 0)
		{
			SysFreeString((char*)existing30);
			*(int*)((byte*)pThis + 30) = 0;
		}
		uint incoming30 = (uint)(*(int*)((byte*)info + 30));
		if (incoming30 != 0)
		{
			*(int*)((byte*)pThis + 30) = (int)SysAllocString((char*)incoming30);
		}
		*(int*)((byte*)pThis + 34) = *(int*)((byte*)info + 34);
		*(int*)((byte*)pThis + 38) = *(int*)((byte*)info + 38);
		*(int*)((byte*)pThis + 42) = *(int*)((byte*)info + 42);
		uint existing46 = (uint)(*(int*)((byte*)pThis + 46));
		if (existing46 != 0)
		{
			SysFreeString((char*)existing46);
			*(int*)((byte*)pThis + 46) = 0;
		}
		uint incoming46 = (uint)(*(int*)((byte*)info + 46));
		if (incoming46 != 0)
		{
			*(int*)((byte*)pThis + 46) = (int)SysAllocString((char*)incoming46);
		}
		*(int*)((byte*)pThis + 50) = *(int*)((byte*)info + 50);
		*(int*)((byte*)pThis + 54) = *(int*)((byte*)info + 54);
		*(int*)((byte*)pThis + 58) = *(int*)((byte*)info + 58);
		return pThis;
	}

	/// <summary>
	/// Calls io on the member at offset 4, and ApplicationParameterRelease calls ir at that same
	/// offset. The two must be paired on one structure, and a change of offset must be made in
	/// both.
	/// </summary>
	[SpecialName]
	public static unsafe _stDZApplicationParameter_WRAP3* ApplicationParameterInit(_stDZApplicationParameter_WRAP3* pThis)
	{
		io((CComBSTR*)((byte*)pThis + 4));
		return pThis;
	}

	public static unsafe void ApplicationParameterRelease(_stDZApplicationParameter_WRAP3* pThis)
	{
		ir((CComBSTR*)((byte*)pThis + 4));
	}

	/// <summary>
	/// Uses the same pairing as ApplicationParameterInit, with DbWorkspaceRelease calling ir on the
	/// member at offset 4.
	/// </summary>
	[SpecialName]
	public static unsafe stDZDBWorkspaceWrap* DbWorkspaceInit(stDZDBWorkspaceWrap* pThis)
	{
		io((CComBSTR*)((byte*)pThis + 4));
		return pThis;
	}

	public static unsafe void DbWorkspaceRelease(stDZDBWorkspaceWrap* pThis)
	{
		ir((CComBSTR*)((byte*)pThis + 4));
	}

	/// <summary>
	/// The string member sits at offset 1, right after a one-byte field. That gives the 5-byte
	/// element size (1 + 4) that SerializeRetrievalKeyElements steps by.
	/// </summary>
	[SpecialName]
	public static unsafe _stRetrievalKeyWWrap* RetrievalKeyInit(_stRetrievalKeyWWrap* pThis)
	{
		io((CComBSTR*)((byte*)pThis + 1));
		return pThis;
	}

	/// <summary>
	/// Pairs with RetrievalKeyInit on the same offset-1 member, and RetrievalKeyDeletingRelease
	/// also goes through here.
	/// </summary>
	public static unsafe void RetrievalKeyRelease(_stRetrievalKeyWWrap* pThis)
	{
		ir((CComBSTR*)((byte*)pThis + 1));
	}

	/// <summary>
	/// The CComBSTR sits at offset 0 of this record, so ir receives the structure pointer itself.
	/// </summary>
	public static unsafe void DeviceCommentDataRelease(_STDEVCMNTDATAWRAP* pThis)
	{
		ir((CComBSTR*)pThis);
	}

	/// <summary>
	/// Returns true exactly when iw returns nonzero for str1 and the char pointer that iv yields
	/// from str2. The int is narrowed to a byte to match the U1 return marshaling.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool BstrEquals(CComBSTR* str1, CComBSTR* str2)
	{
		int result = ((iw(str1, iv((CSimpleStringT*)str2)) == 0) ? 0 : 1);
		return (byte)result != 0;
	}

	/// <summary>
	/// The element count lives at offset 8 of the array, next to the data pointer at offset 4 that
	/// GetAt uses.
	/// </summary>
	public static unsafe int ObjectIdArrayGetSize(CSimpleArray_STOBJECTID* pThis)
	{
		return *(int*)((byte*)pThis + 8);
	}

	/// <summary>
	/// Checks the index against the count at offset 8, then returns base plus index times 48; a
	/// base of 0x1000 with index 2 gives 0x1060. Negative or too-large indexes go to
	/// AfxThrowInvalidArgException, and the null after that call is reached only if it returns.
	/// </summary>
	public static unsafe STOBJECTID* ObjectIdArrayGetAt(CSimpleArray_STOBJECTID* pThis, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)pThis + 8))
		{
			return (STOBJECTID*)(nIndex * 48 + *(int*)((byte*)pThis + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// When bit 0 of the archive's offset-24 int is set, the value from iy goes to hm with -1; when
	/// it is clear, the current count goes to iz. The pointer and count are read again afterward,
	/// so the element step works on whatever hm leaves in the array.
	/// </summary>
	public static unsafe void ObjectIdArraySerialize(CSimpleArray_STOBJECTID* pThis, CArchive* archive)
	{
		if ((*(int*)((byte*)archive + 24) & 1) != 0)
		{
			uint count = iy(archive);
			hm(pThis, (int)count, -1);
		}
		else
		{
			iz(archive, (uint)(*(int*)((byte*)pThis + 8)));
		}
		SerializeObjectIdElements(archive, (STOBJECTID*)*(int*)((byte*)pThis + 4), *(int*)((byte*)pThis + 8));
	}

	/// <summary>
	/// Reads the same offset-8 count field as ObjectIdArrayGetSize.
	/// </summary>
	public static unsafe int GlobalVariableElementArrayGetSize(CSimpleArray__STDZGLOBALVARIABLEELEMENTDATA2WRAP* pThis)
	{
		return *(int*)((byte*)pThis + 8);
	}

	/// <summary>
	/// Uses a 96-byte stride: index 3 over a base of 0x2000 gives 0x2000 + 288 = 0x2120.
	/// </summary>
	public static unsafe _STDZGLOBALVARIABLEELEMENTDATA2WRAP* GlobalVariableElementArrayGetAt(CSimpleArray__STDZGLOBALVARIABLEELEMENTDATA2WRAP* pThis, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)pThis + 8))
		{
			return (_STDZGLOBALVARIABLEELEMENTDATA2WRAP*)(nIndex * 96 + *(int*)((byte*)pThis + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Follows the same count-then-elements order as ObjectIdArraySerialize, with ho on the bit-set
	/// branch and 96-byte elements.
	/// </summary>
	public static unsafe void GlobalVariableElementArraySerialize(CSimpleArray__STDZGLOBALVARIABLEELEMENTDATA2WRAP* pThis, CArchive* archive)
	{
		if ((*(int*)((byte*)archive + 24) & 1) != 0)
		{
			uint count = iy(archive);
			ho(pThis, (int)count, -1);
		}
		else
		{
			iz(archive, (uint)(*(int*)((byte*)pThis + 8)));
		}
		SerializeGlobalVariableElements(archive, (_STDZGLOBALVARIABLEELEMENTDATA2WRAP*)*(int*)((byte*)pThis + 4), *(int*)((byte*)pThis + 8));
	}

	/// <summary>
	/// Follows the same order again, with hq on the bit-set branch and 5-byte retrieval key
	/// elements.
	/// </summary>
	public static unsafe void RetrievalKeyArraySerialize(CSimpleArray__stRetrievalKeyWWrap* pThis, CArchive* archive)
	{
		if ((*(int*)((byte*)archive + 24) & 1) != 0)
		{
			uint count = iy(archive);
			hq(pThis, (int)count, -1);
		}
		else
		{
			iz(archive, (uint)(*(int*)((byte*)pThis + 8)));
		}
		SerializeRetrievalKeyElements(archive, (_stRetrievalKeyWWrap*)*(int*)((byte*)pThis + 4), *(int*)((byte*)pThis + 8));
	}

	public static unsafe int DeviceAssignmentArrayGetSize(CSimpleArray__STDEVASGNDATAWRAP* pThis)
	{
		return *(int*)((byte*)pThis + 8);
	}

	/// <summary>
	/// Uses a 20-byte stride: index 1 over a base of 0x3000 gives 0x3014.
	/// </summary>
	public static unsafe _stDeviceAssignmentDataWrap* DeviceAssignmentArrayGetAt(CSimpleArray__STDEVASGNDATAWRAP* pThis, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)pThis + 8))
		{
			return (_stDeviceAssignmentDataWrap*)(nIndex * 20 + *(int*)((byte*)pThis + 4));
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Follows the same order as the other array serializers, with ht on the bit-set branch and
	/// 20-byte elements.
	/// </summary>
	public static unsafe void DeviceAssignmentArraySerialize(CSimpleArray__STDEVASGNDATAWRAP* pThis, CArchive* archive)
	{
		if ((*(int*)((byte*)archive + 24) & 1) != 0)
		{
			uint count = iy(archive);
			ht(pThis, (int)count, -1);
		}
		else
		{
			iz(archive, (uint)(*(int*)((byte*)pThis + 8)));
		}
		SerializeDeviceAssignmentElements(archive, (_stDeviceAssignmentDataWrap*)*(int*)((byte*)pThis + 4), *(int*)((byte*)pThis + 8));
	}

	/// <summary>
	/// Always runs RetrievalKeyRelease, then calls the native delete only when bit 0 of flags is
	/// set. The returned pointer must not be dereferenced after a deleting call.
	/// </summary>
	public static unsafe void* RetrievalKeyDeletingRelease(_stRetrievalKeyWWrap* pThis, uint flags)
	{
		RetrievalKeyRelease(pThis);
		if ((flags & 1) != 0)
		{
			delete(pThis);
		}
		return pThis;
	}

	/// <summary>
	/// Moves the block in chunks so each byte count stays within the signed 32-bit range:
	/// 44,739,242 × 48 = 2,147,483,616, just under 2,147,483,647. The outer count check stops a
	/// zero count from making a zero-byte call.
	/// </summary>
	public static unsafe void SerializeObjectIdElements(CArchive* ar, STOBJECTID* pElements, int nCount)
	{
		// When the flag bit is clear the data goes through jb, and when it is set through ja;
		// otherwise the two branches are identical.
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			STOBJECTID* ptr = pElements;
			if ((uint)nCount > 0)
			{
				do
				{
					// For example, 50,000,000 elements take two passes: 44,739,242 elements
					// (2,147,483,616 bytes), then 5,260,758 elements (252,516,384 bytes). ptr
					// advances by the first byte count between the passes.
					uint chunk = ((remaining < 44739242) ? remaining : 44739242);
					uint byteCount = chunk * 48;
					jb(ar, ptr, byteCount);
					remaining -= chunk;
					ptr = (STOBJECTID*)((byte*)ptr + byteCount);
				}
				while (remaining > 0);
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			STOBJECTID* ptr = pElements;
			if ((uint)nCount > 0)
			{
				do
				{
					uint chunk = ((remaining < 44739242) ? remaining : 44739242);
					uint byteCount = chunk * 48;
					ja(ar, ptr, byteCount);
					remaining -= chunk;
					ptr = (STOBJECTID*)((byte*)ptr + byteCount);
				}
				while (remaining > 0);
			}
		}
	}

	/// <summary>
	/// Uses the same chunking for 96-byte elements, where 22,369,621 × 96 = 2,147,483,616 keeps
	/// each pass under 2,147,483,647 bytes.
	/// </summary>
	public static unsafe void SerializeGlobalVariableElements(CArchive* ar, _STDZGLOBALVARIABLEELEMENTDATA2WRAP* pElements, int nCount)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			_STDZGLOBALVARIABLEELEMENTDATA2WRAP* ptr = pElements;
			if ((uint)nCount > 0)
			{
				do
				{
					uint chunk = ((remaining < 22369621) ? remaining : 22369621);
					uint byteCount = chunk * 96;
					jb(ar, ptr, byteCount);
					remaining -= chunk;
					ptr = (_STDZGLOBALVARIABLEELEMENTDATA2WRAP*)((byte*)ptr + byteCount);
				}
				while (remaining > 0);
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			_STDZGLOBALVARIABLEELEMENTDATA2WRAP* ptr = pElements;
			if ((uint)nCount > 0)
			{
				do
				{
					uint chunk = ((remaining < 22369621) ? remaining : 22369621);
					uint byteCount = chunk * 96;
					ja(ar, ptr, byteCount);
					remaining -= chunk;
					ptr = (_STDZGLOBALVARIABLEELEMENTDATA2WRAP*)((byte*)ptr + byteCount);
				}
				while (remaining > 0);
			}
		}
	}

	/// <summary>
	/// Uses the same chunking for 5-byte elements, where 429,496,729 × 5 = 2,147,483,645 is the
	/// largest multiple of 5 not above 2,147,483,647.
	/// </summary>
	public static unsafe void SerializeRetrievalKeyElements(CArchive* ar, _stRetrievalKeyWWrap* pElements, int nCount)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			_stRetrievalKeyWWrap* ptr = pElements;
			if ((uint)nCount > 0)
			{
				do
				{
					uint chunk = ((remaining < 429496729) ? remaining : 429496729);
					uint byteCount = chunk * 5;
					jb(ar, ptr, byteCount);
					remaining -= chunk;
					ptr = (_stRetrievalKeyWWrap*)((byte*)ptr + byteCount);
				}
				while (remaining > 0);
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			_stRetrievalKeyWWrap* ptr = pElements;
			if ((uint)nCount > 0)
			{
				do
				{
					uint chunk = ((remaining < 429496729) ? remaining : 429496729);
					uint byteCount = chunk * 5;
					ja(ar, ptr, byteCount);
					remaining -= chunk;
					ptr = (_stRetrievalKeyWWrap*)((byte*)ptr + byteCount);
				}
				while (remaining > 0);
			}
		}
	}

	/// <summary>
	/// Uses the same chunking for 20-byte elements, where 107,374,182 × 20 = 2,147,483,640.
	/// </summary>
	public static unsafe void SerializeDeviceAssignmentElements(CArchive* ar, _stDeviceAssignmentDataWrap* pElements, int nCount)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			_stDeviceAssignmentDataWrap* ptr = pElements;
			if ((uint)nCount > 0)
			{
				do
				{
					uint chunk = ((remaining < 107374182) ? remaining : 107374182);
					uint byteCount = chunk * 20;
					jb(ar, ptr, byteCount);
					remaining -= chunk;
					ptr = (_stDeviceAssignmentDataWrap*)((byte*)ptr + byteCount);
				}
				while (remaining > 0);
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			_stDeviceAssignmentDataWrap* ptr = pElements;
			if ((uint)nCount > 0)
			{
				do
				{
					uint chunk = ((remaining < 107374182) ? remaining : 107374182);
					uint byteCount = chunk * 20;
					ja(ar, ptr, byteCount);
					remaining -= chunk;
					ptr = (_stDeviceAssignmentDataWrap*)((byte*)ptr + byteCount);
				}
				while (remaining > 0);
			}
		}
	}

	/// <summary>
	/// Copies the one-byte field at offset 0 directly and passes both offset-1 string members to
	/// im.
	/// </summary>
	public static unsafe _stRetrievalKeyWWrap* RetrievalKeyAssign(_stRetrievalKeyWWrap* pThis, _stRetrievalKeyWWrap* s)
	{
		*(byte*)pThis = *(byte*)s;
		im((CComBSTR*)((byte*)pThis + 1), (CComBSTR*)((byte*)s + 1));
		return pThis;
	}

	/// <summary>
	/// hy, hz and ig have empty bodies, so calling them changes nothing.
	/// </summary>
	public static unsafe void hy(CObject* pThis, CDumpContext* dc)
	{
	}

	public static unsafe void hz(CObject* pThis)
	{
	}

	public static unsafe void delete(void* pointer, void* place)
	{
	}

	public static unsafe void* @new(uint size, void* _P)
	{
		return _P;
	}

	/// <summary>
	/// Forwards to the native AfxGetStringManager.
	/// </summary>
	public static unsafe IAtlStringMgr* GetDefaultStringManager()
	{
		return AfxGetStringManager();
	}

	public static unsafe void* Allocate(uint nSize)
	{
		void* result = @new(nSize);
		return result;
	}

	/// <summary>
	/// Always returns the constant 3.
	/// </summary>
	public static uint id()
	{
		return 3u;
	}

	/// <summary>
	/// Passes pointers through InterlockedExchange as 32-bit ints, matching the int-sized pointer
	/// fields used throughout this class. The previous value at pp comes back as the result.
	/// </summary>
	public unsafe static void* InterlockedExchangePointer(void** pp, void* pNew)
	{
		void* result = (void*)InterlockedExchange((int*)pp, (int)pNew);
		return result;
	}

	public static unsafe void ig(CObject* pThis)
	{
	}

	/// <summary>
	/// Returns pThis without writing to it.
	/// </summary>
	[SpecialName]
	public static unsafe CObject* CObjectInit(CObject* pThis)
	{
		return pThis;
	}

	public static unsafe void Deallocate(void* pointer)
	{
		delete(pointer);
	}

	/// <summary>
	/// Copies the single 8-byte value.
	/// </summary>
	[SpecialName]
	public static unsafe CFileTimeSpan* FileTimeSpanCopyInit(CFileTimeSpan* pThis, CFileTimeSpan* span)
	{
		*(long*)pThis = *(long*)span;
		return pThis;
	}

	/// <summary>
	/// Calls io on the member at offset 20 of the new archive and reads nothing from arSrc.
	/// </summary>
	[SpecialName]
	public static unsafe CArchive* ArchiveCopyInit(CArchive* pThis, CArchive* arSrc)
	{
		io((CComBSTR*)((byte*)pThis + 20));
		return pThis;
	}

	/// <summary>
	/// Returns pThis without reading dcSrc or writing any field.
	/// </summary>
	[SpecialName]
	public static unsafe CDumpContext* DumpContextCopyInit(CDumpContext* pThis, CDumpContext* dcSrc)
	{
		return pThis;
	}
}
