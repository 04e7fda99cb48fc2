/*
 * Base view model that binds an arc symbol method model to data-bound UI. It holds a handle to the
 * native model and one to its observer, raises PropertyChanged and ErrorsChanged, and collects
 * teardown setters for command properties. Dispose(true) clears every registered command to null,
 * runs the property destroyers, resets the model handle, and then disposes the observer and model
 * handles even if an earlier step throws.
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
    public partial class ArcSymbolMethodViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Read through RawNativeModel. DestroyBindings resets it, and it is disposed last.
        /// </summary>
        protected readonly ArcSymbolMethodHandle m_spNativeModel;
        private readonly ArcSymbolObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A multicast delegate built by RegisterCommandDestroyer. One call with null clears every
        /// command property that registered.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Each entry is invoked through DynamicInvoke with a single null argument, so each
        /// delegate must accept one parameter.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        private void DestroyBindings()
        {
            // Order matters: commands are cleared first, which disposes the old commands in their
            // setters. Then the property destroyers run, then the model handle is reset, and only
            // then is the view model marked disposed.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                // Cleared so a repeated call does not invoke the command setters again.
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The Synchronized accessors lock on the instance while handlers are combined or
            // removed.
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
        /// The pointer is read through the handle on every access and is not cached.
        /// </summary>
        public unsafe IDraftingSmartDimensionsManager.IEditableArcSymbolMethod* RawNativeModel => m_spNativeModel.GetArcNativeModel();

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nothing is released when disposing is false.
            if (!disposing)
                return;
            try
            {
                // The nested finally blocks make sure the observer handle and then the model
                // handle are disposed, even if DestroyBindings or the observer's Dispose throws.
                DestroyBindings();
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
