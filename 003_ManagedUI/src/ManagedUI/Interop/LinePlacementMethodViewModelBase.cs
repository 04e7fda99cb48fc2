/*
 * Wraps a host line placement method for binding. The constructor stores the value in a native
 * handle and observes the value's model, raising PropertyChanged for "Value" on each model change.
 * Change and error events pass through virtual raise_ methods. Subclasses register setters that
 * clear their commands. Dispose(true) runs these setters, resets the handle, and then disposes the
 * observer before the handle.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// An interactive viewmodel wrapper of a line placement method.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class LinePlacementMethodViewModelBase
        : System.ComponentModel.INotifyPropertyChanged
        , INotifyDataErrorInfo
        , IDisposable
    {
        /// <summary>
        /// Owns the wrapped pointer. RawNativeModel reads through it, and release resets and then
        /// disposes it.
        /// </summary>
        protected readonly LinePlacementMethodNativeHandle m_spNativeModel;
        private readonly NativeModelObserverHandle15 m_spModelObserverImpl;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of the value
        /// that raises its change here.
        /// </summary>
        protected unsafe LinePlacementMethodViewModelBase(global::IWireframeLineParallelManager.IEditableLinePlacementMethod* value)
        {
            m_spNativeModel = new LinePlacementMethodNativeHandle(value);
            // The model inside the value is observed. What ObserveModel returns is cast and handed
            // to the observer handle, which is disposed before the native handle.
            m_spModelObserverImpl = new NativeModelObserverHandle15((LinePlacementObserverBlock*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        #region PropertyChanged
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy guards against a handler being removed between the null check and the
            // call.
            var ev = this.PropertyChanged;
            if (ev != null)
            {
                ev(sender, e);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region INotifyDataErrorInfo

        /// <summary>
        /// Getter-only auto-property without an initializer, so it remains false unless overridden.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            add
            {
                m_ErrorsChanged += value;
            }

            remove
            {
                m_ErrorsChanged -= value;
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            var ev = this.m_ErrorsChanged;
            if (ev != null)
            {
                ev(sender, e);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region Accessor
        public unsafe global::IWireframeLineParallelManager.IEditableLinePlacementMethod* RawNativeModel
        {
            get
            {
                var ret = m_spNativeModel.GetLinePlacementMethodPointer();
                GC.KeepAlive(this);
                return ret;
            }
        }
        #endregion

        bool m_IsDisposed = false;

        private void ReleaseManagedResources()
        {
            var s = m_CommandDestroyer;
            if( s != null)
            {
                // One multicast call passes null to every registered command setter. The delegate
                // is then dropped so that a repeat release skips this step.
                s(null);
                m_CommandDestroyer = null;
            }

            foreach(var i in m_PropertyDestroyers)
            {
                // DynamicInvoke supplies null as the one argument, whatever the setter's parameter
                // type.
                i.DynamicInvoke(new object[]{null});
            }

            // Clears the held pointer before Dispose disposes the handle.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        Action<ICommand> m_CommandDestroyer;
        private readonly System.Collections.Generic.List<Delegate>
            m_PropertyDestroyers = new List<Delegate>();

        protected void 
         RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Setters are combined into a multicast delegate, which runs them in registration
            // order.
            m_CommandDestroyer += setter;
        }

        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)]bool disposing
            )
        {
        // A false flag releases nothing at this level.
        if(disposing)
        {
            try{
            this.ReleaseManagedResources();
            }
            finally{
        // Nested finally blocks ensure the observer and then the handle are disposed even if an
        // earlier step throws.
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
        // Prevents finalization after an explicit Dispose.
        GC.SuppressFinalize(this);

        GC.KeepAlive(this);
        }

            public virtual System.Collections.IEnumerable GetErrors(string propertyName)
            {
                // No errors are recorded on this view model: HasErrors is always false.
                return System.Array.Empty<object>();
            }
    }
}
