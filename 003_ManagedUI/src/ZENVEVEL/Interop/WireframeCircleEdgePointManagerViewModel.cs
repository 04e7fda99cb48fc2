/*
 * Exposes a native IWireframeCircleEdgePointManager to data binding. The constructor wraps each
 * editable manager value in its own child view model, attaches a native observer to the manager's
 * mode and builds commands that forward to the manager. Mode is never cached: it reads and writes
 * the manager's integer as a SelectionMode. The observer's callback raises "Mode", which the
 * RaisePropertyChanged override fans out to the three EnableEdgePoint notifications. Every child
 * property setter swaps in the new child, notifies, then disposes the old one, and Dispose(true)
 * deletes the observer before handing over to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ZENVEVEL.Interop
{
    public partial class WireframeCircleEdgePointManagerViewModel : CircleEdgePointViewModelBase
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeCircleEdgePointManagerViewModel(IWireframeCircleEdgePointManager* manager)
            : base(manager)
        {
            // Each getter's result goes straight into a wrapper. The private setters register that
            // wrapper with the base and raise PropertyChanged, so construction already sends one
            // notification per property.
            CreateAdditionalGeometry = new EditableBoolViewModel(manager->GetCreateAdditionalGeometry());
            // The geometry type is reinterpreted as IEditableEnum* so the generic enum wrapper can
            // hold it.
            CurrentGeometryType = new EditableGeometryTypeViewModel((IEditableEnum*)manager->GetCurrentGeometryType());
            EnableTangent = new EditableBoolViewModel(manager->GetEnableTangent());
            EnableEdgePoint1 = new EditableBoolViewModel(manager->GetEnableEdgePoint1());
            IsSelectingEdgePoint1 = new EditableBoolViewModel(manager->GetIsSelectingEdgePoint1());
            EnableEdgePoint2 = new EditableBoolViewModel(manager->GetEnableEdgePoint2());
            IsSelectingEdgePoint2 = new EditableBoolViewModel(manager->GetIsSelectingEdgePoint2());
            EnableEdgePoint3 = new EditableBoolViewModel(manager->GetEnableEdgePoint3());
            IsSelectingEdgePoint3 = new EditableBoolViewModel(manager->GetIsSelectingEdgePoint3());
            Radius = new EditableDoubleViewModel(manager->GetRadius());
            Diameter = new EditableDoubleViewModel(manager->GetDiameter());
            // Mode gets no wrapper. The observer pointer from ObserveModel is kept so Dispose can
            // delete it, and the lambda it is given raises "Mode", which also refreshes the
            // EnableEdgePoint bindings through the override below.
            m_pModeObserver = Module1.ObserveModel(&manager->GetMode()->Model, () => RaisePropertyChanged("Mode"));
            // Takes a mode name as a string and parses it in OnEnumModeCommand.
            EnumModeCommand = new DelegateCommand<string>(OnEnumModeCommand);
            // The three reselect commands ignore their parameter. RawNativeModel, supplied by the
            // base, is read when a command executes, not at construction.
            ReselectEdgePoint1Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectEdgePoint1());
            ReselectEdgePoint2Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectEdgePoint2());
            ReselectEdgePoint3Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectEdgePoint3());
        }

        /// <summary>
        /// Mode converts by plain cast, so these declaration-order values 0 to 3 are taken as the
        /// manager's integers. For example, GetValue returning 2 yields ThreePoints, while an
        /// integer outside 0 to 3 becomes an unnamed SelectionMode value rather than an error.
        /// </summary>
        public enum SelectionMode
        {
            TwoPoints,
            TwoPointsTangent,
            ThreePoints,
            ThreePointsTangent
        }

        /// <summary>
        /// The implicit values are Surface 0, Sheet 1 and Mesh 2.
        /// </summary>
        public enum GeometryType
        {
            Surface,
            Sheet,
            Mesh
        }

        /// <summary>
        /// All value handling sits in DisposableViewModelBase2; this class adds only its own
        /// disposed flag.
        /// </summary>
        public class EditableGeometryTypeViewModel : DisposableViewModelBase2
        {
            private bool m_IsDisposed;

            public unsafe EditableGeometryTypeViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            /// <summary>
            /// On the disposing path the base dispose sits in finally, so it runs even if the try
            /// block throws. The finalizer path goes straight to the base.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if(disposing)
                {
                    try
                    {
                        if(!m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }

        #region Legacy API

        #region Private data
        /// <summary>
        /// Set on the first disposing Dispose and never cleared. It is separate from the nested
        /// class's field of the same name.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing fields for the child view models. Each is written only through its private
        /// setter, so a replaced child is always disposed.
        /// </summary>
        private EditableBoolViewModel m_CreateAdditionalGeometry;
        private EditableGeometryTypeViewModel m_CurrentGeometryType;

        /// <summary>
        /// The commands are stored as ICommand, so their setters can dispose a replaced one only
        /// when it also implements IDisposable.
        /// </summary>
        private ICommand m_EnumModeCommand;
        private ICommand m_ReselectEdgePoint1Command;
        private ICommand m_ReselectEdgePoint2Command;
        private ICommand m_ReselectEdgePoint3Command;
        private EditableBoolViewModel m_EnableTangent;
        private EditableBoolViewModel m_EnableEdgePoint1;
        private EditableBoolViewModel m_IsSelectingEdgePoint1;
        private EditableBoolViewModel m_EnableEdgePoint2;
        private EditableBoolViewModel m_IsSelectingEdgePoint2;
        private EditableBoolViewModel m_EnableEdgePoint3;
        private EditableBoolViewModel m_IsSelectingEdgePoint3;
        private EditableDoubleViewModel m_Radius;
        private EditableDoubleViewModel m_Diameter;
        /// <summary>
        /// Native observer returned by Module1.ObserveModel for the mode. It is set to null after
        /// Dispose(true) deletes it.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pModeObserver;

        #endregion Private data

        #region Properties

        /// <summary>
        /// Gets or sets the value of CreateAdditionalGeometry
        /// </summary>
        public EditableBoolViewModel CreateAdditionalGeometry
        {
            get { return m_CreateAdditionalGeometry; }
            // Order matters here. A non-null child is first registered with the base through a
            // lambda that writes back via this same setter. Then the field is swapped and
            // PropertyChanged fires while the new child is in place, and only afterwards is the
            // old child disposed. Assigning the same instance skips both notify and dispose;
            // assigning null registers nothing and disposes the old child.
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableBoolViewModel result) => CreateAdditionalGeometry = result);
                }
                var oldValue = m_CreateAdditionalGeometry;
                if(oldValue != value)
                {
                    m_CreateAdditionalGeometry = value;
                    RaisePropertyChanged("CreateAdditionalGeometry");
                    oldValue?.Dispose();
                }
                // Holds this object alive until the setter finishes, so finalization cannot begin
                // in the middle of the swap.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of CurrentGeometryType
        /// </summary>
        public EditableGeometryTypeViewModel CurrentGeometryType
        {
            get { return m_CurrentGeometryType; }
            // Uses the same swap as the other children, with the nested geometry wrapper as the
            // destroyer callback's parameter.
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableGeometryTypeViewModel result) => CurrentGeometryType = result);
                }
                var oldValue = m_CurrentGeometryType;
                if(oldValue != value)
                {
                    m_CurrentGeometryType = value;
                    RaisePropertyChanged("CurrentGeometryType");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of EnumModeCommand
        /// </summary>
        [DisplayName("EnumMode")]
        public ICommand EnumModeCommand
        {
            // The DisplayName attribute gives attribute-reading code the name EnumMode rather than
            // the property name.
            get { return m_EnumModeCommand; }
            // Registers through RegisterCommandDestroyer instead of the result variant. Because
            // ICommand is not IDisposable, the old command is disposed only if its runtime type
            // implements IDisposable; otherwise it is just released.
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer((ICommand command) => EnumModeCommand = command);
                }
                var oldValue = m_EnumModeCommand;
                if(oldValue != value)
                {
                    var localOldValue = oldValue;
                    m_EnumModeCommand = value;
                    RaisePropertyChanged("EnumModeCommand");
                    (localOldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of ReselectEdgePoint1Command
        /// </summary>
        [DisplayName("ReselectEdgePoint1")]
        public ICommand ReselectEdgePoint1Command
        {
            get { return m_ReselectEdgePoint1Command; }
            // Uses the same command swap as EnumModeCommand, for the first reselect command.
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer((ICommand command) => ReselectEdgePoint1Command = command);
                }
                var oldValue = m_ReselectEdgePoint1Command;
                if(oldValue != value)
                {
                    var localOldValue = oldValue;
                    m_ReselectEdgePoint1Command = value;
                    RaisePropertyChanged("ReselectEdgePoint1Command");
                    (localOldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of ReselectEdgePoint2Command
        /// </summary>
        [DisplayName("ReselectEdgePoint2")]
        public ICommand ReselectEdgePoint2Command
        {
            get { return m_ReselectEdgePoint2Command; }
            // Uses the same command swap, for the second reselect command.
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer((ICommand command) => ReselectEdgePoint2Command = command);
                }
                var oldValue = m_ReselectEdgePoint2Command;
                if(oldValue != value)
                {
                    var localOldValue = oldValue;
                    m_ReselectEdgePoint2Command = value;
                    RaisePropertyChanged("ReselectEdgePoint2Command");
                    (localOldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of ReselectEdgePoint3Command
        /// </summary>
        [DisplayName("ReselectEdgePoint3")]
        public ICommand ReselectEdgePoint3Command
        {
            get { return m_ReselectEdgePoint3Command; }
            // Uses the same command swap, for the third reselect command.
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer((ICommand command) => ReselectEdgePoint3Command = command);
                }
                var oldValue = m_ReselectEdgePoint3Command;
                if(oldValue != value)
                {
                    var localOldValue = oldValue;
                    m_ReselectEdgePoint3Command = value;
                    RaisePropertyChanged("ReselectEdgePoint3Command");
                    (localOldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of EnableTangent
        /// </summary>
        public EditableBoolViewModel EnableTangent
        {
            get { return m_EnableTangent; }
            // Uses the same child swap as CreateAdditionalGeometry. A new wrapper means a new
            // PropertyChanged and disposal of the previous one.
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableBoolViewModel result) => EnableTangent = result);
                }
                var oldValue = m_EnableTangent;
                if(oldValue != value)
                {
                    m_EnableTangent = value;
                    RaisePropertyChanged("EnableTangent");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of EnableEdgePoint1
        /// </summary>
        public EditableBoolViewModel EnableEdgePoint1
        {
            // This property is also re-announced whenever Mode changes, through the
            // RaisePropertyChanged override, even though the child object itself is not replaced.
            get { return m_EnableEdgePoint1; }
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableBoolViewModel result) => EnableEdgePoint1 = result);
                }
                var oldValue = m_EnableEdgePoint1;
                if(oldValue != value)
                {
                    m_EnableEdgePoint1 = value;
                    RaisePropertyChanged("EnableEdgePoint1");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of IsSelectingEdgePoint1
        /// </summary>
        public EditableBoolViewModel IsSelectingEdgePoint1
        {
            // Uses the same child swap; selection state for each edge point is a separate child
            // from its enable flag.
            get { return m_IsSelectingEdgePoint1; }
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableBoolViewModel result) => IsSelectingEdgePoint1 = result);
                }
                var oldValue = m_IsSelectingEdgePoint1;
                if(oldValue != value)
                {
                    m_IsSelectingEdgePoint1 = value;
                    RaisePropertyChanged("IsSelectingEdgePoint1");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of EnableEdgePoint2
        /// </summary>
        public EditableBoolViewModel EnableEdgePoint2
        {
            // Re-announced on Mode changes like EnableEdgePoint1, and swapped the same way.
            get { return m_EnableEdgePoint2; }
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableBoolViewModel result) => EnableEdgePoint2 = result);
                }
                var oldValue = m_EnableEdgePoint2;
                if(oldValue != value)
                {
                    m_EnableEdgePoint2 = value;
                    RaisePropertyChanged("EnableEdgePoint2");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of IsSelectingEdgePoint2
        /// </summary>
        public EditableBoolViewModel IsSelectingEdgePoint2
        {
            get { return m_IsSelectingEdgePoint2; }
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableBoolViewModel result) => IsSelectingEdgePoint2 = result);
                }
                var oldValue = m_IsSelectingEdgePoint2;
                if(oldValue != value)
                {
                    m_IsSelectingEdgePoint2 = value;
                    RaisePropertyChanged("IsSelectingEdgePoint2");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of EnableEdgePoint3
        /// </summary>
        public EditableBoolViewModel EnableEdgePoint3
        {
            // The third enable flag, also re-announced on every Mode notification.
            get { return m_EnableEdgePoint3; }
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableBoolViewModel result) => EnableEdgePoint3 = result);
                }
                var oldValue = m_EnableEdgePoint3;
                if(oldValue != value)
                {
                    m_EnableEdgePoint3 = value;
                    RaisePropertyChanged("EnableEdgePoint3");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of IsSelectingEdgePoint3
        /// </summary>
        public EditableBoolViewModel IsSelectingEdgePoint3
        {
            get { return m_IsSelectingEdgePoint3; }
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableBoolViewModel result) => IsSelectingEdgePoint3 = result);
                }
                var oldValue = m_IsSelectingEdgePoint3;
                if(oldValue != value)
                {
                    m_IsSelectingEdgePoint3 = value;
                    RaisePropertyChanged("IsSelectingEdgePoint3");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of Radius
        /// </summary>
        public EditableDoubleViewModel Radius
        {
            // Radius and Diameter are separate children, each wrapping its own manager value;
            // nothing in this class derives one from the other.
            get { return m_Radius; }
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableDoubleViewModel result) => Radius = result);
                }
                var oldValue = m_Radius;
                if(oldValue != value)
                {
                    m_Radius = value;
                    RaisePropertyChanged("Radius");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the value of Diameter
        /// </summary>
        public EditableDoubleViewModel Diameter
        {
            // Uses the same swap as Radius. Disposing an old Diameter leaves Radius untouched.
            get { return m_Diameter; }
            private set
            {
                if(value != null)
                {
                    RegisterResultDestroyer((EditableDoubleViewModel result) => Diameter = result);
                }
                var oldValue = m_Diameter;
                if(oldValue != value)
                {
                    m_Diameter = value;
                    RaisePropertyChanged("Diameter");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Every notification goes to the base first, and for "Mode" three more follow. For
        /// example, an observed mode change yields four PropertyChanged events: Mode,
        /// EnableEdgePoint1, EnableEdgePoint2 and EnableEdgePoint3. The nested calls pass other
        /// names, so they do not recurse further.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // string.Compare without options is culture-aware and case-sensitive, and 0 means
            // equal, so "mode" does not match.
            if(string.Compare(propertyName, nameof(Mode)) == 0)
            {
                RaisePropertyChanged(nameof(EnableEdgePoint1));
                RaisePropertyChanged(nameof(EnableEdgePoint2));
                RaisePropertyChanged(nameof(EnableEdgePoint3));
            }
        }

        #endregion Properties

        #region Command implementation

        /// <summary>
        /// Reads Mode from the manager only to get its type, SelectionMode, then parses the name.
        /// For example, "ThreePoints" becomes 2 and is written through the Mode setter. Enum.Parse
        /// is case-sensitive here and also accepts numeric strings such as "1" (TwoPointsTangent),
        /// even out-of-range ones. It throws for null or unknown names, so the command parameter
        /// must be an exact member name or a number.
        /// </summary>
        private void OnEnumModeCommand(string value)
        {
            this.Mode = (SelectionMode) Enum.Parse(this.Mode.GetType(), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The observer that raises "Mode" is deleted and its pointer cleared before the base tears
        /// down. base.Dispose(true) sits in finally, so it still runs if the deletion throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                try
                {
                    Module1.DeleteObserver(m_pModeObserver);
                    m_pModeObserver = null;
                    if(!m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path leaves m_pModeObserver as it is and only calls the base.
                base.Dispose(false);
            }
        }
        #endregion Command implementation
        #endregion Legacy API

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe SelectionMode Mode
        {
            get
            {
                // Asks the manager on every read, so bindings always see its current value.
                return (SelectionMode)RawNativeModel->GetMode()->GetValue();
            }
            set
            {
                // The manager receives the plain integer, for example 3 for ThreePointsTangent.
                RawNativeModel->GetMode()->SetValue((int)value);
            }
        }
    }
}
