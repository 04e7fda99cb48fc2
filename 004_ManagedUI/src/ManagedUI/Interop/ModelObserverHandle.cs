using System;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Holds the native pointer to the model observer.
    /// </summary>
    public sealed partial class ModelObserverHandle : IDisposable
    {
        /// <summary>
        /// Holds the native pointer.
        /// </summary>
        private unsafe NativeInterop.NativeBlock0262* pPtr;

        /// <summary>
        /// Resets the native pointer.
        /// </summary>
        public unsafe void reset()
        {
            // Resets the native observer; the pPtr field keeps its value.
            Module1.ResetModelObserver(pPtr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Forwards Dispose requests.
        /// </summary>
        /// <param name="isDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose(bool isDisposing)
        {
            // The managed and the finalizer path release different resources, and only one of them
            // runs.
            if (isDisposing)
            {
                ReleaseManagedResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        /// <summary>
        /// Releases the resources (if any) associated with this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
