/*
 * Base view model that exposes a native wireframe blended spline parameters object to binding and
 * property grids. It raises PropertyChanged and ErrorsChanged through lock-guarded accessors and
 * returns the native interface pointer from RawNativeModel. It also gathers teardown delegates
 * registered by derived classes. Disposal with disposing true runs DestroyProperties, then
 * disposes the observer handle, then the native model handle; each step is wrapped so the later
 * ones still run if an earlier one throws.
 */
using System;
using System.ComponentModel; 
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class WireframeSplineBlendedParametersModelViewModel : IViewModelBase,  IDisposable
    {
        #region Fields
        
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        #endregion

        #region Events
        
        /// <summary>
        /// Each add or remove swaps in a new combined delegate; the delegate already stored is
        /// never modified.
        /// </summary>
        private PropertyChangedEventHandler PropertyChanged0;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PropertyChanged0 = (PropertyChangedEventHandler)Delegate.Combine(PropertyChanged0, value);
                GC.KeepAlive(this);
            }

            // Locks on this instance, like add, so a concurrent add and remove cannot overwrite
            // each other's result. Removing a handler that was never added leaves the list as it
            // was.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChanged0 = (PropertyChangedEventHandler)Delegate.Remove(PropertyChanged0, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Reading the field once into a local means a concurrent unsubscribe that sets the
            // field to null cannot cause a call through null.
            PropertyChangedEventHandler temp = PropertyChanged0;
            if (temp != null)
                temp(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        private EventHandler<DataErrorsChangedEventArgs> ErrorsChanged0;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorsChanged0 = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(ErrorsChanged0, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChanged0 = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(ErrorsChanged0, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> temp = ErrorsChanged0;
            if (temp != null)
                temp(sender, args);
        }
        
        
        #endregion
        
        #region Private/Protected Fields
        
        /// <summary>
        /// Readonly, so it is assigned only during construction. It is disposed last in
        /// Dispose(true), after the observer handle.
        /// </summary>
        protected readonly global::WireframeSplineBlendedParametersHandle m_spNativeModel;

        [Browsable(false)]
        public unsafe IWireframeSplineBlendedParameters* RawNativeModel
        {
            get
            {
                // GetModel reads the interface pointer stored at the start of the handle's native
                // block.
                var returnValue2 = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return returnValue2;
            }
        }
        
        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;
        
        #endregion
        
        #region Creation and Destruction Methods
        
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds the delegate only if no equal delegate is already in the list. For example, two
            // registrations of DestroyMagnitudeProperty from the same instance leave a single
            // entry, and a null destroyer changes nothing.
            if ((m_PropertyDestroyer == null) || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        
        private readonly global::WireframeSplineBlendedParametersObserverHandle m_spModelObserver;
        
        private bool m_IsDisposed;
        
        private Action m_PropertyDestroyer;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag is the only gate: with false, nothing here runs. Properties go
            // first, then the observer, then the model handle, and the finally chain keeps that
            // order even when an earlier step throws.
            if (disposing)
            {
                try
                {
                    DestroyProperties();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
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
            // Runs after Dispose(true) so that no finalizer call follows an explicit dispose.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        
        #endregion
        
        #region Callback Handling

        #region Raise Errors Changed Event Methods

        public void RaiseErrorsChanged(string propertyName)
        {
            // Raises ErrorsChanged synchronously on the calling thread, with this view model as
            // sender.
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        #endregion
    }
}
