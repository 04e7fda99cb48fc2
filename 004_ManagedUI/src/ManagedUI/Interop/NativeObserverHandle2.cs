using System;

namespace ManagedUI.Interop
{
	public sealed unsafe partial class NativeObserverHandle2 : IDisposable
	{
		private NativeInterop.NativeBlock012* pPtr;

		/// <summary>
		/// Resets the native observer held at pPtr; KeepAlive stops collection before the native
		/// call returns.
		/// </summary>
		public void reset()
		{
			Module1.ResetNativeObserverHandle2(pPtr);
			GC.KeepAlive(this);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected void Dispose(System.Boolean disposing)
		{
			// The finalizer path releases only unmanaged state, because other managed objects may
			// already be finalized.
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
		/// Disposing releases the native observer and then suppresses the now-redundant finalizer.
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
