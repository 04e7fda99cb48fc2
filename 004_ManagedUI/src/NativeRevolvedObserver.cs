/*
 * Holds a pointer to a native observer block for the revolved model, resets it through Module1,
 * and routes disposal to Destructor or Finalizer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using ManagedUI.Interop;

public sealed partial class NativeRevolvedObserver : IDisposable
	{
		private unsafe NativeInterop . NativeBlock0573* pPtr ;

		/// <summary>
		/// Releases the native observer through Module1; KeepAlive prevents finalization
		/// during the call.
		/// </summary>
		public unsafe void reset ( ) { Module1 . ResetRevolvedObserver ( pPtr ) ; GC . KeepAlive ( this ) ; }

		/// <summary>
		/// When disposing is true, Destructor runs; when it is false, Finalizer runs instead.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected void Dispose ( [ MarshalAs ( UnmanagedType . U1 ) ] bool disposing ) { if ( disposing ) { Destructor ( ) ; } else { Finalizer ( ) ; } }

		public void Dispose ( ) { Dispose ( true ) ; GC . SuppressFinalize ( this ) ; GC . KeepAlive ( this ) ; }
	}
