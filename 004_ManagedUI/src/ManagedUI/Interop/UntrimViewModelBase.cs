/*
 * Base for the untrim view models. It owns the untrim native model and its observer, forwards
 * PropertyChanged and ErrorsChanged notifications for subclasses, and keeps a combined list of
 * per-property destroyer delegates. Dispose(true) runs DisposeProperties, then the observer's
 * Dispose, then the native model's Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class UntrimViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These are static fields that are not readonly. One copy serves every instance, and a
        /// write to it is seen by all of them.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        protected readonly global::UntrimNativeModel m_spNativeModel;
        protected global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::UntrimModelObserver m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public global::ISurfaceUntrimManager* RawNativeModel
        {
            // Each read goes through the native model to the pointer stored in its block.
            // Browsable(false) keeps this property out of a property grid.
            get { return m_spNativeModel.GetUntrimManager(); }
        }

        /// <summary>
        /// A destroyer is combined in only when no equal delegate is already in the invocation
        /// list. Delegates compare equal when their target and method match, so a second
        /// registration of the same bound method is ignored.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks still dispose the observer and native model when an
                // earlier step throws. If a later step throws as well, its exception replaces the
                // earlier one.
                try
                {
                    DisposeProperties();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        ~UntrimViewModelBase()
        {
            // Nothing is released on this path. The observer and native model wrappers free their
            // blocks from their own finalizers.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
