/*
 * Provides a base view model over a native drafting note manager, reached through a
 * DraftingNoteManagerHandle and watched through a DraftingNoteManagerObserverHandle. It offers
 * helpers that raise PropertyChanged and ErrorsChanged. It also gathers property destroyer
 * callbacks into one multicast delegate that holds no duplicates. Dispose(true) releases managed
 * resources first, then the observer, then the native model. Each step sits in a finally block, so
 * later steps still run if an earlier one throws.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class DraftingNoteManagerModelBase : IViewModelBase, IDisposable
    {
        #region Constants
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #endregion Constants

        #region My Fields
        /// <summary>
        /// Disposed last, after the observer, so the model outlives anything that still observes
        /// it.
        /// </summary>
        protected readonly DraftingNoteManagerHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy = null;
        protected bool m_InPropertyDestroyer = false;
        /// <summary>
        /// Disposed after DisposeManagedResources and before the native model.
        /// </summary>
        private readonly DraftingNoteManagerObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate built by RegisterPropertyDestroyer; it stays null until the first
        /// registration.
        /// </summary>
        private Action m_PropertyDestroyer;
        #endregion My Fields

        #region ViewModel Generated Methods and Fields
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the event to a local before the null check means an unsubscribe made between
            // the check and the call cannot lead to invoking null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads the interface pointer stored in the handle's record; KeepAlive stops this view
        /// model from being finalized until the read is done.
        /// </summary>
        [Browsable(false)]
        public unsafe IDraftingNoteManager* RawNativeModel { get { var result = m_spNativeModel.GetDraftingNotePointer(); GC.KeepAlive(this); return result; } }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // The null check short-circuits, so GetInvocationList is never called on null. A
            // delegate that is already in the list is skipped. For example, registering the same
            // method on the same target twice leaves one entry, because delegate equality compares
            // target and method.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == (-1))
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        protected unsafe void AssignFontReference(ref NativeObservableCollection field, IFontReferenceCollection* collection)
        {
            // Replaces whatever the field held with a new wrapper around the same pointer, cast to
            // NativeRecord066*; the previous wrapper is not disposed here.
            field = new NativeObservableCollection((NativeRecord066*)collection);
        }
        #endregion ViewModel Generated Methods and Fields

        #region My Methods
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
        {
            // A false argument does nothing at this level.
            if (disposeManagedResources)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    // Nested finally blocks make the observer and then the native model get
                    // disposed even if an earlier step throws.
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
            // After full disposal the finalizer is not needed, so it is suppressed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion My Methods
    }
}
