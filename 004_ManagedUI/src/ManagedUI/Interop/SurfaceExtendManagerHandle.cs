using System;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Holds the native pointer to the surface extend manager.
    /// </summary>
    public sealed partial class SurfaceExtendManagerHandle : IDisposable
    {
        /// <summary>
        /// Holds the native pointer.
        /// </summary>
        private unsafe NativeInterop.NativeCellRaven* pPtr;

        /// <summary>
        /// Gets the native surface extend manager.
        /// </summary>
        public unsafe ISurfaceExtendManager* get()
        {
            // The stored pointer is dereferenced once to get the manager. This requires that pPtr
            // is not null; a null pointer here faults the process.
            ISurfaceExtendManager* retVal = *(ISurfaceExtendManager**)pPtr;
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Gets the native surface extend manager for member access.
        /// </summary>
        public unsafe ISurfaceExtendManager* op_MemberSelection()
        {
            // Does the same as get(), under a name that mirrors member selection through a smart
            // pointer.
            ISurfaceExtendManager* retVal = *(ISurfaceExtendManager**)pPtr;
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Resets the native pointer.
        /// </summary>
        public unsafe void reset()
        {
            // Resets the native object that pPtr points to; the managed field pPtr itself keeps
            // its value.
            Module1.ResetSurfaceExtendManager(pPtr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Forwards Dispose requests.
        /// </summary>
        /// <param name="isDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose(bool isDisposing)
        {
            // The managed path and the finalizer path call different release methods, and the two
            // are never called together.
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
