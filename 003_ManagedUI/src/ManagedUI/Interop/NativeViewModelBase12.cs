/*
 * Wraps the host's parallel line manager for binding. The constructor keeps the manager in a
 * handle and observes the manager's model, raising PropertyChanged with an empty name on each
 * change. Derived classes register typed setters for editable child view models and for commands.
 * Dispose(true) calls all of these setters with null, resets the handle, and then disposes the
 * observer and the handle. No errors are ever reported.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// An interactive viewmodel wrapper of the parallel line manager.
    ///
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase12
        : System.ComponentModel.INotifyPropertyChanged
        , INotifyDataErrorInfo
        , IDisposable
    {
        /// <summary>
        /// Owns the manager pointer. RawNativeModel reads it, and release resets it and then
        /// disposes it.
        /// </summary>
        protected readonly ParallelLineManagerHandle m_spNativeModel;
        private readonly ParallelModelObserverHandle m_spModelObserverImpl;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeViewModelBase12(global::IWireframeLineParallelManager* manager)
        {
            m_spNativeModel = new ParallelLineManagerHandle(manager);
            // An empty property name is the INotifyPropertyChanged convention for all properties
            // having changed, so one callback covers every bound property.
            m_spModelObserverImpl = new ParallelModelObserverHandle(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }


        #region PropertyChanged
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the delegate first means a handler removed between the check and the call
            // cannot leave a null to invoke.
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
        public unsafe global::IWireframeLineParallelManager* RawNativeModel
        {
            get
            {
                var ret = m_spNativeModel.GetNativeModel();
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
                // Calls every command setter with null in one multicast call, then drops the
                // delegate so that a repeat release skips it.
                s(null);
                m_CommandDestroyer = null;
            }
            
            foreach(var i in m_PropertyDestroyers)
            {
                // Each property destroyer receives null through DynamicInvoke, whatever its
                // parameter type. If one throws, the exception is wrapped in
                // TargetInvocationException and the reset below is skipped, but the finally blocks
                // in Dispose still dispose the observer and the handle.
                i.DynamicInvoke(new object[]{null});
            }

            // Clears the held manager pointer before the handle is disposed.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// The setters have different delegate types, so the list uses Delegate as its common
        /// element type.
        /// </summary>
        private readonly System.Collections.Generic.List<Delegate>
            m_PropertyDestroyers = new List<Delegate>();

        /// <summary>
        /// These four typed Register methods all add to the same list, which keeps registration
        /// order and is invoked in full on release.
        /// </summary>
        protected void 
         RegisterEditableBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void 
         RegisterEditableDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void 
         RegisterLinePlacementMethodDestroyer(Action<ZENVEVEL.Interop.WireframeLineParallelManagerViewModel.EditableLinePlacementMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void 
         RegisterDirectionMethodDestroyer(Action<ZENVEVEL.Interop.WireframeLineParallelManagerViewModel.EditableDirectionMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void 
         RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Command setters go into a multicast delegate rather than into the property list.
            m_CommandDestroyer += setter;
        }

        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)]bool disposing
            )
        {
        // Only the true branch releases anything at this level.
        if(disposing)
        {
            try{
            this.ReleaseManagedResources();
            }
            finally{
        // Each step sits in a finally block, so a throw in an earlier step cannot skip disposing
        // the observer or the handle.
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
