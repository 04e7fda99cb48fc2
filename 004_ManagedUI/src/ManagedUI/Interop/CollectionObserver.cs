using System;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    public sealed partial class CollectionObserver : IDisposable
    {
        #region [ Fields ]

        /// <summary>
        /// Pointer to the native holder.
        /// </summary>
        private unsafe NativeInterop.NativeRecord089* pPtr;

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Access the object of the currently held by this instance.
        /// </summary>
        /// <returns> Native pointer to the instance currently held. </returns>
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe NativeBlockSmall65* op_MemberSelection()
        {
            // The held pointer sits in the first eight bytes of the holder and is read as a 64-bit
            // value.
            var __RetVal = (NativeBlockSmall65*)*(long*)this.pPtr;
            GC.KeepAlive(this);
            return __RetVal;
        }

        /// <summary>
        /// Release reference to the held object and make this instance
        /// point to no content.
        /// </summary>
        public unsafe void reset()
        {
            // After reset the holder points to no content; op_MemberSelection must not be relied
            // on until it holds something again.
            global::Module1.ResetCollectionObserver(this.pPtr);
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
            if (disposing)
            {
                // Only an explicit dispose takes the full native dispose path.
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
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
