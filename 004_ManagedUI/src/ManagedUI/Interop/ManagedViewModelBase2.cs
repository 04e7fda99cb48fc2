/*
 * Managed view-model base over a SurfaceTrimToPlaneHandle. It exposes the native
 * ISurfaceTrimToPlaneManager pointer, forwards property and error notifications to subscribers,
 * and keeps a chain of property destroyers with no duplicate entries. It owns a
 * ModelObserverHandle7 next to the model handle. Explicit disposal tears down managed state first,
 * then the observer, then the model.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class TrimToPlaneNativeViewModelBase : IViewModelBase, System.IDisposable
    {
        #region Constants

        public static String IsInvalidPropertyName = "IsInvalid";

        public static String ErrorSeverity = "Error";

        public static String WarningSeverity = "Warning";

        public static String InformationSeverity = "Information";

        #endregion

        #region Fields

        /// <summary>
        /// Combined delegate for PropertyChanged; the Synchronized add and remove accessors lock
        /// this instance so concurrent subscriptions are not lost.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly SurfaceTrimToPlaneHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly ModelObserverHandle7 m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        #endregion

        #region Events

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged -= value;
                GC.KeepAlive(this);
            }
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged -= value;
                GC.KeepAlive(this);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hidden from property grids because a raw pointer has no useful display. Each read goes
        /// through GetManager, which reads the pointer stored in the handle's native block.
        /// </summary>
        [Browsable(false)]
        public unsafe ISurfaceTrimToPlaneManager* RawNativeModel
        {
            get
            {
                ISurfaceTrimToPlaneManager* t_Return = m_spNativeModel.GetManager();
                GC.KeepAlive(this);
                return t_Return;
            }
        }

        #endregion

        #region Methods

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Snapshot of the subscriber list; a subscriber removed after this line still receives
            // this event.
            PropertyChangedEventHandler t_Handler = m_PropertyChanged;
            if (t_Handler != null)
            {
                t_Handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            // Same snapshot pattern as raise_PropertyChanged, applied to
            // DataErrorsChangedEventArgs.
            EventHandler<DataErrorsChangedEventArgs> t_Handler = m_ErrorsChanged;
            if (t_Handler != null)
            {
                t_Handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Example: after registering A then B, passing A again finds it in [A, B] via
            // LastIndexOf and the chain stays [A, B]. When the chain is null, the first
            // registration is always taken.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit path releases anything; with disposing false this override does
            // nothing.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    try
                    {
                        // Runs in a finally so it happens even when DisposeManaged throws; the
                        // model handle below sits in its own finally for the same reason.
                        m_spModelObserver.Dispose();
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
            // Dispose(true) runs first; if it throws, SuppressFinalize is skipped.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
