/*
 * Declares native entry points on the partial Module class. Each method is extern with no managed
 * body and is marked as implemented in unmanaged code, so a call goes straight to native code.
 */
using System.Runtime.CompilerServices;
using System.Security;
using ATL;

// 他の native 関数と同じく本体のない native 関数（ATL CSimpleArray のサイズ変更、ツリー選択データの設定）
internal partial class Module
{
	/// <summary>
	/// Each declaration takes a pointer to a native structure plus two int arguments, which is why
	/// unsafe is needed. PreserveSig keeps the native signature as written, and
	/// SuppressUnmanagedCodeSecurity skips the runtime's permission stack walk on each call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void fm(_ST_INTELLI_TREE_SELECTED_DATA_WRAP* _P0, int _P1, int _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hm(CSimpleArray_STOBJECTID* _P0, int _P1, int _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ho(CSimpleArray__STDZGLOBALVARIABLEELEMENTDATA2WRAP* _P0, int _P1, int _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hq(CSimpleArray__stRetrievalKeyWWrap* _P0, int _P1, int _P2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ht(CSimpleArray__STDEVASGNDATAWRAP* _P0, int _P1, int _P2);
}
