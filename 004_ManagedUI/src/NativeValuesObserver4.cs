/*
 * Holds a pointer to a native values-observer record. op_MemberSelection reads the record's first
 * pointer-sized slot as a NativeBlockSmall49 pointer. EditableValueViewModel9 passes that pointer
 * to DetachValuesObserver before it calls reset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using ManagedUI.Interop;

public sealed partial class NativeValuesObserver4 : IDisposable
{
	private unsafe NativeInterop . NativeRecord073* pPtr ;

	/// <summary>
	/// The cast reinterprets the stored address, so pPtr must be non-null and point to a live
	/// record.
	/// </summary>
	[SpecialName]
	public unsafe ManagedUI . Interop . NativeBlockSmall49 * op_MemberSelection ( ) { NativeBlockSmall49 * ptr = (NativeBlockSmall49 *) * ( (void * *) pPtr ) ; GC . KeepAlive ( this ) ; return ptr ; }

	public unsafe void reset ( ) { Module1 . ResetValuesObserver ( pPtr ) ; GC . KeepAlive ( this ) ; }

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose ( [ MarshalAs ( UnmanagedType . U1 ) ] bool disposing ) { if ( disposing ) { Destructor ( ) ; } else { Finalizer ( ) ; } }

	public void Dispose ( ) { Dispose ( true ) ; GC . SuppressFinalize ( this ) ; GC . KeepAlive ( this ) ; }
}
