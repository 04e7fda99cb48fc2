/*
 * Base view model over a native editable text-direction model. It raises PropertyChanged and
 * ErrorsChanged, exposes the raw native pointer, and keeps one chained delegate of property
 * destroyers that derived classes register into. Dispose() calls Dispose(true) and then suppresses
 * finalization. Dispose(true) runs PropertyDestroyers(), then disposes the model observer, then
 * the native model handle. Each step sits in a finally block, so a throw in one step does not skip
 * the later ones.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeTextDirectionViewModelBase : IViewModelBase, IDisposable
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot cause a null dereference.
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            if (eventHandler != null)
                eventHandler(sender, args);
        }


        /// <summary>
        /// Always reports this object as the sender, whatever class raised the change.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = ErrorsChanged;
            if (eventHandler != null)
                eventHandler(sender, args);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }

        public static string IsInvalidPropertyName;


        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        [Browsable(false)]
        public unsafe global::IDraftingSmartDimensionsManager.IEditableTextDirection* RawNativeModel
        {
            get
            {
                var returnValue = m_spNativeModel.GetPointer();
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        protected readonly global::NativeDirectionHandle2 m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by the derived Destroy…Property methods when they clear a command.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;
        private readonly global::PointerResetHandle m_spModelObserver;
        private bool m_IsDisposed = false;
        private Action m_PropertyDestroyer;



        /// <summary>
        /// Adds the destroyer only if an equal delegate is not already in the invocation list.
        /// Delegate equality compares both the target and the method, so registering this.DestroyX
        /// twice leaves one entry and it runs once.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            // When disposing is false, nothing here runs, and native handles are left to their own
            // finalization.
            if (disposing)
            {
                try
                {
                    PropertyDestroyers();
                }
                finally
                {
                    try
                    {
                        // Sits in the finally of the destroyer call, so the observer and then the
                        // native model are disposed even if a destroyer throws.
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

        /// <summary>
        /// SuppressFinalize comes after a successful Dispose(true). If disposal throws,
        /// finalization stays registered.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
