/*
 * Base view model around a native IEditableGeometryType: it holds a GeometryTypeNativeHandle and a
 * GeometryTypeModelObserver, raises PropertyChanged and ErrorsChanged for bindings, and gathers
 * property destroyer callbacks into one multicast delegate. Dispose(true) calls ReleaseResources,
 * then disposes the model observer, then the native handle, each in a finally so later steps still
 * run after a failure; Dispose(false) does nothing at this level. Subscribing is locked per
 * instance, and raising reads the handler into a local before the null check.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;

    using System.Runtime.ExceptionServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel.Design.Serialization;

    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class GeometryTypeViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; null while no handler is subscribed.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;

        /// <summary>
        /// Static, so one value is shared by all instances of this class.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> _ErrorsChanged;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // Runs first, while the model observer and native handle are still held.
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        // Disposed before m_spNativeModel; the nested finally makes this run even
                        // when ReleaseResources throws.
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
            // Virtual dispatch lets derived overrides run from here, so one call tears down every
            // level; SuppressFinalize then stops any finalizer from taking the false path later.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #region [Error and Data Changed Events]

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance for each accessor, so a concurrent add and remove
            // cannot both start from the same old delegate and lose one change.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null field returns value itself, so the first subscriber needs no
                // special case.
                _PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching entry; removing a handler that was never added
                // leaves the field unchanged.
                _PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The local copy keeps a concurrent unsubscribe from nulling the field between the
            // check and the call.
            var e = _PropertyChanged;
            if (e != null)
            {
                e(sender, args);
            }
        }

        /// <summary>
        /// The sender is this object in every case.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(System.Object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            var e = _ErrorsChanged;
            if (e != null)
            {
                e(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        #endregion [Error and Data Changed Events]

        #region [Properties]

        /// <summary>
        /// Hidden from property grids; returns the pointer the native handle currently stores, with
        /// KeepAlive holding this object reachable until it has been read.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISurfacePowerSurfaceManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                var tmp = m_spNativeModel.GetGeometryType();
                GC.KeepAlive(this);
                return tmp;
            }
        }

        #endregion [Properties]

        #region [Methods]

        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Adds destroyer only if an equal delegate (same method and target) is not already
            // listed. Example: registering DestroyEnterKeyCommandProperty twice adds it on the
            // first call; on the second, LastIndexOf finds it and nothing changes. A null
            // destroyer changes nothing, because Combine ignores a null operand.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (System.Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region [Private Fields]

        protected readonly global::GeometryTypeNativeHandle m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Set by derived classes' property destroyers before they clear a command.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly global::GeometryTypeModelObserver m_spModelObserver;
        /// <summary>
        /// Private to this class; derived classes keep their own separate flags.
        /// </summary>
        private bool m_IsDisposed = false;
        private System.Action m_PropertyDestroyer;

        #endregion [Private Fields]
    }
}
