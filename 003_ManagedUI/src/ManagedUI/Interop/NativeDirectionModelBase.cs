using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeDirectionModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler propertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> errorsChanged;
        protected readonly SmartDimensionsTextDirectionHandle m_spNativeModel;
        private readonly DirectionModelObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Uses the same teardown order as the orientation model: commands first, then property
        /// destroyers, then the native reset, then the disposed flag.
        /// </summary>
        private void ReleaseResources()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // Each destroyer is called late-bound with one null argument, so its delegate must
                // accept a single parameter.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { propertyChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { propertyChanged -= value; }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { errorsChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { errorsChanged -= value; }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = errorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public IDraftingSmartDimensionsManager.IEditableTextDirection* RawNativeModel
        {
            // This pointer stays valid only while the handle has not been reset or disposed.
            get { return m_spNativeModel.GetNativeDirection(); }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // A finalizer call skips all release work, leaving the native handle and observer to
            // clean up through their own paths.
            if (A_0)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    // The observer is disposed before the handle, and the handle is disposed even
                    // when disposing the observer throws.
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

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
