/*
 * A base view model over a native fillet-entities manager. The constructor wraps the manager in a
 * handle and puts an observer on its Model that signals that every property changed. Derived
 * classes register their property setters as destroyers. On Dispose(true), ReleaseModel calls each
 * destroyer with null, which drops and disposes the child view models and commands. It then resets
 * the manager handle, and after that the observer and the handle are disposed. No errors are ever
 * reported.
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
    public partial class NativeEntityViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly NativeModelHandle10 m_spNativeModel;
        private readonly ModelObserverHandle13 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A single multicast delegate; each RegisterCommandDestroyer call appends another command
        /// setter to it.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Typed as Delegate because it holds both Action&lt;EditableBoolViewModel&gt; and
        /// Action&lt;EditableDoubleViewModel&gt;, so ReleaseModel has to call them through
        /// DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeEntityViewModel(global::IWireframeFilletEntitiesManager* manager)
        {
            // This runs before any derived constructor body, so the derived property setters can
            // register into the list.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::NativeModelHandle10(manager);
            // An empty property name tells WPF bindings that every property may have changed, so
            // any change in the native model refreshes the whole dialog.
            m_spModelObserverImpl = new global::ModelObserverHandle13(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void ReleaseModel()
        {
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Passing null runs each command setter with null. The setter skips registration,
                // stores null, raises PropertyChanged and disposes the old command if it is
                // IDisposable.
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            IEnumerator<Delegate> enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    object[] args = new object[] { null };
                    // DynamicInvoke needs an argument array that matches the single parameter each
                    // setter takes; null empties the property and disposes its old view model.
                    enumerator.Current.DynamicInvoke(args);
                }
                while (enumerator.MoveNext());
            }
            // This runs last, so every registered property is already null when the manager handle
            // is reset.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copied to a local so the check and the call use the same handler list.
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

        public unsafe IWireframeFilletEntitiesManager* RawNativeModel
        {
            get
            {
                IWireframeFilletEntitiesManager* managerPtr = this.m_spNativeModel.GetNativeModel();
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
            // Delegate.Combine with a null first operand returns the setter alone, so the first
            // registration needs no special case.
            this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make sure the observer and then the handle are
                // disposed even if ReleaseModel or the observer's Dispose throws; when disposing
                // is false, nothing is released here.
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
