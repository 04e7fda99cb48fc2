/*
 * Base view model for a native ellipse manager, and the base of DialogViewModel14. The constructor
 * wraps the manager pointer in a handle and observes the manager's model, raising PropertyChanged
 * with an empty name on each change. Subclasses register setters for bool, double and geometry
 * type child view models and for commands. Dispose(true) calls every registered setter with null,
 * resets the handle, then disposes the observer and the handle in nested finally blocks.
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
    public partial class NativeModelViewModel5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose each other's update to the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }


        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The single read into a local keeps a concurrent removal from nulling the handler
            // between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null) handler(sender, args);
        }


        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }


        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null) handler(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));

        }



        public unsafe global::IWireframeEllipseManager* RawNativeModel
        {
            get
            {
                // Read through the handle each time rather than stored here.
                global::IWireframeEllipseManager* __ret = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return __ret;
            }
        }

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeModelViewModel5(global::IWireframeEllipseManager* manager)
        {
            m_spNativeModel = new global::EllipseManagerHandle(manager);
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", so any model change makes bindings re-read every property.
            m_spModelObserverImpl = new global::ModelObserverHandle12(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        protected readonly global::EllipseManagerHandle m_spNativeModel;

        private readonly global::ModelObserverHandle12 m_spModelObserverImpl;

        private bool m_IsDisposed = false;

        /// <summary>
        /// Multicast chain of command setters; DisposeManaged calls it once with null and then
        /// drops it.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer = null;

        /// <summary>
        /// Holds the typed setters from the Register*PropertyDestroyer methods in registration
        /// order; because they are stored as Delegate, they are called through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        private void DisposeManaged()
        {

            // A one-element array holding null: each destroyer takes exactly one parameter, so
            // each receives null.
            var defaultValue = new object[] { null };

            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer.Invoke(null);
                m_CommandDestroyer = null;
            }

            foreach (var destroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke uses reflection, so a setter that throws surfaces wrapped in
                // TargetInvocationException and stops the loop; the finally blocks in Dispose
                // still run.
                destroyer.DynamicInvoke(defaultValue);
            }

            // The handle is reset after the child properties are nulled and before Dispose
            // disposes it.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// The three typed overloads only constrain what may be registered; all feed the same list,
        /// which DisposeManaged runs in order with null.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterGeometryTypePropertyDestroyer(Action<global::ZENVEVEL.Interop.WireframeEllipseManagerViewModel.EditableGeometryTypeViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Appends to the chain, so a setter registered twice is called twice at disposal.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Each finally nests the next release step, so the observer and the handle are
                // disposed even when an earlier step throws.
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
        public void Dispose()
        {
            // The full release has already run, so finalization is suppressed afterwards.
            Dispose(true);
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
