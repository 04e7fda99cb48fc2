/*
 * Provides a base view model over a native editable note type, held by an EditableNoteTypeHandle
 * and watched through an EditableNoteTypeObserverHandle. Subclasses raise change and error
 * notifications through protected helpers. They register property destroyers, and each distinct
 * delegate is added only once. Teardown runs in a fixed order: managed resources, then the
 * observer, then the native model. Each later step runs in a finally block after the earlier one.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableNoteTypeModelBase : IViewModelBase, IDisposable
    {
        #region Constants
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #endregion Constants

        #region My Fields
        /// <summary>
        /// Supplies RawNativeModel and is disposed last of the three teardown steps.
        /// </summary>
        protected readonly EditableNoteTypeHandle m_spNativeModel;
        unsafe protected IObservableModelProxy* m_pModelProxy = null;
        protected bool m_InPropertyDestroyer = false;
        /// <summary>
        /// Must be disposed before m_spNativeModel, following the order in Dispose(bool).
        /// </summary>
        private readonly EditableNoteTypeObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Starts as null; RegisterPropertyDestroyer combines callbacks into it.
        /// </summary>
        private Action m_PropertyDestroyer;
        #endregion My Fields

        #region ViewModel Generated Methods and Fields
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The local copy protects the invocation from a handler being removed between the null
            // test and the call.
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

        /// <summary>
        /// Get-only auto-property, so its value can be set only from a constructor of this class;
        /// nothing here raises ErrorsChanged when it changes.
        /// </summary>
        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }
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
        /// Get-only auto-property, so it can be assigned only in a constructor of this class.
        /// </summary>
        public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }
        [Browsable(false)]
        unsafe public IDraftingNoteManager.IEditableNoteType* RawNativeModel { get { var result = m_spNativeModel.GetEditableNotePointer(); GC.KeepAlive(this); return result; } }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds the destroyer only when it is not already present. Delegates compare equal when
            // target and method match, so repeated registration of one callback has no effect.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == (-1))
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }
        #endregion ViewModel Generated Methods and Fields

        #region My Methods
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
        {
            // With false, this level releases nothing.
            if (disposeManagedResources)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    // The observer is disposed even if DisposeManagedResources throws, and the
                    // native model is disposed even if the observer's Dispose throws.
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
            // The finalizer path is not needed once Dispose(true) has run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion My Methods
    }
}
