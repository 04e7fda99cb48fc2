namespace ManagedUI.Interop
{
    /// <summary>
    /// Serves as the base class for all managed ViewModels.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public unsafe partial class ViewModelBase5 : IViewModelBase, System.IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Event fired whenever a property is changed on the View Model.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
            System.ComponentModel.PropertyChangedEventHandler eventHandler0 = PropertyChanged;

            if (eventHandler0 != null) {
                eventHandler0(((object)(sender)), ((System.ComponentModel.PropertyChangedEventArgs)(args)));
            }
        }

        /// <summary>
        /// Raises the "PropertyChanged" event for the specified property.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property whose value was changed.
        /// </param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(
                this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Event fired whenever the validation errors are changed on the View Model.
        /// </summary>
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args) {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> eventHandler0 = ErrorsChanged;

            if (eventHandler0 != null) {
                eventHandler0(((object)(sender)), ((System.ComponentModel.DataErrorsChangedEventArgs)(args)));
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(
                this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        protected readonly NativeModelHandle6 m_spNativeModel;

        protected IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Flag indicating whether or not this View Model has been disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Flag indicating whether or not this View Model is running its own property destroyer.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Private memeber that manages property destroyer functions.
        /// </summary>
        private System.Action m_PropertyDestroyer;

        /// <summary>
        /// The native model associated with this View Model.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ISurfaceReflowUVManager* RawNativeModel
        {
            get
            {
                // The pointer is read through the handle each time, so it follows any reset of the
                // native model.
                ISurfaceReflowUVManager* returnValue0 = m_spNativeModel.GetNativeModel();
                System.GC.KeepAlive(this);
                return returnValue0;
            }
        }

        /// <summary>
        /// Registers the specified destroyer.
        /// </summary>
        /// <param name="destroyer">
        /// The destroyer to register.
        /// </param>
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // A destroyer is added only if it is not already in the invocation list, so
            // registering twice never makes teardown run twice.
            if ((this.m_PropertyDestroyer == null) || (System.Array.LastIndexOf(
                                (System.Array)this.m_PropertyDestroyer.GetInvocationList(),
                                destroyer) == -1))
            {
                this.m_PropertyDestroyer += destroyer;
            }

            System.GC.KeepAlive(this);
        }

        private readonly NativeModelObserverHandle3 m_spModelObserver;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing) {
            // The finalizer path does nothing here; managed and native cleanup happen only on
            // explicit Dispose.
            if (bDisposing) {
                // Property destroyers run first, while the observer and model still exist, so
                // handlers raised during teardown can still reach the native model.
                try {
                    DestroyViewModelBase();
                } finally {
                    // The observer is released before the model so it stops watching before the
                    // model goes away; the nested finally blocks make each release run even if an
                    // earlier one throws.
                    try {
                        ((System.IDisposable)m_spModelObserver).Dispose();
                    } finally {
                        try {
                            ((System.IDisposable)m_spNativeModel).Dispose();
                        } finally {
                        }
                    }
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            // The finalizer is suppressed because the finalizer path has nothing further to
            // release.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
