/*
 * Wraps a native line-bisect manager as a bindable view model in three layers, in the same form as
 * the endpoints view model. The base class holds a handle to the manager and an observer of its
 * model whose callback raises PropertyChanged with an empty name. It also records a setter for
 * each editable sub-view-model, so Dispose can set it to null. The middle class adds four dialog
 * command slots, and the concrete class wraps the manager's AutoSelectSolution and Length values.
 * Teardown runs from the concrete class down to the base, which releases the observer handle and
 * then the manager handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Input;
using System.Collections.Generic;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class WireframeLineBisectViewModelBase: INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region INPC Region
        /// <summary>
        /// Property Changed event implementation of INotifyPropertyChanged.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raise property changed event for specific property.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the handler to a local keeps a concurrent unsubscribe from leaving a null
            // delegate between the check and the call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(sender, args);
        }
        /// <summary>
        /// Manually raise the property changed event of the specified property of the 'this'
        /// instance.
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion // INPC Region

        #region INotifyDataErrorInfo Region
        /// <summary>
        /// Errors Changed event implementation of INotifyDataErrorInfo.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        /// <summary>
        /// Raise errors changed event for specific property.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if (handler != null)
                handler(sender, args);
        }
        /// <summary>
        /// Manually raise the Errors changed event of the specified property of the 'this'
        /// instance.
        /// </summary>
        /// <param name="propertyName"></param>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion // INotifyDataErrorInfo Region
    

        /// <summary>
        /// Owns the native bisect manager pointer. Dispose resets it and then disposes it as the
        /// last teardown step.
        /// </summary>
        protected readonly NativeLineBisectHandle m_spNativeModel;
        /// <summary>
        /// Each access reads the pointer again through the handle. GC.KeepAlive keeps the view
        /// model reachable until the read is done.
        /// </summary>
        public unsafe global::IWireframeLineBisectManager * RawNativeModel { get { global::IWireframeLineBisectManager* ret = m_spNativeModel.GetLineBisectModel(); GC.KeepAlive(this); return ret; } }

        private readonly LineBisectObserverHandle m_spModelObserverImpl;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe WireframeLineBisectViewModelBase(global::IWireframeLineBisectManager* manager)
        {
            // manager must point to a live manager, since the next line takes the address of its
            // Model field.
            m_spNativeModel = new NativeLineBisectHandle(manager);
            // The observer callback raises PropertyChanged with string.Empty rather than one
            // property name. Its handle is disposed before the manager handle.
            m_spModelObserverImpl = new LineBisectObserverHandle((OpaqueBlock127*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private bool m_IsDisposed;

        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds both Action&lt;EditableBoolViewModel&gt; and Action&lt;EditableDoubleViewModel&gt;
        /// setters, hence the Delegate element type and the DynamicInvoke in Dispose.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        /// <summary>
        /// Each property setter calls this on a non-null assignment. The null passed during Dispose
        /// skips the call, so the list is not changed while Dispose enumerates it.
        /// </summary>
        protected void RegisterBoolPropertySetter(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        protected void RegisterDoublePropertySetter(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Free other state (managed objects).
                    {
                        if (m_CommandDestroyer != null)
                        {
                            m_CommandDestroyer(null);
                            m_CommandDestroyer = null;
                        }

                        foreach(Delegate action in m_PropertyDestroyers)
                        {
                            // Each setter sets its property to null, raises PropertyChanged and
                            // disposes the old sub-view-model. A throwing setter surfaces as
                            // TargetInvocationException and stops the loop, but the finally still
                            // releases the handles.
                            action.DynamicInvoke(new object[] { null });
                        }
                        m_spNativeModel.reset();
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                }
                finally
                {
                    // The inner finally disposes the manager handle even if disposing the observer
                    // handle throws.
                    try
                    {
                        // release other disposable objects
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        // release other disposable objects
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }
        public void Dispose()
        {
            // Dispatches to the most derived Dispose(bool), which forwards down the chain to this
            // class; finalization is then suppressed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Four settable command slots for the dialog. They are not registered for clearing on Dispose.
    /// </summary>
    public class BisectDialogViewModelBase: WireframeLineBisectViewModelBase, IDisposable
    {
        public ICommand OKCommand { get; set; }
        public ICommand ApplyCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand HelpCommand { get; set; }

        protected unsafe BisectDialogViewModelBase(global::IWireframeLineBisectManager* manager)
            : base(manager)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // call the base class
                    base.Dispose(true);

                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // call the base class with false
                    base.Dispose(false);
                }
            }
        }


    }
    public class WireframeLineBisectManagerViewModel : ZENVEVEL.Interop.BisectDialogViewModelBase, IDisposable
    {
        private bool m_IsDisposed;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeLineBisectManagerViewModel(global::IWireframeLineBisectManager* manager)
            : base(manager)
        {
            // AutoSelectSolution and Length each register one destroyer when assigned here, so
            // Dispose nulls them in this order.
            AutoSelectSolution = new EditableBoolViewModel(manager->GetAutoSelectSolution());
            Length = new EditableDoubleViewModel(manager->GetLength());
        }

        private EditableBoolViewModel m_AutoSelectSolution;
        public EditableBoolViewModel AutoSelectSolution 
        { 
            get => m_AutoSelectSolution;
            private set 
            { 
                // The null assignment made on Dispose skips registration, clears the field, raises
                // PropertyChanged and disposes the old sub-view-model. A repeated non-null
                // assignment adds another entry.
                if (value != null) RegisterBoolPropertySetter(x => this.AutoSelectSolution = x); 
                var oldValue = m_AutoSelectSolution; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        m_AutoSelectSolution = value; 
                        RaisePropertyChanged(nameof(AutoSelectSolution)); 
                        oldValue?.Dispose(); 
                    } 
                GC.KeepAlive(this); 
            }
        }
        private EditableDoubleViewModel m_Length;
        public EditableDoubleViewModel Length 
        { 
            get => m_Length;
            private set 
            { 
                // Same pattern as AutoSelectSolution, for the double-valued length.
                if (value != null) RegisterDoublePropertySetter(x => this.Length = x); 
                var oldValue = m_Length; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        m_Length = value; 
                        RaisePropertyChanged(nameof(Length)); 
                        oldValue?.Dispose(); 
                    } 
                GC.KeepAlive(this); 
            }
        }


        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This class owns no native observers, so its teardown comes down to the base call in
            // the finally.
            if (disposing)
            {
                try
                {
                    
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // call the base class
                    base.Dispose(true);

                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // call the base class with false
                    base.Dispose(false);
                }
            }
        }


    }

}
