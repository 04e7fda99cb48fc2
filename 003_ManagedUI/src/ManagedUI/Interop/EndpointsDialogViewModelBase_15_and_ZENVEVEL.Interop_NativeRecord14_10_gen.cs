/*
 * Wraps a native line-endpoints manager as a bindable view model in three layers. The base class
 * holds a handle to the manager and an observer of its model. It also records a setter for each
 * command and editable sub-view-model that a derived class assigns, so Dispose can set each back
 * to null. The middle class adds four dialog command slots. The concrete class reads and writes
 * three enum values on the manager, wraps its bool and double values in editable view models, and
 * recomputes AxisOffset.IsEnabled in its RaisePropertyChanged override. Dispose runs from the most
 * derived class down, and both handles are released last.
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
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class WireframeLineEndpointsViewModelBase: INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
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
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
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
            // The sender is always this instance. Setters in the derived classes reach the event
            // through this virtual method, so an override sees each name they raise.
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
            // Same local-copy pattern as raise_PropertyChanged, here for the errors event.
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
        /// Owns the native manager pointer for the view model's lifetime. Dispose first calls reset
        /// and then Dispose on it, as the last step of teardown.
        /// </summary>
        protected readonly LineEndpointsManagerHandle m_spNativeModel;
        /// <summary>
        /// Reads the manager pointer through the handle on every access rather than caching it.
        /// GC.KeepAlive keeps this view model, and so the handle field, reachable until the pointer
        /// has been read.
        /// </summary>
        public unsafe global::IWireframeLineEndpointsManager * RawNativeModel { get { global::IWireframeLineEndpointsManager* ret = m_spNativeModel.GetNativeModel(); GC.KeepAlive(this); return ret; } }

        /// <summary>
        /// Handle for the observer created in the constructor. It is disposed before
        /// m_spNativeModel, so the observer is released before the handle to the manager it
        /// watches.
        /// </summary>
        private readonly ModelObserverHandle14 m_spModelObserverImpl;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe WireframeLineEndpointsViewModelBase(global::IWireframeLineEndpointsManager* manager)
        {
            // manager must point to a live manager, because the next line dereferences it to take
            // the address of its Model.
            m_spNativeModel = new LineEndpointsManagerHandle(manager);
            // The callback raises PropertyChanged with string.Empty rather than a property name.
            // In the concrete endpoints class that name matches neither branch of the override, so
            // a model-wide change does not recompute AxisOffset.IsEnabled.
            m_spModelObserverImpl = new ModelObserverHandle14((OpaqueBlock128*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate built by RegisterCommandDestroyer: each non-null command assignment
        /// adds one setter, and Dispose invokes the whole chain once with null.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters of two different Action types, so the list is typed as Delegate and
        /// Dispose calls its entries through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        /// <summary>
        /// Each bool property setter calls this on every non-null assignment, so assigning one
        /// property twice stores two entries. On Dispose the first entry nulls the property and
        /// disposes the old value; the second finds null equal to null and does nothing beyond
        /// GC.KeepAlive.
        /// </summary>
        protected void RegisterBoolPropertySetter(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        /// <summary>
        /// Same as the bool version, for double-valued sub-view-models. Both feed the one list, so
        /// Dispose clears them in the order they were registered.
        /// </summary>
        protected void RegisterDoublePropertySetter(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Delegate.Combine returns the setter itself while the chain is still null, so the
            // first registration needs no special case; later ones append in order.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This method releases nothing when disposing is false.
            if (disposing)
            {
                try
                {
                    // Free other state (managed objects).
                    {
                        if (m_CommandDestroyer != null)
                        {
                            // Runs every combined setter with null. Each one sets its command
                            // property to null, raises PropertyChanged for it, and disposes the
                            // old command if it implements IDisposable. The field is then cleared,
                            // so a second Dispose skips this step.
                            m_CommandDestroyer(null);
                            m_CommandDestroyer = null;
                        }

                        // Each setter is called with null, and the value != null check in the
                        // property setters keeps that call from registering again. Adding to
                        // m_PropertyDestroyers while this foreach enumerates it would throw
                        // InvalidOperationException.
                        foreach(Delegate action in m_PropertyDestroyers)
                        {
                            // DynamicInvoke matches the single null argument to either Action
                            // type. An exception thrown inside a setter arrives wrapped in
                            // TargetInvocationException and skips the remaining setters, though
                            // the finally below still runs.
                            action.DynamicInvoke(new object[] { null });
                        }
                        // The manager handle is reset only after the commands and the
                        // sub-view-models built from the manager's values have been set to null.
                        m_spNativeModel.reset();
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                }
                finally
                {
                    // The nested try/finally runs m_spNativeModel.Dispose even when disposing the
                    // observer handle throws, and both run whether or not the managed teardown
                    // above succeeded.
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
            // Calls the virtual overload, so the most derived Dispose(bool) runs first and each
            // class forwards to its base. SuppressFinalize then stops the runtime from finalizing
            // this object later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns false in all cases; nothing in this class records validation errors.
        /// </summary>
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
    /// Adds four publicly settable command slots for the dialog. They are plain auto-properties
    /// that do not register with RegisterCommandDestroyer, so Dispose leaves them as they were set.
    /// </summary>
    public class EndpointsDialogViewModelBase: WireframeLineEndpointsViewModelBase, IDisposable
    {
        public ICommand OKCommand { get; set; }
        public ICommand ApplyCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand HelpCommand { get; set; }

        protected unsafe EndpointsDialogViewModelBase(global::IWireframeLineEndpointsManager* manager)
            : base(manager)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The try block is empty, so this override only forwards the flag to the base class
            // through the finally.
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
    public partial class WireframeLineEndpointsManagerViewModel : ZENVEVEL.Interop.EndpointsDialogViewModelBase, IDisposable
    {
        private bool m_IsDisposed;

        /// <summary>
        /// Native observers of the three enum values. Each is created in the constructor, then
        /// deleted and set to null in Dispose.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pEntityModeObserver;

        private unsafe NativeLayouts.ManagedObserver* m_pEntityTypeObserver;

        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and an observer of each enum value raises its change here.
        /// </summary>
        public unsafe WireframeLineEndpointsManagerViewModel(global::IWireframeLineEndpointsManager* manager)
            : base(manager)
        {
            // Each assignment goes through the private setter, which registers a destroyer and
            // raises PropertyChanged. None of these names triggers the override's AxisOffset
            // logic, which matters because AxisOffset is still null until its own line runs.
            Tangent = new EditableBoolViewModel(manager->GetTangent());
            AutoZDepth = new EditableBoolViewModel(manager->GetAutoZDepth());
            Length = new EditableDoubleViewModel(manager->GetLength());
            Angle = new EditableDoubleViewModel(manager->GetAngle());
            AxisOffset = new EditableDoubleViewModel(manager->GetAxisOffset());
            // The enum observers are installed only after AxisOffset exists. A raised "EntityMode"
            // makes the override set AxisOffset.IsEnabled, which would throw
            // NullReferenceException on a null AxisOffset.
            m_pEntityModeObserver = Module1.ObserveModel(&manager->GetEntityMode()->Model, () => RaisePropertyChanged("EntityMode"));
            m_pEntityTypeObserver = Module1.ObserveModel(&manager->GetEntityType()->Model, () => RaisePropertyChanged("EntityType"));
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            // Each command assignment also adds one entry to the base's command destroyer chain,
            // so Dispose sets these three back to null.
            EnumEntityTypeCommand = new DelegateCommand<string>(OnEnumEntityTypeCommand);
            EnumEntityModeCommand = new DelegateCommand<string>(OnEnumEntityModeCommand);
            EnumCurrentlyEditingCommand = new DelegateCommand<string>(OnEnumCurrentlyEditingCommand);
        }

        /// <summary>
        /// Runs the base notification first, then keeps dependent state in step.
        /// AxisOffset.IsEnabled is recomputed for EntityMode or EnableEndpoint2, and a
        /// NumberSelected change re-raises both endpoint flags.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            bool b = true;
            base.RaisePropertyChanged(propertyName);
            List<string> propertyNames = new List<string>
            {
                nameof(EntityMode),
                nameof(EnableEndpoint2)
            };
            if (propertyNames.Contains(propertyName))
            {
                // For example, EntityMode Horizontal with EnableEndpoint2 true gives IsEnabled
                // true, while Freeform, or EnableEndpoint2 false, gives false. Names compare
                // exactly, so string.Empty or null matches neither branch.
                AxisOffset.IsEnabled = EntityMode != EndpointSelectionMode.Freeform && EnableEndpoint2 == b;
            }
            if (propertyName == nameof(NumberSelected))
            {
                // These calls re-enter this override. The EnableEndpoint2 call hits the first
                // branch and recomputes AxisOffset.IsEnabled, so a NumberSelected change refreshes
                // it too. The flags' values are not changed here.
                RaisePropertyChanged(nameof(EnableEndpoint1));
                RaisePropertyChanged(nameof(EnableEndpoint2));
            }
        }

        /// <summary>
        /// The properties below cast these numbers to and from the int held by the manager, so each
        /// member's number is the value stored natively. An int with no member comes back as an
        /// unnamed enum value.
        /// </summary>
        public enum EndpointSelectionMode
        {
            Freeform = 0,
            Horizontal = 1,
            Vertical = 2,
        }
        public enum LineEntityType
        {
            TwoEndpoints = 0,
            Midpoint = 1,
            MultiLine = 2,
        }
        public enum PointToEdit
        {
            One = 0,
            Two = 1,
            None = 2,
        }

        private ICommand m_EnumEntityTypeCommand;
        [DisplayName("EnumEntityType")]
        public ICommand EnumEntityTypeCommand 
        { 
            get => m_EnumEntityTypeCommand;
            private set 
            { 
                // Each non-null assignment registers a lambda that sets this property to null on
                // Dispose. The null assignment made from Dispose skips registration and just
                // clears the field.
                if (value != null) RegisterCommandDestroyer(x => this.EnumEntityTypeCommand = x); 
                var oldValue = m_EnumEntityTypeCommand; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        ICommand o = oldValue; m_EnumEntityTypeCommand = value; 
                        // PropertyChanged is raised before the old command is disposed, so
                        // listeners see the new value before the old one is torn down.
                        RaisePropertyChanged(nameof(EnumEntityTypeCommand)); 
                        (o as IDisposable)?.Dispose(); 
                    } 
                GC.KeepAlive(this); 
            }
        }
        private void OnEnumEntityTypeCommand(string value)
        {
            // Enum.Parse matches names case-sensitively and also accepts numeric text such as "1".
            // An unknown name throws ArgumentException, and null throws ArgumentNullException.
            EntityType = (LineEntityType)Enum.Parse(typeof(LineEntityType), value);
            GC.KeepAlive(this);
        }


        private ICommand m_EnumEntityModeCommand;
        [DisplayName("EnumEntityMode")]
        public ICommand EnumEntityModeCommand 
        { 
            get => m_EnumEntityModeCommand;
            private set 
            { 
                // Same registration and dispose pattern as EnumEntityTypeCommand.
                if (value != null) RegisterCommandDestroyer(x => this.EnumEntityModeCommand = x); 
                var oldValue = m_EnumEntityModeCommand; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        ICommand o = oldValue; m_EnumEntityModeCommand = value; 
                        RaisePropertyChanged(nameof(EnumEntityModeCommand)); 
                        (o as IDisposable)?.Dispose(); 
                    } 
                GC.KeepAlive(this); 
            }
        }
        private void OnEnumEntityModeCommand(string value)
        {
            // Setting EntityMode changes the manager only. The AxisOffset.IsEnabled update follows
            // when the EntityMode observer raises its name.
            EntityMode = (EndpointSelectionMode)Enum.Parse(typeof(EndpointSelectionMode), value);
            GC.KeepAlive(this);
        }

        private ICommand m_EnumCurrentlyEditingCommand;
        [DisplayName("EnumCurrentlyEditing")]
        public ICommand EnumCurrentlyEditingCommand 
        { 
            get => m_EnumCurrentlyEditingCommand;
            private set 
            { 
                // Same registration and dispose pattern as EnumEntityTypeCommand.
                if (value != null) RegisterCommandDestroyer(x => this.EnumCurrentlyEditingCommand = x); 
                var oldValue = m_EnumCurrentlyEditingCommand; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        ICommand o = oldValue; m_EnumCurrentlyEditingCommand = value; 
                        RaisePropertyChanged(nameof(EnumCurrentlyEditingCommand)); 
                        (o as IDisposable)?.Dispose(); 
                    } 
                GC.KeepAlive(this); 
            }
        }
        private void OnEnumCurrentlyEditingCommand(string value)
        {
            PointToEdit point = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
            PointToEdit pointToEdit;
            // Choosing the point already being edited switches editing off. With CurrentlyEditing
            // set to One, "One" sets None and "Two" sets Two; "None" always ends at None.
            if (point != this.CurrentlyEditing)
            {
                pointToEdit = point;
            }
            else
            {
                pointToEdit = PointToEdit.None;
            }
            CurrentlyEditing = pointToEdit;
        }
        private EditableBoolViewModel m_Tangent;
        public EditableBoolViewModel Tangent 
        { 
            get => m_Tangent;
            private set 
            { 
                // Same pattern as the command setters, but the old sub-view-model is disposed
                // after the change is raised. The registered lambda lets Dispose null this
                // property.
                if (value != null) RegisterBoolPropertySetter(x => this.Tangent = x); 
                var oldValue = m_Tangent; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        m_Tangent = value; 
                        RaisePropertyChanged(nameof(Tangent)); 
                        oldValue?.Dispose(); 
                    } 
                GC.KeepAlive(this); 
            }
        }
        private EditableBoolViewModel m_AutoZDepth;
        public EditableBoolViewModel AutoZDepth 
        { 
            get => m_AutoZDepth;
            private set 
            { 
                // Same pattern as Tangent, for the auto Z depth flag.
                if (value != null) RegisterBoolPropertySetter(x => this.AutoZDepth = x); 
                var oldValue = m_AutoZDepth; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        m_AutoZDepth = value; 
                        RaisePropertyChanged(nameof(AutoZDepth)); 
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
                // Registers through the double list; it is otherwise the same pattern as Tangent.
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
        private EditableDoubleViewModel m_Angle;
        public EditableDoubleViewModel Angle 
        { 
            get => m_Angle;
            private set 
            { 
                // Same pattern as Length.
                if (value != null) RegisterDoublePropertySetter(x => this.Angle = x); 
                var oldValue = m_Angle; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        m_Angle = value; 
                        RaisePropertyChanged(nameof(Angle)); 
                        oldValue?.Dispose(); 
                    } 
                GC.KeepAlive(this); 
            }
        }
        private EditableDoubleViewModel m_AxisOffset;
        public EditableDoubleViewModel AxisOffset 
        { 
            get => m_AxisOffset;
            private set 
            { 
                // The RaisePropertyChanged override also writes this object's IsEnabled. It stays
                // non-null from the constructor until Dispose nulls it through its registered
                // setter.
                if (value != null) RegisterDoublePropertySetter(x => this.AxisOffset = x); 
                var oldValue = m_AxisOffset; 
                if (!System.Object.ReferenceEquals(value, oldValue)) 
                    { 
                        m_AxisOffset = value; 
                        RaisePropertyChanged(nameof(AxisOffset)); 
                        oldValue?.Dispose(); 
                    } 
                GC.KeepAlive(this); 
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The enum observers are deleted before base.Dispose sets AxisOffset and the
                    // other sub-view-models to null. The override reads AxisOffset whenever
                    // "EntityMode" is raised.
                    Module1.DeleteObserver(m_pEntityModeObserver);
                    // Each pointer is cleared after deletion, so the field no longer holds the
                    // deleted observer.
                    m_pEntityModeObserver = null;
                    Module1.DeleteObserver(m_pEntityTypeObserver);
                    m_pEntityTypeObserver = null;
                    Module1.DeleteObserver(m_pCurrentlyEditingObserver);
                    m_pCurrentlyEditingObserver = null;
                    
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

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe EndpointSelectionMode EntityMode
        {
            get
            {
                // No value is cached here: each read asks the manager.
                return (EndpointSelectionMode)RawNativeModel->GetEntityMode()->GetValue();
            }
            set
            {
                RawNativeModel->GetEntityMode()->SetValue((int)value);
            }
        }

        public unsafe LineEntityType EntityType
        {
            get
            {
                // Same pass-through as EntityMode. Its notification comes from the EntityType
                // observer, and it does not affect AxisOffset.
                return (LineEntityType)RawNativeModel->GetEntityType()->GetValue();
            }
            set
            {
                RawNativeModel->GetEntityType()->SetValue((int)value);
            }
        }

        public unsafe PointToEdit CurrentlyEditing
        {
            get
            {
                // OnEnumCurrentlyEditingCommand reads this on each invocation to decide whether to
                // toggle to None.
                return (PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Held locally rather than on the manager. The setter raises only when the value changes,
        /// and that raise also re-raises EnableEndpoint1 and EnableEndpoint2 through the override.
        /// </summary>
        private int m_NumberSelected;

        public int NumberSelected
        {
            get
            {
                return m_NumberSelected;
            }
            set
            {
                if (m_NumberSelected != value)
                {
                    m_NumberSelected = value;
                    RaisePropertyChanged("NumberSelected");
                }
            }
        }

        private bool m_EnableEndpoint1;

        /// <summary>
        /// Only stored here; nothing in this class computes it from NumberSelected, which just
        /// re-raises its notification.
        /// </summary>
        public bool EnableEndpoint1
        {
            get
            {
                return m_EnableEndpoint1;
            }
            set
            {
                if (m_EnableEndpoint1 != value)
                {
                    m_EnableEndpoint1 = value;
                    RaisePropertyChanged("EnableEndpoint1");
                }
            }
        }

        private bool m_EnableEndpoint2;

        /// <summary>
        /// Besides being stored, this flag gates AxisOffset.IsEnabled: changing it raises
        /// "EnableEndpoint2", which the override uses to recompute the enabled state.
        /// </summary>
        public bool EnableEndpoint2
        {
            get
            {
                return m_EnableEndpoint2;
            }
            set
            {
                if (m_EnableEndpoint2 != value)
                {
                    m_EnableEndpoint2 = value;
                    RaisePropertyChanged("EnableEndpoint2");
                }
            }
        }
    }
}
