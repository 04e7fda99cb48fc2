/*
 * Exposes a native bolt-circle manager to WPF bindings as editable values, enum choices and
 * commands. The constructor wraps each numeric or boolean setting in an editable view model. It
 * observes the five enum settings so that a native change raises PropertyChanged under the
 * matching name. It also builds commands that either parse a string into one of those enums or
 * call a native action. The enum properties read and write the native manager directly and keep no
 * managed copy. Every command and editable setter registers a callback that assigns back through
 * itself, and Dispose deletes the observers and unsubscribes before the base teardown runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.ComponentModel;

using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;

using System.Runtime.ExceptionServices;

namespace ZENVEVEL.Interop
{
    #region <<-    Interop Class    ->>

    /// <summary>
    /// Defines a <see cref="WireframeBoltCircleManagerViewModel"/> class which
    /// retains a mapping to a C++ object representing command-manipulatable state,
    /// with which event driven code can interact to display MVVM component's behavior.
    /// </summary>
    public partial class WireframeBoltCircleManagerViewModel : WireframeViewModelBase
    {
        #region <<-    Type Definitions    ->>
        /// <summary>
        /// Values reach the native manager as ints (Full is written as 0 and Partial as 1), so
        /// reordering the members changes what gets written.
        /// </summary>
        public enum CircleType
        {
            Full,
            Partial
        }

        /// <summary>
        /// Also cast to int for the native setter: Number is written as 0 and Angle as 1.
        /// </summary>
        public enum FullCircleMethod
        {
            Number,
            Angle
        }

        /// <summary>
        /// Defined is written as 0 and Opposite as 1 through the Direction property.
        /// </summary>
        public enum CircleDirection
        {
            Defined,
            Opposite
        }

        /// <summary>
        /// X, Y, Z and Vector are written as 0 through 3 by DefineAxisBy.
        /// </summary>
        public enum AxisDefinition
        {
            X,
            Y,
            Z,
            Vector
        }


        /// <summary>
        /// Arcs, Points and Both are written as 0, 1 and 2 by CreateEntitiesAs. A native value
        /// outside that range still casts, giving an enum value that has no name.
        /// </summary>
        public enum EntityType
        {
            Arcs,
            Points,
            Both
        }

        #endregion

        #region <<-    Construction    ->>
        /// <summary>
        /// These are native observer pointers owned by this instance. Each is created in the
        /// constructor and deleted and nulled in Dispose(true).
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pCreateCircleAsObserver;
        private unsafe NativeLayouts.ManagedObserver* m_pDefineFullCircleByObserver;
        private unsafe NativeLayouts.ManagedObserver* m_pCreateEntitiesAsObserver;
        private unsafe NativeLayouts.ManagedObserver* m_pDefineAxisByObserver;
        private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and observers of its enum values raise their changes here.
        /// </summary>
        public unsafe WireframeBoltCircleManagerViewModel(IWireframeBoltCircleManager* manager)
            : base(manager)
        {
            // Each editable view model is built from what the matching manager getter returns.
            // Each assignment goes through a private setter, which registers a destroyer callback
            // and raises PropertyChanged.
            Number = new EditableIntViewModel(manager->GetNumber());
            Angle = new EditableDoubleViewModel(manager->GetAngle());
            Diameter = new EditableDoubleViewModel(manager->GetDiameter());
            StartAngle = new EditableDoubleViewModel(manager->GetStartAngle());
            UseRotaryAxis = new EditableBoolViewModel(manager->GetUseRotaryAxis());
            ArcDiameter = new EditableDoubleViewModel(manager->GetArcDiameter());
            CreateCenterPoint = new EditableBoolViewModel(manager->GetCreateCenterPoint());
            CreateReferenceCircle = new EditableBoolViewModel(manager->GetCreateReferenceCircle());
            // The handler is subscribed only after UseRotaryAxis is assigned, because it reads
            // m_UseRotaryAxis. Dispose removes it again.
            UseRotaryAxis.PropertyChanged += OnUseRotaryAxisValuePropertyChanged;
            // Each observer raises PropertyChanged under the enum property's own name. This is the
            // only change notice those properties get, because their setters raise none.
            m_pCreateCircleAsObserver = Module1.ObserveModel(&manager->GetCreateCircleAs()->Model, () => RaisePropertyChanged("CreateCircleAs"));
            m_pDefineFullCircleByObserver = Module1.ObserveModel(&manager->GetDefineFullCircleBy()->Model, () => RaisePropertyChanged("DefineFullCircleBy"));
            m_pCreateEntitiesAsObserver = Module1.ObserveModel(&manager->GetCreateEntitiesAs()->Model, () => RaisePropertyChanged("CreateEntitiesAs"));
            m_pDefineAxisByObserver = Module1.ObserveModel(&manager->GetDefineAxisBy()->Model, () => RaisePropertyChanged("DefineAxisBy"));
            m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
            // String commands receive an enum member name as their parameter, while the other
            // commands ignore their parameter and call a native action.
            EnumCreateCircleAsCommand = new DelegateCommand<string>(OnEnumCreateCircleAsCommand);
            EnumDefineFullCircleByCommand = new DelegateCommand<string>(OnEnumDefineFullCircleByCommand);
            // RawNativeModel is read when the command executes, not when the command is built.
            ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
            EnumCreateEntitiesAsCommand = new DelegateCommand<string>(OnEnumCreateEntitiesAsCommand);
            EnumDefineAxisByCommand = new DelegateCommand<string>(OnEnumDefineAxisByCommand);
            DefineVectorCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefineVector());
            EnumDirectionCommand = new DelegateCommand<string>(OnEnumDirectionCommand);
            RemoveCommand = new DelegateCommand<object>(parameter => RawNativeModel->Remove());
            ResetCommand = new DelegateCommand<object>(parameter => RawNativeModel->Reset());
        }

        #endregion

        #region <<-    Private Methods    ->>

        /// <summary>
        /// This overload of Enum.Parse matches names case-sensitively and also accepts numeric
        /// text. For example, "Partial" and "1" both give CircleType.Partial, which writes 1 to the
        /// native manager. An unknown name throws ArgumentException, and a null parameter throws
        /// ArgumentNullException.
        /// </summary>
        private void OnEnumCreateCircleAsCommand(System.String value)
        {
            CreateCircleAs = (WireframeBoltCircleManagerViewModel.CircleType)Enum.Parse(typeof(WireframeBoltCircleManagerViewModel.CircleType), value);
        }

        /// <summary>
        /// Uses the same parse rule: "Angle" sets DefineFullCircleBy to FullCircleMethod.Angle,
        /// which is written natively as 1.
        /// </summary>
        private void OnEnumDefineFullCircleByCommand(System.String value)
        {
            DefineFullCircleBy = (WireframeBoltCircleManagerViewModel.FullCircleMethod)Enum.Parse(typeof(WireframeBoltCircleManagerViewModel.FullCircleMethod), value);
        }

        /// <summary>
        /// "Both" becomes EntityType.Both and is written as 2.
        /// </summary>
        private void OnEnumCreateEntitiesAsCommand(System.String value)
        {
            CreateEntitiesAs = (WireframeBoltCircleManagerViewModel.EntityType)Enum.Parse(typeof(WireframeBoltCircleManagerViewModel.EntityType), value);
        }

        /// <summary>
        /// "Vector" becomes AxisDefinition.Vector and is written as 3. Numeric text outside 0 to 3,
        /// such as "7", still parses and is written as it is.
        /// </summary>
        private void OnEnumDefineAxisByCommand(System.String value)
        {
            DefineAxisBy = (WireframeBoltCircleManagerViewModel.AxisDefinition)Enum.Parse(typeof(WireframeBoltCircleManagerViewModel.AxisDefinition), value);
        }

        /// <summary>
        /// "Opposite" becomes CircleDirection.Opposite and is written as 1.
        /// </summary>
        private void OnEnumDirectionCommand(System.String value)
        {
            Direction = (WireframeBoltCircleManagerViewModel.CircleDirection)Enum.Parse(typeof(WireframeBoltCircleManagerViewModel.CircleDirection), value);
        }

        /// <summary>
        /// Reacts only to a change of the wrapped bool's Value. Turning it on opens the expander,
        /// while turning it off leaves the expander's state unchanged.
        /// </summary>
        private void OnUseRotaryAxisValuePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                if (m_UseRotaryAxis.Value)
                {
                    RotaryAxisAdvancedExpanderIsExpanded = true;
                }
            }
        }

        #endregion

        #region <<-    Command Properties    ->>
        /// <summary>
        /// All command properties share this pattern. A non-null value registers a callback that
        /// assigns its argument back through this setter. The base Dispose's null call then clears
        /// the field, raises PropertyChanged and disposes the old command if it is IDisposable.
        /// Each non-null assignment registers again, and a repeat null call finds the field already
        /// null and stops at the comparison.
        /// </summary>
        [DisplayName("EnumCreateCircleAs")]
        public System.Windows.Input.ICommand EnumCreateCircleAsCommand
        {
            get { return m_EnumCreateCircleAsCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumCreateCircleAsCommand = command);
                }
                // The old command is disposed only after the new one is stored and announced, so
                // listeners reading the property during the notice get the new command.
                ICommand previous = m_EnumCreateCircleAsCommand;
                if (previous != value)
                {
                    m_EnumCreateCircleAsCommand = value;
                    // During disposal this notice tells bindings that the command is now null.
                    RaisePropertyChanged("EnumCreateCircleAsCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Works like EnumCreateCircleAsCommand; this command parses its parameter into a
        /// FullCircleMethod.
        /// </summary>
        [DisplayName("EnumDefineFullCircleBy")]
        public System.Windows.Input.ICommand EnumDefineFullCircleByCommand
        {
            get { return m_EnumDefineFullCircleByCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumDefineFullCircleByCommand = command);
                }
                ICommand previous = m_EnumDefineFullCircleByCommand;
                if (previous != value)
                {
                    m_EnumDefineFullCircleByCommand = value;
                    RaisePropertyChanged("EnumDefineFullCircleByCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Same setter pattern; executing calls the native ReselectBasePoint and ignores the
        /// parameter.
        /// </summary>
        [DisplayName("ReselectBasePoint")]
        public System.Windows.Input.ICommand ReselectBasePointCommand
        {
            get { return m_ReselectBasePointCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectBasePointCommand = command);
                }
                ICommand previous = m_ReselectBasePointCommand;
                if (previous != value)
                {
                    m_ReselectBasePointCommand = value;
                    RaisePropertyChanged("ReselectBasePointCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Same setter pattern; the command parses its parameter into an EntityType.
        /// </summary>
        [DisplayName("EnumCreateEntitiesAs")]
        public System.Windows.Input.ICommand EnumCreateEntitiesAsCommand
        {
            get { return m_EnumCreateEntitiesAsCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumCreateEntitiesAsCommand = command);
                }
                ICommand previous = m_EnumCreateEntitiesAsCommand;
                if (previous != value)
                {
                    m_EnumCreateEntitiesAsCommand = value;
                    RaisePropertyChanged("EnumCreateEntitiesAsCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Same setter pattern; the command parses its parameter into an AxisDefinition.
        /// </summary>
        [DisplayName("EnumDefineAxisBy")]
        public System.Windows.Input.ICommand EnumDefineAxisByCommand
        {
            get { return m_EnumDefineAxisByCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumDefineAxisByCommand = command);
                }
                ICommand previous = m_EnumDefineAxisByCommand;
                if (previous != value)
                {
                    m_EnumDefineAxisByCommand = value;
                    RaisePropertyChanged("EnumDefineAxisByCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Same setter pattern; executing calls the native manager's DefineVector.
        /// </summary>
        [DisplayName("DefineVector")]
        public System.Windows.Input.ICommand DefineVectorCommand
        {
            get { return m_DefineVectorCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => DefineVectorCommand = command);
                }
                ICommand previous = m_DefineVectorCommand;
                if (previous != value)
                {
                    m_DefineVectorCommand = value;
                    RaisePropertyChanged("DefineVectorCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Same setter pattern; the command parses its parameter into a CircleDirection.
        /// </summary>
        [DisplayName("EnumDirection")]
        public System.Windows.Input.ICommand EnumDirectionCommand
        {
            get { return m_EnumDirectionCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumDirectionCommand = command);
                }
                ICommand previous = m_EnumDirectionCommand;
                if (previous != value)
                {
                    m_EnumDirectionCommand = value;
                    RaisePropertyChanged("EnumDirectionCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Same setter pattern; executing calls the native manager's Remove.
        /// </summary>
        [DisplayName("Remove")]
        public System.Windows.Input.ICommand RemoveCommand
        {
            get { return m_RemoveCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => RemoveCommand = command);
                }
                ICommand previous = m_RemoveCommand;
                if (previous != value)
                {
                    m_RemoveCommand = value;
                    RaisePropertyChanged("RemoveCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Same setter pattern; executing calls the native manager's Reset.
        /// </summary>
        [DisplayName("Reset")]
        public System.Windows.Input.ICommand ResetCommand
        {
            get { return m_ResetCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ResetCommand = command);
                }
                ICommand previous = m_ResetCommand;
                if (previous != value)
                {
                    m_ResetCommand = value;
                    RaisePropertyChanged("ResetCommand");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        #endregion

        #region <<-    Property Properties    ->>
        /// <summary>
        /// Uses the same replace-and-dispose steps as the command properties. If the registered
        /// callback is later called with null, it clears m_Number, announces Number, and disposes
        /// the old editable view model if it is IDisposable.
        /// </summary>
        public ManagedUI.Interop.EditableIntViewModel Number
        {
            get { return m_Number; }
            private set
            {
                if (value != null)
                {
                    // RegisterEditableIntDestroyer receives a lambda that writes back through
                    // Number, so any value it later passes goes through this setter's comparison
                    // and disposal.
                    RegisterEditableIntDestroyer(property => Number = property);
                }
                EditableIntViewModel previous = m_Number;
                if (previous != value)
                {
                    m_Number = value;
                    RaisePropertyChanged("Number");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Registers a double destroyer. Diameter, StartAngle and ArcDiameter follow the same
        /// steps.
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel Angle
        {
            get { return m_Angle; }
            private set
            {
                if (value != null)
                {
                    RegisterEditableDoubleDestroyer(property => Angle = property);
                }
                EditableDoubleViewModel previous = m_Angle;
                if (previous != value)
                {
                    m_Angle = value;
                    RaisePropertyChanged("Angle");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableDoubleViewModel Diameter
        {
            get { return m_Diameter; }
            private set
            {
                if (value != null)
                {
                    RegisterEditableDoubleDestroyer(property => Diameter = property);
                }
                EditableDoubleViewModel previous = m_Diameter;
                if (previous != value)
                {
                    m_Diameter = value;
                    RaisePropertyChanged("Diameter");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableDoubleViewModel StartAngle
        {
            get { return m_StartAngle; }
            private set
            {
                if (value != null)
                {
                    RegisterEditableDoubleDestroyer(property => StartAngle = property);
                }
                EditableDoubleViewModel previous = m_StartAngle;
                if (previous != value)
                {
                    m_StartAngle = value;
                    RaisePropertyChanged("StartAngle");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// The Value handler was attached in the constructor to the instance assigned there, and
        /// this setter neither subscribes nor unsubscribes it.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel UseRotaryAxis
        {
            get { return m_UseRotaryAxis; }
            private set
            {
                if (value != null)
                {
                    RegisterEditableBoolDestroyer(property => UseRotaryAxis = property);
                }
                EditableBoolViewModel previous = m_UseRotaryAxis;
                if (previous != value)
                {
                    m_UseRotaryAxis = value;
                    RaisePropertyChanged("UseRotaryAxis");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableDoubleViewModel ArcDiameter
        {
            get { return m_ArcDiameter; }
            private set
            {
                if (value != null)
                {
                    RegisterEditableDoubleDestroyer(property => ArcDiameter = property);
                }
                EditableDoubleViewModel previous = m_ArcDiameter;
                if (previous != value)
                {
                    m_ArcDiameter = value;
                    RaisePropertyChanged("ArcDiameter");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Registers a bool destroyer with the same steps as UseRotaryAxis, but no handler is
        /// attached. CreateReferenceCircle works the same way.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel CreateCenterPoint
        {
            get { return m_CreateCenterPoint; }
            private set
            {
                if (value != null)
                {
                    RegisterEditableBoolDestroyer(property => CreateCenterPoint = property);
                }
                EditableBoolViewModel previous = m_CreateCenterPoint;
                if (previous != value)
                {
                    m_CreateCenterPoint = value;
                    RaisePropertyChanged("CreateCenterPoint");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel CreateReferenceCircle
        {
            get { return m_CreateReferenceCircle; }
            private set
            {
                if (value != null)
                {
                    RegisterEditableBoolDestroyer(property => CreateReferenceCircle = property);
                }
                EditableBoolViewModel previous = m_CreateReferenceCircle;
                if (previous != value)
                {
                    m_CreateReferenceCircle = value;
                    RaisePropertyChanged("CreateReferenceCircle");
                    (previous as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// A view-state flag with no native counterpart. It raises PropertyChanged only when the
        /// value actually changes, so setting it to true twice notifies once.
        /// </summary>
        public System.Boolean RotaryAxisAdvancedExpanderIsExpanded
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get { return m_RotaryAxisAdvancedExpanderIsExpanded; }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                if (m_RotaryAxisAdvancedExpanderIsExpanded != value)
                {
                    m_RotaryAxisAdvancedExpanderIsExpanded = value;
                    RaisePropertyChanged("RotaryAxisAdvancedExpanderIsExpanded");
                }
            }
        }
        #endregion
        #region <<-    Command Data Members    ->>
        private bool m_IsDisposed = false;
        /// <summary>
        /// Command backing fields; each is written only through its property's private setter.
        /// </summary>
        private System.Windows.Input.ICommand m_EnumCreateCircleAsCommand;
        private System.Windows.Input.ICommand m_EnumDefineFullCircleByCommand;
        private System.Windows.Input.ICommand m_ReselectBasePointCommand;
        private System.Windows.Input.ICommand m_EnumCreateEntitiesAsCommand;
        private System.Windows.Input.ICommand m_EnumDefineAxisByCommand;
        private System.Windows.Input.ICommand m_DefineVectorCommand;
        private System.Windows.Input.ICommand m_EnumDirectionCommand;
        private System.Windows.Input.ICommand m_RemoveCommand;
        private System.Windows.Input.ICommand m_ResetCommand;
        #endregion
        #region <<-    Property Data Members    ->>
        /// <summary>
        /// Editable view model fields; each is written only through its property's private setter.
        /// </summary>
        private ManagedUI.Interop.EditableIntViewModel m_Number;
        private ManagedUI.Interop.EditableDoubleViewModel m_Angle;
        private ManagedUI.Interop.EditableDoubleViewModel m_Diameter;
        private ManagedUI.Interop.EditableDoubleViewModel m_StartAngle;
        private ManagedUI.Interop.EditableBoolViewModel m_UseRotaryAxis;
        private ManagedUI.Interop.EditableDoubleViewModel m_ArcDiameter;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateCenterPoint;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateReferenceCircle;
        #endregion
        #region <<-    Property Backings    ->>
        /// <summary>
        /// The backing field starts false until UseRotaryAxis turns on or a binding sets it.
        /// </summary>
        private System.Boolean m_RotaryAxisAdvancedExpanderIsExpanded;
        #endregion
        #region <<-    Destructor (NonDeterministic Cleanup)    ->>
        [HandleProcessCorruptedStateExceptions()]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Observer deletion and the unsubscribe run before base.Dispose(true), which nulls the
            // commands and releases the native handles. The finally block makes sure the base
            // teardown still runs if a deletion throws.
            if (disposing)
            {
                try
                {
                    Module1.DeleteObserver(m_pCreateCircleAsObserver);
                    // Nulling the pointer means a second Dispose(true) passes null, rather than an
                    // already deleted pointer, to DeleteObserver.
                    m_pCreateCircleAsObserver = null;
                    Module1.DeleteObserver(m_pDefineFullCircleByObserver);
                    m_pDefineFullCircleByObserver = null;
                    Module1.DeleteObserver(m_pCreateEntitiesAsObserver);
                    m_pCreateEntitiesAsObserver = null;
                    Module1.DeleteObserver(m_pDefineAxisByObserver);
                    m_pDefineAxisByObserver = null;
                    Module1.DeleteObserver(m_pDirectionObserver);
                    m_pDirectionObserver = null;
                    // This check is needed because UseRotaryAxis can hold null if disposal runs
                    // again after a destroyer has cleared it.
                    if (UseRotaryAxis != null)
                    {
                        UseRotaryAxis.PropertyChanged -= OnUseRotaryAxisValuePropertyChanged;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path leaves the observer pointers alone and only tells the base to
                // finalize.
                base.Dispose(false);
            }
        }
        #endregion

        /// <summary>
        /// Reads and writes the native setting directly with no managed copy. The setter raises
        /// nothing itself; the PropertyChanged notice for CreateCircleAs comes from the observer
        /// created in the constructor.
        /// </summary>
        public unsafe CircleType CreateCircleAs
        {
            get
            {
                // The int is cast without a check, so a native value of 2 becomes an unnamed
                // CircleType.
                return (CircleType)RawNativeModel->GetCreateCircleAs()->GetValue();
            }
            set
            {
                RawNativeModel->GetCreateCircleAs()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Same direct read and write; Number is 0 and Angle is 1 on the native side.
        /// </summary>
        public unsafe FullCircleMethod DefineFullCircleBy
        {
            get
            {
                return (FullCircleMethod)RawNativeModel->GetDefineFullCircleBy()->GetValue();
            }
            set
            {
                RawNativeModel->GetDefineFullCircleBy()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Same pattern for the entity choice, with its notice coming from
        /// m_pCreateEntitiesAsObserver.
        /// </summary>
        public unsafe EntityType CreateEntitiesAs
        {
            get
            {
                return (EntityType)RawNativeModel->GetCreateEntitiesAs()->GetValue();
            }
            set
            {
                RawNativeModel->GetCreateEntitiesAs()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Same pattern; Vector is written as 3.
        /// </summary>
        public unsafe AxisDefinition DefineAxisBy
        {
            get
            {
                return (AxisDefinition)RawNativeModel->GetDefineAxisBy()->GetValue();
            }
            set
            {
                RawNativeModel->GetDefineAxisBy()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Same pattern; the notice arrives through m_pDirectionObserver.
        /// </summary>
        public unsafe CircleDirection Direction
        {
            get
            {
                return (CircleDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetDirection()->SetValue((int)value);
            }
        }
    }
    #endregion
}
