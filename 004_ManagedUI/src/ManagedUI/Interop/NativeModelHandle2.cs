namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The base implementation of <see cref="IViewModelBase" />.
    /// It wraps a native model instance and raises change and error notifications for the view model properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase3
        : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Event raised when a property on the view model has changed.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event <see cref="PropertyChanged"/>.
        /// </summary>
        protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Copying the delegate first avoids a race where the last handler unsubscribes between
            // the null check and the call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event for the property name.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Derived classes override this method to raise further notifications, so callers
            // should go through it rather than raising the event directly.
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Event raised when the errors on the viewmodel properties change.
        /// </summary>
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Raises the event <see cref="ErrorsChanged"/>.
        /// </summary>
        protected virtual void raise_ErrorsChanged(System.Object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            // Same local copy as for PropertyChanged, for the same thread-safety reason.
            var handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Raises the ErrorsChanged event for the property name.
        /// Use this when one of the ViewModel properties are invalid.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The observer callback handle for the ViewModel.
        /// </summary>
        private readonly global::NativeModelObserverHandle2 m_spModelObserver;

        /// <summary>
        /// A string ID that the viewmodel will use to check for errors for the underlying model.
        /// </summary>
        public static string IsInvalidPropertyName = "IsInvalid";

        /// <summary>
        /// A string ID that the viewmodel will use to determine severity.
        /// </summary>
        public static string ErrorSeverity = "Error";

        /// <summary>
        /// A string ID that the viewmodel will use to determine severity.
        /// </summary>
        public static string WarningSeverity = "Warning";

        /// <summary>
        /// A string ID that the viewmodel will use to determine severity.
        /// </summary>
        public static string InformationSeverity = "Information";

        /// <summary>
        /// The handle that owns the native model instance.
        /// </summary>
        protected unsafe readonly global::NativeModelHandle2 m_spNativeModel;

        /// <summary>
        /// The observable proxy of the native model.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Indicates that a property on the viewmodel is being destroyed.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// The raw native model instance.
        /// </summary>
        [Browsable(false)]
        public unsafe global::IPrimitiveSphereManager* RawNativeModel
        {
            get
            {
                // The returned pointer stays valid only while the native model handle is alive; it
                // must not be used after Dispose.
                var value = this.m_spNativeModel.GetModel();
                // Prevents this view model, and the handle it owns, from being collected while
                // GetModel is still reading the pointer.
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// Registers a viewmodel property destroyer with the class.
        /// A destroyer is only registered once.
        /// </summary>
        /// <param name="destroyer">An <see cref="System.Action" /> used to destroy a view model property.</param>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Duplicates are detected by delegate equality, so registering the same method on the
            // same target twice adds it only once.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                // Delegate.Combine accepts a null first argument, so the first destroyer
                // registered simply becomes the whole chain.
                this.m_PropertyDestroyer = (Action)System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Has the object been disposed. Use this to verify if it is safe to call a method on the object.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Property destroyer delegate.
        /// </summary>
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Finalizes the view model.
        /// </summary>
        ~NativeViewModelBase3()
        {
            // Only the unmanaged half of disposal runs here; managed members may already have been
            // finalized.
            Dispose(false);
        }

        /// <summary>
        /// Releases the view model and the native handles it owns.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // OnDispose runs first, while the observer and the native model still exist.
                    this.OnDispose();
                }
                finally
                {
                    // The nested finally blocks make sure the native model is released even if
                    // OnDispose or the observer release throws; the observer goes first because it
                    // watches that model.
                    try
                    {
                        ((IDisposable)this.m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this.m_spNativeModel).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Releases resources immediately. This method is not virtual to preserve the dispose pattern. Derived classes should override the <see cref="Dispose(bool)" />
        /// method for resource release.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Skips the finalizer once explicit disposal has run, so the native handles are not
            // released a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

/// <summary>
/// Owns the pointer to a native model instance.
/// </summary>
public sealed partial class NativeModelHandle2 : System.IDisposable
{
    private unsafe NativeInterop.OpaqueBlock80* pPtr;

    /// <summary>
    /// Gets the native model instance.
    /// </summary>
    public unsafe IPrimitiveSphereManager* GetModel()
    {
        // pPtr points to a block whose first field is the model pointer, so dereferencing it reads
        // the current model.
        var value = *(IPrimitiveSphereManager**)pPtr;
        System.GC.KeepAlive(this);
        return value;
    }

    /// <summary>
    /// Gets the native model instance for member access.
    /// </summary>
    public unsafe IPrimitiveSphereManager* op_MemberSelection()
    {
        // Reads the same pointer as GetModel, for member access through the handle.
        var value = *(IPrimitiveSphereManager**)pPtr;
        System.GC.KeepAlive(this);
        return value;
    }

    /// <summary>
    /// Releases the native model instance.
    /// </summary>
    public unsafe void reset()
    {
        // Lets the native module release the model held by the block.
        Module1.ResetModelHandle(pPtr);
        System.GC.KeepAlive(this);
    }

    ~NativeModelHandle2()
    {
        // On finalization only FinalizeHandle runs, never DisposeHandle.
        Dispose(false);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Explicit disposal goes through DisposeHandle, while the finalizer goes through
            // FinalizeHandle instead.
            DisposeHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization after an explicit dispose stops the handle from being released
        // twice.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

