/*
 * Wraps a native leader manager and its observer in a managed view model that data binding can
 * observe. Each handle class holds a pointer to native storage. The manager handle reads an
 * interface pointer from the start of that storage, and its reset and Dispose calls go to native
 * helpers. The view model owns both handles and collects destroyer callbacks registered by derived
 * classes. On Dispose(true) it calls those callbacks with null, resets the native model, and then
 * disposes the observer handle before the manager handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;

using NativeLayouts;
using ManagedUI.Interop;

public sealed unsafe partial class DraftingLeaderManagerHandle : IDisposable
{
    /// <summary>
    /// The first field of this native storage is read as an IDraftingLeaderManager pointer by the
    /// two accessors below.
    /// </summary>
    private NativeBlob006* pPtr;

    public IDraftingLeaderManager* GetNativeLeaderManager()
    {
        // Reads pPtr as a pointer-to-pointer, so the result is whatever interface pointer the
        // storage holds at the time of the call.
        return *(IDraftingLeaderManager**)pPtr;
    }

    public IDraftingLeaderManager* op_MemberSelection()
    {
        // Performs the same read as GetNativeLeaderManager.
        return *(IDraftingLeaderManager**)pPtr;
    }

    public void reset()
    {
        Module1.ResetDraftingLeaderManagerHandle(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // An explicit Dispose() arrives here with true and destroys the handle; false selects the
        // finalization path instead.
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Finalization is suppressed once the handle has been destroyed, so the finalize branch
        // does not also run for this object.
        GC.SuppressFinalize(this);
    }
}

public sealed unsafe partial class DraftingLeaderObserverHandle : IDisposable
{
    private NativeRecord62* pPtr;

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void reset(ManagedUI.Interop.DraftingLeaderObserverImpl* ptr)
    {
        Module1.ResetDraftingLeaderObserverHandle(pPtr, ptr);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class DraftingLeaderNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::DraftingLeaderManagerHandle m_spNativeModel;
        private readonly global::DraftingLeaderObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds both Action&lt;EditableBoolViewModel&gt; and Action&lt;EditableDoubleViewModel&gt;
        /// setters as Delegate, so both kinds fit in one list and are called through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        private void CleanupMembers()
        {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Calling the combined delegate with null clears every registered command property
                // in one call; the field is then nulled so those setters are not invoked again.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            // The list is never cleared, so the m_IsDisposed check in Dispose is what keeps these
            // calls to a single run.
            foreach (var destroyer in m_PropertyDestroyers)
            {
                // The one-element array passes null as the single argument; for example, a
                // registered Action<EditableDoubleViewModel> sets its property to null.
                destroyer.DynamicInvoke(new object[] { null });
            }
            // The native model is reset only after the managed property and command references
            // have been dropped.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the event to a local means a handler removed between the null check and the
            // call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            var handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public global::IDraftingLeaderManager* RawNativeModel
        {
            get
            {
                // The pointer is read from the handle on every access, so after reset it reflects
                // whatever the native storage now holds.
                return m_spNativeModel.GetNativeLeaderManager();
            }
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<global::System.Windows.Input.ICommand> setter)
        {
            // += chains each setter into one multicast delegate, so a single call in
            // CleanupMembers reaches all of them.
            m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose(false) does nothing in this class; cleanup runs only once, on the first
            // explicit disposal.
            if (disposing && !m_IsDisposed)
            {
                try
                {
                    CleanupMembers();
                }
                finally
                {
                    // The nested finally blocks dispose the observer even if cleanup throws, and
                    // the manager even if observer disposal throws, always in that order.
                    try
                    {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Adds four settable command slots; their values are cleared only through destroyers that a
    /// derived class registers.
    /// </summary>
    public class DraftingLeaderManagerBase : DraftingLeaderNativeViewModel, IDisposable
    {
        public global::System.Windows.Input.ICommand OKCommand { get; set; }

        public global::System.Windows.Input.ICommand ApplyCommand { get; set; }

        public global::System.Windows.Input.ICommand CancelCommand { get; set; }

        public global::System.Windows.Input.ICommand HelpCommand { get; set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only forwards, so all release work stays in DraftingLeaderNativeViewModel.Dispose.
            base.Dispose(disposing);
        }
    }
}
