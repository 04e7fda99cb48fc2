/*
 * A base view model over a native fillet-chains manager, built like the entity variant. A handle
 * owns the manager pointer, an observer handle sits beside it, and derived setters are kept as
 * destroyers. Dispose(true) nulls every registered command and property through ReleaseModel and
 * resets the manager handle. It then disposes the observer and the handle, in that order.
 * HasErrors stays false.
 */
namespace ManagedUI.Interop
{
    using CNCSoftware.MVVM;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly NativeFilletChainsManagerHandle m_spNativeModel;
        private readonly NativeFilletChainsObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Grows by Delegate.Combine, so a single call with null reaches every registered command
        /// setter.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters for both editable types, which is why its element type is Delegate and
        /// ReleaseModel calls them through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        private void ReleaseModel()
        {
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Each command setter receives null, so it registers nothing new, raises
                // PropertyChanged for its property and disposes the previous command when that
                // command is IDisposable.
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            IEnumerator<Delegate> enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    object[] args = new object[] { null };
                    // A new one-element array is built for each call; DynamicInvoke checks it
                    // against the setter's single parameter.
                    enumerator.Current.DynamicInvoke(args);
                }
                while (enumerator.MoveNext());
            }
            // The handle is reset only after every property is null, which keeps the order:
            // children released first, then the manager handle.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The local copy keeps the null check and the call on the same handler list.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe IWireframeFilletChainsManager* RawNativeModel
        {
            get
            {
                // GC.KeepAlive below keeps this view model, and with it its handle, reachable
                // until the pointer has been read.
                IWireframeFilletChainsManager* managerPtr = this.m_spNativeModel.GetFilletChainsManager();
                GC.KeepAlive(this);
                return managerPtr;
            }
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine appends, so destroyers run in registration order; when m_CommandDestroyer is
            // null the result is just the setter.
            this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Each finally guards the next step: an exception in ReleaseModel still lets the
                // observer be disposed, and an exception there still lets the manager handle be
                // disposed.
                try
                {
                    this.ReleaseModel();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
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
