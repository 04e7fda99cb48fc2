/*
 * Base view model over a native parallel manager, built like NativeValidatingViewModel but without
 * the IsInvalid and HasErrors members. It forwards PropertyChanged and ErrorsChanged, exposes the
 * native manager pointer and tracks destroyer delegates. On explicit disposal it releases its
 * observer and native handles. ButtonBarViewModel derives from it.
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
    public partial class NativeViewModelBase13 : IViewModelBase, IDisposable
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
            // Reading the event into a local first avoids a race in which the last handler
            // unsubscribes after the null check.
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
        [Browsable(false)]
        public unsafe IWireframeLineParallelManager* RawNativeModel // The native model.
        {
            get
            {
                // GetParallelManager reads the pointer through m_spNativeModel; KeepAlive stops
                // this view model from being finalized before the read completes.
                var RawNativeModel = m_spNativeModel.GetParallelManager();
                GC.KeepAlive(this);
                return RawNativeModel;
            }
        }

        // Member Functions
        //
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds the destroyer only when the chain is empty or does not already hold an equal
            // delegate, so DestroyOKCommandProperty registered twice is stored once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
            GC.KeepAlive(this);
        }

        protected readonly NativeParallelManagerHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;

        private readonly ParallelModelObserverHandle m_spModelObserver;   // the managed model observer
        private bool m_IsDisposed = false;
        private Action m_PropertyDestroyer = null;          // Used to track property destroy functions

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On explicit disposal the release order is OnDispose, then the model observer handle,
            // then the native model handle, and the finally chain runs each step even after an
            // exception. Finalization runs no step here.
            if (disposing)
            {
                try
                {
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
            // SuppressFinalize after a full Dispose(true) keeps the runtime from calling the
            // finalizer path later.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
