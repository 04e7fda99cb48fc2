/*
 * Forms the shared base of an editable native value view model. It keeps a handle to the native
 * value and a handle to an observer of that value's model, and each native change turns into a
 * PropertyChanged event for "Value". Subscribers attach through synchronized accessors, and the
 * raise helpers copy the delegate before calling it. Disposal runs DestroyViewModel, then releases
 * the observer handle, then the native model handle. Each step is guarded by finally, so later
 * releases still run if an earlier one throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableValueViewModelBase4 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly global::EditableGeometryTypeHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::EditableGeometryTypeObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        /// <summary>
        /// Holds the host's enum value for the life of the view model, with an observer of
        /// its model that reports its changes here.
        /// </summary>
        protected unsafe EditableValueViewModelBase4(global::IWireframeRectangleManager.IEditableGeometryType* value)
        {
            m_spNativeModel = new global::EditableGeometryTypeHandle(value);
            // The callback lambda captures this, so the native side can call back into this
            // instance until m_spModelObserver is disposed. The observer is built from an address
            // inside the native value, and Dispose releases it before the value handle.
            m_spModelObserver = new global::EditableGeometryTypeObserverHandle(Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks the instance itself, so concurrent add
            // and remove calls are serialized on this object.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_PropertyChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_PropertyChanged -= value; }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Delegates are immutable, so the local copy makes the null check and the call use the
            // same list. A handler removed on another thread in between cannot cause a
            // null-reference failure.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_ErrorsChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_ErrorsChanged -= value; }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid { get; }

        [Browsable(false)]
        public unsafe global::IWireframeRectangleManager.IEditableGeometryType* RawNativeModel
        {
            get { return m_spNativeModel.GetNativeGeometryType(); }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer is added only if an equal delegate is not already in the invocation
            // list. Delegate equality compares both target and method. Registering the same
            // instance's destroy method twice leaves one entry, while the same method bound to
            // another instance adds a second entry.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, this class releases nothing; only the explicit Dispose path
            // tears down the view model and its handles.
            if (disposing)
            {
                try
                {
                    DestroyViewModel();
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

        public void Dispose()
        {
            // Dispose(true) is followed by GC.SuppressFinalize, so after explicit disposal the
            // runtime skips finalization of this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
