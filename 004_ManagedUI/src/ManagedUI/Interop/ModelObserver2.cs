using System;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    public sealed partial class ModelObserver2 : IDisposable
    {
        #region [ Fields ]

        /// <summary>
        /// Pointer to the native holder.
        /// </summary>
        private unsafe NativeInterop.NativeBlock1054* pPtr;

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Release reference to the held object and make this instance
        /// point to no content.
        /// </summary>
        public unsafe void reset()
        {
            // Drops the native observer reference while the managed wrapper stays alive until
            // Dispose.
            global::Module1.ResetOffsetDirectionObserver(this.pPtr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Dispose of this object.
        /// </summary>
        /// <param name="disposing"> True, if explicitly called from a Dispose()-method.
        /// False, if called from a Finalize()-method. </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal and finalization go to separate native paths; only the disposing
            // path runs on the calling thread.
            if (disposing)
            {
                this.DisposeNative();
            }
            else
            {
                this.FinalizeNative();
            }
        }

        /// <summary>
        /// Dispose of this object.
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed after an explicit dispose so the native holder is not
            // released twice.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
