using System;

namespace ManagedUI.Interop
{
	public sealed unsafe partial class NativeModelHandle3 : IDisposable
	{
		private NativeInterop.NativeCellCedar* pPtr;

		/// <summary>
		/// Reads the first pointer stored in the native block, so pPtr must be valid; it is not
		/// checked for null.
		/// </summary>
		public NativeModel* get()
		{
			NativeModel* result = *(NativeModel**)pPtr;
			// Keeps this handle reachable until the pointer is read, so the finalizer cannot free
			// the native block mid-call.
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The member-selection form mirrors get() and returns the same pointer.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public NativeModel* op_MemberSelection()
		{
			NativeModel* result = *(NativeModel**)pPtr;
			GC.KeepAlive(this);
			return result;
		}

		public void reset()
		{
			Module1.ResetNativeModelHandle3(pPtr);
			GC.KeepAlive(this);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected void Dispose(System.Boolean disposing)
		{
			// Deterministic and finalizer paths use separate native release routines; the
			// finalizer path must not touch other managed objects.
			if (disposing)
			{
				this.ReleaseOnDispose();
			}
			else
			{
				// This is a finalizer call - cleanup unmanaged resources only.
				this.ReleaseOnFinalize();
			}
		}

		/// <summary>
		/// Dispose(true) runs before SuppressFinalize, so if the release throws the finalizer is
		/// still pending as a fallback.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// Since the JIT extends the scope of local pointers to the end of the method,
			// this ensures that the memory isn't cleaned up due to GCs prior to arriving at
			// this call.
			GC.KeepAlive(this);
		}

	}
}
