/*
 * Wraps a native editable tangent dimension. TangentModelHandle reads the model pointer from the
 * start of its native block, TangentModelObserver holds an observer record that is reset through
 * Module1, and TangentViewModelBase exposes the model with property-change events and ordered
 * teardown. Disposing clears registered commands and property destroyers, resets the handle, then
 * disposes the observer before the handle. The finally blocks keep those last two steps running
 * even when an earlier one throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

public sealed partial class TangentModelHandle : IDisposable
{
    /// <summary>
    /// The block's first field is the model pointer, which both accessors dereference on each call.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob023* pPtr;

    public unsafe IDraftingSmartDimensionsManager.IEditableTangentDimension* GetNativeModel()
    {
        return *(IDraftingSmartDimensionsManager.IEditableTangentDimension**)pPtr;
    }

    /// <summary>
    /// Identical to GetNativeModel.
    /// </summary>
    public unsafe IDraftingSmartDimensionsManager.IEditableTangentDimension* op_MemberSelection()
    {
        return *(IDraftingSmartDimensionsManager.IEditableTangentDimension**)pPtr;
    }

    public unsafe void reset()
    {
        // Called during view-model teardown, ahead of disposing the handle.
        Module1.ResetTangentModel(pPtr);
    }

    /// <summary>
    /// DestroyNative for managed disposal, FinalizeNative only when false is passed.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class TangentModelObserver : IDisposable
{
    private unsafe NativeLayouts.NativeRecord79* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock017* ptr)
    {
        Module1.ResetTangentObserver(pPtr, ptr);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class TangentViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Source of RawNativeModel; reset and then disposed last during teardown.
        /// </summary>
        protected readonly TangentModelHandle m_spNativeModel;
        private readonly TangentModelObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Setters combined by RegisterCommandDestroyer and called once with null to clear each
        /// command property.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        private void DestroyManagedState()
        {
            // Command setters run first; assigning null registers no new destroyer, so the list is
            // fixed while it runs.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // Each delegate gets one null argument through DynamicInvoke and must take exactly
                // one parameter.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // Copying the handler avoids invoking a list that was emptied between the check and
            // the call.
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads through the handle on each access rather than caching the pointer.
        /// </summary>
        public unsafe IDraftingSmartDimensionsManager.IEditableTangentDimension* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetNativeModel();
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Appends the setter; setters run in the order they were registered.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }

        /// <summary>
        /// Does nothing when disposing is false; otherwise the observer is disposed before the
        /// handle, even if clearing managed state throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyManagedState();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
