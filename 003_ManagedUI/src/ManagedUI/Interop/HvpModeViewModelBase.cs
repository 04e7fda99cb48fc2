/*
 * Base view model that binds an HVP mode model to data-bound UI. The constructor wraps the native
 * model in a handle and registers an observer on its Value model that raises
 * PropertyChanged("Value"). Derived command properties register setters that teardown later calls
 * with null. Dispose(true) clears commands and property destroyers, resets the model handle, then
 * disposes the observer handle and the model handle even if an earlier step throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class HvpModeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// RawNativeModel reads through this handle. DestroyBindings resets it before it is
        /// disposed.
        /// </summary>
        protected readonly HvpModeHandle m_spNativeModel;
        private readonly HvpObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Each command property adds a setter here. A single call with null clears them all.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected unsafe HvpModeViewModelBase(IDraftingSmartDimensionsManager.IEditableHvpMode* value)
        {
            // The list is created first because DestroyBindings iterates it, and a null list would
            // throw there.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new HvpModeHandle(value);
            // Module1.ObserveModel watches the Model inside value's Value member. Each reported
            // change raises PropertyChanged("Value"), which is how HvpModeEditor.Value notifies
            // bindings.
            m_spModelObserverImpl = new HvpObserverHandle((OpaqueBlock013*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        private void DestroyBindings()
        {
            // Commands are cleared before the property destroyers run and before the model handle
            // is reset. This way command setters dispose their old commands while the model is
            // still held.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                // Clearing the delegate keeps a repeated call from invoking the setters again.
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            m_spNativeModel.reset();
            // The flag is set only after every step above has completed without throwing.
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The Synchronized accessors lock on the instance while handlers are added or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => m_PropertyChanged += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => m_PropertyChanged -= value;
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            m_PropertyChanged?.Invoke(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => m_ErrorsChanged += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => m_ErrorsChanged -= value;
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            m_ErrorsChanged?.Invoke(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The pointer is read through the handle on each access.
        /// </summary>
        public unsafe IDraftingSmartDimensionsManager.IEditableHvpMode* RawNativeModel => m_spNativeModel.GetHvpNativeModel();

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, nothing is released here.
            if (!disposing)
                return;
            try
            {
                DestroyBindings();
            }
            finally
            {
                // The nested finally blocks dispose the observer handle and then the model handle,
                // even if DestroyBindings or the observer's Dispose throws.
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
