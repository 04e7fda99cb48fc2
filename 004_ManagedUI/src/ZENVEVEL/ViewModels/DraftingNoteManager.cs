/*
 * Contains the hatch pattern reference view model's disposal and two handle classes that own
 * native blocks holding interface pointers. Each handle reads the pointer from the leading field
 * of its block. GetDraftingNotePointer or GetEditableNotePointer returns the same value as
 * op_MemberSelection. reset forwards the block to Module1, and disposal follows the same
 * true/false routing as the observer handles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZENVEVEL.ViewModels
{
    using ManagedUI.Interop;

    public class HatchPatternReferenceViewModel : HatchPatternModelBase, IDisposable
    {
        #region My Fields
        /// <summary>
        /// Separate from the base class's private flag; it is set here but has no other use in this
        /// class.
        /// </summary>
        private bool m_IsDisposed = false;
        #endregion My Fields

        #region My Methods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
        {
            if (disposeManagedResources)
            {
                try
                {
                    // Setting the flag is the only work this level does; all native release
                    // happens in the base class.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs in finally so that the base teardown still happens if anything above
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // HatchPatternModelBase takes no action for false, so the finalizer path releases
                // nothing through this chain.
                base.Dispose(false);
            }
        }
        #endregion My Methods
    }
}

public sealed partial class DraftingNoteManagerHandle : IDisposable
{
    #region My Fields
    private unsafe NativeInterop.OpaqueBlock42* pPtr;
    #endregion My Fields

    #region My Methods
    public unsafe IDraftingNoteManager* GetDraftingNotePointer()
    {
        // Treats the block as a pointer to a pointer and returns its first field.
        var result = *(IDraftingNoteManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IDraftingNoteManager* op_MemberSelection()
    {
        var result = *(IDraftingNoteManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Module1 resets the block; after that, what the dereference methods return depends on
        // that reset.
        Module1.ResetDraftingNoteManagerPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
    {
        // True comes from Dispose(); false is the finalizer route to FinalizeUnmanagedResources.
        if (disposeManagedResources)
        {
            DisposeManagedResources();
        }
        else
        {
            FinalizeUnmanagedResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion My Methods
}

public sealed partial class EditableNoteTypeHandle : IDisposable
{
    #region My Fields
    private unsafe NativeInterop.OpaqueBlock39* pPtr;
    #endregion My Fields

    #region My Methods
    public unsafe IDraftingNoteManager.IEditableNoteType* GetEditableNotePointer()
    {
        // Reads the leading pointer-sized field of the block as the editable note type interface
        // pointer.
        var result = *(IDraftingNoteManager.IEditableNoteType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IDraftingNoteManager.IEditableNoteType* op_MemberSelection()
    {
        var result = *(IDraftingNoteManager.IEditableNoteType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Forwards the block to Module1.ResetEditableNoteTypePointer.
        Module1.ResetEditableNoteTypePointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
    {
        // Same routing as the other handles: managed teardown for true, finalization cleanup for
        // false.
        if (disposeManagedResources)
        {
            DisposeManagedResources();
        }
        else
        {
            FinalizeUnmanagedResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion My Methods
}
