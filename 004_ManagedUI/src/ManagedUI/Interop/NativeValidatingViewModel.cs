/*
 * Base view model over a native editable placement method. It raises PropertyChanged and
 * ErrorsChanged for bindings, exposes the native model pointer and keeps a chain of property
 * destroyer delegates. Derived classes register destroyers and override Dispose. Explicit disposal
 * runs OnDispose, then disposes the model observer handle and then the native model handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

#pragma warning disable 436
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeValidatingViewModel : IViewModelBase, IDisposable
    {
        // For bindable properties
        //
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        // Property change event handling
        //
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            var PropertyChanged = this.PropertyChanged;
            if (PropertyChanged != null)
                PropertyChanged(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        // Error change event handling
        //
        public virtual bool HasErrors { get; }
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            var ErrorsChanged = this.ErrorsChanged;
            if (ErrorsChanged != null)
                ErrorsChanged(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        // Implemented base class functions
        // 
        public bool IsInvalid { get; }
        [Browsable(false)]
        public unsafe IWireframeLineParallelManager.IEditableLinePlacementMethod* RawNativeModel // The native model.
        {
            get
            {
                // Takes the pointer from the native model handle; KeepAlive keeps this object, and
                // with it the handle, reachable until the pointer has been read.
                var RawNativeModel = m_spNativeModel.GetPlacementMethod();
                GC.KeepAlive(this);
                return RawNativeModel;
            }
        }

        // Member Functions
        //
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer already in the invocation list is not added again, so registering the
            // same method twice leaves one entry; delegates compare equal when their target and
            // method match.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
            GC.KeepAlive(this);
        }

        protected readonly NativePlacementMethodHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by the derived Destroy...Property methods before they clear a command.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        private readonly ModelObserverHandle12 m_spModelObserver;   // the managed model observer
        private bool m_IsDisposed = false;
        private Action m_PropertyDestroyer = null;          // Used to track property destroy functions

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only explicit disposal releases anything; when disposing is false, this class runs
            // no step.
            if (disposing)
            {
                try
                {
                    // OnDispose runs first, and each later release sits in a finally, so the
                    // observer and native model handles are disposed even if an earlier step
                    // throws.
                    OnDispose();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_spNativeModel).Dispose();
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
    }
}
