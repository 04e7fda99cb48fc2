/*
 * View models expose the wireframe rectangular shapes manager's native settings to WPF bindings,
 * and their enum and Value properties read and write the native value on each access.
 * NativeModelViewModelBase2 owns a handle to one native editable geometry-type value, plus an
 * observer that raises PropertyChanged("Value") when that value's model reports a change.
 * EditableViewModelBase6 adds state flags and an EnterKey command, and AssignValueViewModel3 adds
 * an AssignValue command that parses a string into GeometryType.
 * WireframeRectangularShapesManagerViewModel builds one child view model per manager setting,
 * observes three enum settings directly and turns UI commands into calls on the native manager. In
 * the editable chain each Dispose(true) forwards to its base, ending in NativeModelViewModelBase2,
 * which clears commands and releases its observer handle before its model handle.
 */
using ManagedUI.Interop;
using MCCoreBase.Interop;
using System.Linq;
#pragma warning disable CS0169, CS0414

namespace ManagedUI.Interop
{

    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase2 : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
    {
        /// <summary>
        /// Null until the first handler subscribes. Delegate.Remove returns null once the last
        /// handler is removed, which raise_PropertyChanged checks for.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes each add and remove lock this instance, so two concurrent
            // subscriptions cannot overwrite each other's Combine result.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler) global::System.Delegate.Combine(m_PropertyChanged, value);
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler) global::System.Delegate.Remove(m_PropertyChanged, value);
                global::System.GC.KeepAlive(this);
            }
        }
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            {
                // Copying to a local means a concurrent remove that sets the field to null between
                // the check and the call cannot cause a null invocation.
                var threadSafeHandler = m_PropertyChanged;
                if (null != threadSafeHandler)
                {
                    threadSafeHandler(sender, args);
                }
            };
        }

        /// <summary>
        /// Virtual so a derived class can react to names as they are raised. The native observer
        /// callback and the command setters reach subscribers through this method.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            {
                raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            };
        }

        public virtual bool HasErrors
        {
            // U1 marshals the bool as a single byte when it crosses to native code.
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>) global::System.Delegate.Combine(m_ErrorsChanged, value);
                global::System.GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>) global::System.Delegate.Remove(m_ErrorsChanged, value);
                global::System.GC.KeepAlive(this);
            }
        }
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            {
                var threadSafeHandler = m_ErrorsChanged;
                if (null != threadSafeHandler)
                {
                    threadSafeHandler(sender, args);
                }
            };
        }

        /// <summary>
        /// Nothing in this class records errors, so a subscriber that reacts by calling GetErrors
        /// gets an empty sequence.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            {
                raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
            };
        }

        /// <summary>
        /// Holds the host's enum value for the life of the view model, with an observer of
        /// its model that reports its changes here.
        /// </summary>
        protected unsafe NativeModelViewModelBase2(global::IWireframeRectangularShapesManager.IEditableGeometryType* value)
        {
            // The list must exist before anything could register a property destroyer, because
            // Destroy enumerates it without a null check.
            m_PropertyDestroyers = new global::System.Collections.Generic.List<global::System.Delegate>();
            m_spNativeModel = new global::NativeRectangularGeometryHandle(value);
            // The callback runs whenever the native Model inside value->Value reports a change,
            // and it raises "Value", the name AssignValueViewModel3 maps to the native number. The
            // returned observer is owned by m_spModelObserverImpl and is released in Dispose(true)
            // before the model handle.
            m_spModelObserverImpl = new global::NativeRectangularGeometryObserverHandle((RectangularGeometryObserverImpl*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        public unsafe global::IWireframeRectangularShapesManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // Read through the handle on each access instead of keeping the constructor's
                // pointer, so later callers see the reset done in Destroy.
                var result = m_spNativeModel.GetGeometryPointer();
                global::System.GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Delegate.Combine keeps registration order, so Destroy calls the setters in the order
        /// they registered. Each non-null assignment adds one more entry, even when it repeats the
        /// current command.
        /// </summary>
        protected void RegisterCommandDestroyer(global::System.Action<global::System.Windows.Input.ICommand> setter)
        {
            {
                m_CommandDestroyer = (global::System.Action<global::System.Windows.Input.ICommand>) global::System.Delegate.Combine(m_CommandDestroyer, setter);
                global::System.GC.KeepAlive(this);
            };
        }

        private void Destroy()
        {
            {
                {
                    var threadSafeHandler = m_CommandDestroyer;
                    if (null != threadSafeHandler)
                    {
                        // Passing null to every registered setter clears its command. For example,
                        // the AssignValue setter then stores null, raises "AssignValueCommand" and
                        // disposes the old DelegateCommand if it is IDisposable. A null value
                        // registers nothing, so no new destroyer is added during this call.
                        threadSafeHandler(null);
                        // Dropped after one call, so a second Destroy leaves the commands alone.
                        m_CommandDestroyer = null;
                    }
                };
                foreach (var destroyer in m_PropertyDestroyers)
                {
                    // DynamicInvoke passes null as the one argument, so each entry must be a
                    // delegate with one parameter that accepts null. Any other parameter count
                    // throws TargetParameterCountException.
                    destroyer.DynamicInvoke(new object[] { null });
                }
                // Runs after the command and property setters, so handlers raised by clearing them
                // can still reach the native value through RawNativeModel.
                m_spNativeModel.reset();
                // Only this assignment touches m_IsDisposed, and a repeat call leaves it true.
                if(false == m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            };
        }

        /// <summary>
        /// Protected so derived view models can reach the native value. Readonly, so it is the same
        /// handle from construction to Dispose.
        /// </summary>
        protected readonly global::NativeRectangularGeometryHandle m_spNativeModel;
        private readonly global::NativeRectangularGeometryObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With false nothing is released here; only Dispose(true) touches the native side.
            if (disposing)
            {
                // Nested finally blocks make each release run even if an earlier one throws. The
                // order is destroyers, then observer handle, then model handle, so the observer is
                // gone before the model it watches.
                try
                {
                    Destroy();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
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
            // The native objects are released by Dispose(true) above, so finalization is
            // suppressed for this object.
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }

        private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }

    /// <summary>
    /// Adds state flags and an EnterKey command. The five bool flags are plain auto-properties:
    /// setting one raises no PropertyChanged, unlike EnterKeyCommand.
    /// </summary>
    public abstract class EditableViewModelBase6 : NativeModelViewModelBase2, global::System.IDisposable
    {
        protected unsafe EditableViewModelBase6(global::IWireframeRectangularShapesManager.IEditableGeometryType* value)
            : base(value)
        {
        }

        [global::System.ComponentModel.DisplayNameAttribute("EnterKey")]
        public global::System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }

            private set
            {
                // A non-null command registers a destroyer that later calls this setter with null.
                // A null value registers none, so clearing through the destroyer does not register
                // again.
                if (null != value)
                {
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                var oldVal = m_EnterKeyCommand;
                // Reassigning the same reference raises nothing and disposes nothing, but the
                // destroyer above is still registered again.
                if (!global::System.Object.ReferenceEquals(oldVal, value))
                {
                    var oldValue = oldVal;
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    // The old command is disposed only after PropertyChanged has been raised for
                    // the new value.
                    var disposable = oldValue as global::System.IDisposable;
                    if (null != disposable) disposable.Dispose();
                }
                global::System.GC.KeepAlive(this);
            }
        }
        private global::System.Windows.Input.ICommand m_EnterKeyCommand;

        /// <summary>
        /// A plain virtual auto-property at this level; AssignValueViewModel3 overrides it to read
        /// and write the native value.
        /// </summary>
        public virtual global::ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel.GeometryType Value { get; set; }

        public bool IsEnabled
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;

            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        public bool IsHardLocked
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;

            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        public bool IsSoftLocked
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;

            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        public bool HasSyntaxError
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;

            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }
        public bool HasValue
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;

            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches only forward to the base. The empty try keeps the base call in a
            // finally, the same shape the other overrides use.
            if (disposing)
            {
                try
                {
                }
                finally
                {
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
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Adds a string-driven AssignValue command and maps Value to the native integer behind the
    /// model handle.
    /// </summary>
    public class AssignValueViewModel3 : EditableViewModelBase6
    {
        public unsafe AssignValueViewModel3(global::IWireframeRectangularShapesManager.IEditableGeometryType* value)
            : base(value)
        {
            // Assigning through the private setter registers the command's destroyer and raises
            // "AssignValueCommand". With no previous command, it disposes nothing.
            AssignValueCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
        }

        [global::System.ComponentModel.DisplayNameAttribute("AssignValue")]
        public global::System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }

            private set
            {
                if (null != value)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                var oldVal = m_AssignValueCommand;
                if (!global::System.Object.ReferenceEquals(oldVal, value))
                {
                    var oldValue = oldVal;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    var disposable = oldValue as global::System.IDisposable;
                    if (null != disposable) disposable.Dispose();
                }
                global::System.GC.KeepAlive(this);
            }
        }
        private global::System.Windows.Input.ICommand m_AssignValueCommand;

        public override unsafe global::ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel.GeometryType Value
        {
            get
            {
                // The native int is cast straight to GeometryType, so 2 reads as Mesh, and a
                // number outside 0 to 2 comes back as an undefined enum value.
                return (global::ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel.GeometryType)RawNativeModel->Value.GetValue();
            }
            set
            {
                // Raises nothing itself. A change reaches bindings only when the native Model
                // notifies the observer created in the base constructor, which raises "Value".
                RawNativeModel->Value.SetValue((int)value);
            }
        }

        void OnAssignValueCommand(string value)
        {
            {
                // Enum.Parse is case-sensitive here: "Mesh" gives 2, which the Value setter writes
                // to the native value. A numeric string such as "7" parses to an undefined value,
                // and an unknown name throws ArgumentException.
                Value = (global::ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel.GeometryType) global::System.Enum.Parse(typeof(global::ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel.GeometryType), value);
                global::System.GC.KeepAlive(this);
            };
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // With false there is nothing of its own to release, so the call goes straight to
                // the base.
                base.Dispose(false);
            }
        }
    }
}

namespace ZENVEVEL.Interop
{

    /// <summary>
    /// Three enum settings are held as raw observer pointers rather than child view models, and
    /// their properties read and write the native value on every access.
    /// </summary>
    public class WireframeRectangularShapesManagerViewModel : global::ZENVEVEL.Interop.RectangularShapesViewModel
    {
        /// <summary>
        /// Owned raw pointers returned by Module1.ObserveModel; Dispose(true) deletes each one and
        /// sets it to null.
        /// </summary>
        private unsafe global::NativeLayouts.ManagedObserver* m_pCreateShapeAsObserver;
        private unsafe global::NativeLayouts.ManagedObserver* m_pDefineOriginPointByObserver;
        private unsafe global::NativeLayouts.ManagedObserver* m_pShapeOriginObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and observers of its enum values raise their changes here.
        /// </summary>
        public unsafe WireframeRectangularShapesManagerViewModel(global::IWireframeRectangularShapesManager* manager)
            : base(manager)
        {
            // Each child wraps one manager accessor's result. Width through CreateCenterPoint are
            // disposed by Destroy. CreateAdditionalGeometry and CurrentGeometryType go through
            // private setters that register destroyers and dispose a replaced value.
            CreateAdditionalGeometry = new global::ManagedUI.Interop.EditableBoolViewModel(manager->GetCreateAdditionalGeometry());
            CurrentGeometryType = new EditableGeometryTypeViewModel(manager->GetCurrentGeometryType());
            Width = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetWidth());
            Height = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetHeight());
            FilletRadius = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetFilletRadius());
            RotationAngle = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetRotationAngle());
            CreateCenterPoint = new global::ManagedUI.Interop.EditableBoolViewModel(manager->GetCreateCenterPoint());
            // Each callback raises the name of the matching property below, so a binding re-reads
            // the native value. "DefineOriginPointBy" also updates the expander in the
            // RaisePropertyChanged override.
            m_pCreateShapeAsObserver = Module1.ObserveModel(&manager->GetCreateShapeAs()->Model, () => RaisePropertyChanged("CreateShapeAs"));
            m_pDefineOriginPointByObserver = Module1.ObserveModel(&manager->GetDefineOriginPointBy()->Model, () => RaisePropertyChanged("DefineOriginPointBy"));
            m_pShapeOriginObserver = Module1.ObserveModel(&manager->GetShapeOrigin()->Model, () => RaisePropertyChanged("ShapeOrigin"));
            SetCreateShapeAsCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnSetCreateShapeAsCommand);
            SetDefineOriginPointByCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnSetDefineOriginPointByCommand);
            SetShapeOriginCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnSetShapeOriginCommand);
            // The lambda ignores its parameter and dereferences RawNativeModel when executed, so
            // it acts on the pointer current at that time rather than at construction.
            ReselectPoint1Command = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ReselectPoint1());
            ReselectPoint2Command = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ReselectPoint2());
            SelectWidthCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->SelectWidth());
            SelectHeightCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->SelectHeight());
        }

        /// <summary>
        /// Example: the native DefineOriginPointBy becomes TwoPoints (1) and its observer raises
        /// "DefineOriginPointBy". After the base raise, this sets OriginAdvancedExpanderIsExpanded
        /// to false, since 1 is not BasePoint (0).
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            var propertyToWatchUpon = (new[] { "DefineOriginPointBy" });
            // The raise of "OriginAdvancedExpanderIsExpanded" re-enters this override but does not
            // match the list, so there is no loop.
            if(propertyToWatchUpon.Contains(propertyName))
            {
                OriginAdvancedExpanderIsExpanded = DefineOriginPointBy == PointMethod.BasePoint;
            }
        }

        /// <summary>
        /// These command properties, and the Width to CreateCenterPoint properties further down,
        /// are plain fields behind public setters: assigning one raises no PropertyChanged and
        /// disposes nothing.
        /// </summary>
        public global::System.Windows.Input.ICommand SetCreateShapeAsCommand
        {
            get { return m_SetCreateShapeAsCommand; }
            set { m_SetCreateShapeAsCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_SetCreateShapeAsCommand;
        public global::System.Windows.Input.ICommand SetDefineOriginPointByCommand
        {
            get { return m_SetDefineOriginPointByCommand; }
            set { m_SetDefineOriginPointByCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_SetDefineOriginPointByCommand;
        public global::System.Windows.Input.ICommand SetShapeOriginCommand
        {
            get { return m_SetShapeOriginCommand; }
            set { m_SetShapeOriginCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_SetShapeOriginCommand;
        public global::System.Windows.Input.ICommand ReselectPoint1Command
        {
            get { return m_ReselectPoint1Command; }
            set { m_ReselectPoint1Command = value; }
        }
        private global::System.Windows.Input.ICommand m_ReselectPoint1Command;
        public global::System.Windows.Input.ICommand ReselectPoint2Command
        {
            get { return m_ReselectPoint2Command; }
            set { m_ReselectPoint2Command = value; }
        }
        private global::System.Windows.Input.ICommand m_ReselectPoint2Command;
        public global::System.Windows.Input.ICommand SelectWidthCommand
        {
            get { return m_SelectWidthCommand; }
            set { m_SelectWidthCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_SelectWidthCommand;
        public global::System.Windows.Input.ICommand SelectHeightCommand
        {
            get { return m_SelectHeightCommand; }
            set { m_SelectHeightCommand = value; }
        }
        private global::System.Windows.Input.ICommand m_SelectHeightCommand;
        public global::ManagedUI.Interop.EditableBoolViewModel CreateAdditionalGeometry
        {
            get
            {
                return m_CreateAdditionalGeometry;
            }

            private set
            {
                if (null != value)
                {
                    // A non-null value passes a setter for this property to RegisterBoolDestroyer.
                    // After that, an unchanged reference does nothing, while a new one is stored
                    // and announced, and the old child is disposed.
                    RegisterBoolDestroyer(geometry => CreateAdditionalGeometry = geometry);
                }
                var oldVal = m_CreateAdditionalGeometry;
                if (!global::System.Object.ReferenceEquals(oldVal, value))
                {
                    var oldValue = oldVal;
                    m_CreateAdditionalGeometry = value;
                    RaisePropertyChanged("CreateAdditionalGeometry");
                    if (null != oldValue) oldValue.Dispose();
                }
                global::System.GC.KeepAlive(this);
            }
        }
        private global::ManagedUI.Interop.EditableBoolViewModel m_CreateAdditionalGeometry;
        public global::ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel.EditableGeometryTypeViewModel CurrentGeometryType
        {
            get
            {
                return m_CurrentGeometryType;
            }

            private set
            {
                if (null != value)
                {
                    RegisterGeometryTypeDestroyer(geometryType => CurrentGeometryType = geometryType);
                }
                var oldVal = m_CurrentGeometryType;
                if (!global::System.Object.ReferenceEquals(oldVal, value))
                {
                    var oldValue = oldVal;
                    m_CurrentGeometryType = value;
                    RaisePropertyChanged("CurrentGeometryType");
                    if (null != oldValue) oldValue.Dispose();
                }
                global::System.GC.KeepAlive(this);
            }
        }
        private global::ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel.EditableGeometryTypeViewModel m_CurrentGeometryType;

        public global::ManagedUI.Interop.EditableDoubleViewModel Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }
        private global::ManagedUI.Interop.EditableDoubleViewModel m_Width;
        public global::ManagedUI.Interop.EditableDoubleViewModel Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }
        private global::ManagedUI.Interop.EditableDoubleViewModel m_Height;
        public global::ManagedUI.Interop.EditableDoubleViewModel FilletRadius
        {
            get { return m_FilletRadius; }
            set { m_FilletRadius = value; }
        }
        private global::ManagedUI.Interop.EditableDoubleViewModel m_FilletRadius;
        public global::ManagedUI.Interop.EditableDoubleViewModel RotationAngle
        {
            get { return m_RotationAngle; }
            set { m_RotationAngle = value; }
        }
        private global::ManagedUI.Interop.EditableDoubleViewModel m_RotationAngle;
        public global::ManagedUI.Interop.EditableBoolViewModel CreateCenterPoint
        {
            get { return m_CreateCenterPoint; }
            set { m_CreateCenterPoint = value; }
        }
        private global::ManagedUI.Interop.EditableBoolViewModel m_CreateCenterPoint;

        public bool OriginAdvancedExpanderIsExpanded
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_OriginAdvancedExpanderIsExpanded;
            }

            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                // Only a real change stores and raises, which also ends the re-entry from the
                // RaisePropertyChanged override.
                if (value != m_OriginAdvancedExpanderIsExpanded)
                {
                    m_OriginAdvancedExpanderIsExpanded = value;
                    RaisePropertyChanged("OriginAdvancedExpanderIsExpanded");
                }
            }
        }
        private bool m_OriginAdvancedExpanderIsExpanded;

        void OnSetCreateShapeAsCommand(string value)
        {
            {
                // For example, "Obround" parses to 1 and is written to the native CreateShapeAs
                // value. A name not in ShapeMethod throws ArgumentException out of the command.
                var shapeMethod = (ShapeMethod)System.Enum.Parse(typeof(ShapeMethod), value);
                CreateShapeAs = shapeMethod;
            };
        }

        void OnSetDefineOriginPointByCommand(string value)
        {
            {
                var pointMethod = (PointMethod)System.Enum.Parse(typeof(PointMethod), value);
                DefineOriginPointBy = pointMethod;
            };
        }

        void OnSetShapeOriginCommand(string value)
        {
            {
                // ShapeOriginType numbers are not in declaration order, so "TopLeft" writes 3, not
                // 0.
                var shapeOriginType = (ShapeOriginType)System.Enum.Parse(typeof(ShapeOriginType), value);
                ShapeOrigin = shapeOriginType;
            };
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override unsafe void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Observers are deleted first, so their callbacks stop before the child view models
            // and the base are disposed. Nulling each field drops the deleted pointer.
            if (disposing)
            {
                try
                {
                    Module1.DeleteObserver(m_pCreateShapeAsObserver);
                    m_pCreateShapeAsObserver = null;
                    Module1.DeleteObserver(m_pDefineOriginPointByObserver);
                    m_pDefineOriginPointByObserver = null;
                    Module1.DeleteObserver(m_pShapeOriginObserver);
                    m_pShapeOriginObserver = null;
                    // This is the class's own private Destroy, which disposes Width through
                    // CreateCenterPoint.
                    Destroy();
                }
                finally
                {
                    // Runs even if an observer deletion or Destroy throws.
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
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// The view model behind CurrentGeometryType: its Value maps the native geometry-type
        /// number to GeometryType.
        /// </summary>
        public class EditableGeometryTypeViewModel : global::ManagedUI.Interop.AssignValueViewModel3
        {
            public unsafe EditableGeometryTypeViewModel(global::IWireframeRectangularShapesManager.IEditableGeometryType* value)
                : base(value)
            {
            }

            [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        // This m_IsDisposed is its own private field, separate from the ones in
                        // its base classes.
                        if(false == m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                        
                    }
                    finally
                    {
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
                        base.Dispose(false);
                    }
                }
            }

            private bool m_IsDisposed;
        }

        /// <summary>
        /// Values cross to the native side by plain int casts in AssignValueViewModel3.Value, so
        /// these numbers are what native code receives.
        /// </summary>
        public enum GeometryType
        {
            Surface = 0,
            Sheet = 1,
            Mesh = 2,
        }
        /// <summary>
        /// Disposes the five plain children in declaration order, each after a null check, so a
        /// property left null is skipped.
        /// </summary>
        private void Destroy()
        {
            if(false == m_IsDisposed)
            {
                m_IsDisposed = true;
            }
            var width = Width;
            if(null != width)
            { width.Dispose(); }
            var height = Height;
            if(null != height)
            { height.Dispose(); }
            var filletRadius = FilletRadius;
            if(null != filletRadius)
            { filletRadius.Dispose(); }
            var rotationAngle = RotationAngle;
            if(null != rotationAngle)
            { rotationAngle.Dispose(); }
            var createCenterPoint = CreateCenterPoint;
            if(null != createCenterPoint)
            { createCenterPoint.Dispose(); }
            global::System.GC.KeepAlive(this);
        }

        public enum PointMethod
        {
            /// <summary>
            /// BasePoint (0) is the value that opens the origin expander in RaisePropertyChanged.
            /// </summary>
            BasePoint = 0,
            TwoPoints = 1,
        }

        public enum ShapeMethod
        {
            Rectangular = 0,
            Obround = 1,
            SingleD = 2,
            DoubleD = 3,
        }

        /// <summary>
        /// The numbering runs up each column from the bottom, left column first: BottomLeft 1,
        /// CenterLeft 2, TopLeft 3, then 4 to 6 in the center column and 7 to 9 on the right. The
        /// int cast in ShapeOrigin sends these numbers unchanged.
        /// </summary>
        public enum ShapeOriginType
        {
            TopLeft = 3,
            TopCenter = 6,
            TopRight = 9,
            CenterLeft = 2,
            CenterCenter = 5,
            CenterRight = 8,
            BottomLeft = 1,
            BottomCenter = 4,
            BottomRight = 7,
        }

        private bool m_IsDisposed;

        public unsafe ShapeMethod CreateShapeAs
        {
            get
            {
                // Each read calls the native getter through RawNativeModel and nothing is cached.
                // The setter raises no PropertyChanged, leaving notification to the observer set
                // up in the constructor.
                return (ShapeMethod)RawNativeModel->GetCreateShapeAs()->GetValue();
            }
            set
            {
                RawNativeModel->GetCreateShapeAs()->SetValue((int)value);
            }
        }

        public unsafe PointMethod DefineOriginPointBy
        {
            get
            {
                return (PointMethod)RawNativeModel->GetDefineOriginPointBy()->GetValue();
            }
            set
            {
                RawNativeModel->GetDefineOriginPointBy()->SetValue((int)value);
            }
        }

        public unsafe ShapeOriginType ShapeOrigin
        {
            get
            {
                return (ShapeOriginType)RawNativeModel->GetShapeOrigin()->GetValue();
            }
            set
            {
                RawNativeModel->GetShapeOrigin()->SetValue((int)value);
            }
        }
    }
}
