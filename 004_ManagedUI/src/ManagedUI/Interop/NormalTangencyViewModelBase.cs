/*
 * Base view model around a native IEditableNormalTangency: it holds an EditableTangencyHandle and
 * a NativeTangencyHandle, raises PropertyChanged and ErrorsChanged for bindings, and gathers
 * property destroyer callbacks into one multicast delegate. Dispose(true) calls ReleaseResources,
 * then disposes m_spModelObserver, then m_spNativeModel, each inside a finally so a failure does
 * not skip the later steps; Dispose(false) does nothing here. Event accessors lock on the
 * instance, and raising copies the handler to a local before calling it.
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
    public partial class NormalTangencyViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Null until the first handler subscribes and again after the last is removed.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;

        /// <summary>
        /// Static fields: one value shared by every instance of this class.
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
                    // Called while both handles are still live, before either is disposed.
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        // The nested finally blocks make this and the handle disposal run even if
                        // ReleaseResources throws; the first exception still propagates
                        // afterwards.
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
            // Reaches the most derived override first, so every level of the chain is disposed;
            // SuppressFinalize then keeps any finalizer from running the false path.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #region [Error and Data Changed Events]

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes a lock on the instance, so concurrent subscribe and unsubscribe
            // calls are applied one at a time and none is lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combining into a null field simply yields value, so no special first-subscriber
                // case is needed.
                _PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removes the last occurrence of value; a handler that is not subscribed leaves
                // the delegate as it was.
                _PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Reading into a local first prevents a concurrent removal from making the field null
            // between the check and the invocation.
            var e = _PropertyChanged;
            if (e != null)
            {
                e(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Uses this object as the sender for every notification.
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
        /// Not shown in property grids; returns the pointer stored by m_spNativeModel, with
        /// KeepAlive keeping this object reachable until the read is done.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISurfacePowerSurfaceManager.IEditableNormalTangency* RawNativeModel
        {
            get
            {
                var tmp = m_spNativeModel.GetEditableNormalTangency();
                GC.KeepAlive(this);
                return tmp;
            }
        }

        #endregion [Properties]

        #region [Methods]

        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // A destroyer is added only when no equal delegate (same method and target) is already
            // in the list. Example: DestroyAssignValueCommandProperty registered twice is combined
            // on the first call, then found by LastIndexOf on the second and skipped. Passing null
            // leaves the delegate unchanged, as Combine ignores a null operand.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (System.Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region [Private Fields]

        protected readonly global::EditableTangencyHandle m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Set to true by derived classes' property destroyers as they clear a command.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly global::NativeTangencyHandle m_spModelObserver;
        /// <summary>
        /// Private, so each derived class tracks its own disposal with a separate field.
        /// </summary>
        private bool m_IsDisposed = false;
        private System.Action m_PropertyDestroyer;

        #endregion [Private Fields]
    }
}
