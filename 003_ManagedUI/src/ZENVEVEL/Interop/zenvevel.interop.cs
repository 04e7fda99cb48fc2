/*
 * Binds a native primitive-block manager to the UI. The constructor wraps each manager value in an
 * editable view model through private setters. It then subscribes native observers that raise
 * PropertyChanged for BlockOrigin and Direction, and only after that creates the commands. Every
 * setter registers a destroyer with the base class, so base disposal can null the property, which
 * disposes the replaced object after notifying bindings. Enum-valued properties read and write the
 * manager as integers, enum commands parse a string name into them, and Dispose deletes both
 * observers before handing off to base disposal.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
namespace ZENVEVEL.Interop {
    public partial class PrimitiveBlockManagerViewModel
        : global::ZENVEVEL.Interop.GeometryResultViewModel2
    {
        bool m_IsDisposed;
        ICommand m_EnumBlockOriginCommand;
        ICommand m_SelectLengthCommand;
        ICommand m_SelectWidthCommand;
        ICommand m_SelectHeightCommand;
        ICommand m_EnumDirectionCommand;
        EditableDoubleViewModel m_Length;
        EditableDoubleViewModel m_Width;
        EditableDoubleViewModel m_Height;
        EditableDoubleViewModel m_RotationAngle;
        EditableBoolViewModel m_DoNotCreateModelHistory;
        EditablePushPullMethodViewModel m_PushPullBy;
        /// <summary>
        /// Raw observer pointers returned by Module1.ObserveModel. They belong to this instance and
        /// are released with Module1.DeleteObserver in Dispose.
        /// </summary>
        unsafe NativeLayouts.ManagedObserver* m_pBlockOriginObserver;
        unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe PrimitiveBlockManagerViewModel(IPrimitiveBlockManager* manager)
            : base(manager) {
            // Each assignment runs the private setter, so it registers a destroyer and raises
            // PropertyChanged. The initial values come from the manager's getters.
            Length = new EditableDoubleViewModel(manager->GetLength());
            Width = new EditableDoubleViewModel(manager->GetWidth());
            Height = new EditableDoubleViewModel(manager->GetHeight());
            RotationAngle = new EditableDoubleViewModel(manager->GetRotationAngle());
            DoNotCreateModelHistory = new EditableBoolViewModel(manager->GetDoNotCreateModelHistory());
            PushPullBy = new EditablePushPullMethodViewModel(manager->GetPushPullBy());
            // The callback captures this and raises PropertyChanged("BlockOrigin") when the
            // observed model changes, so bindings re-read the getter from the manager. The
            // returned pointer is kept so Dispose can delete it.
            m_pBlockOriginObserver = Module1.ObserveModel(&manager->GetBlockOrigin()->Model, () => RaisePropertyChanged("BlockOrigin"));
            m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
            InitializeComponent();
        }

        /// <summary>
        /// The select commands ignore their parameter and call the manager through RawNativeModel
        /// each time they run, so the pointer is read when the command executes rather than
        /// captured at creation. The enum commands take the member name as a string parameter.
        /// </summary>
        unsafe void InitializeComponent() {
            EnumBlockOriginCommand = new DelegateCommand<string>(OnEnumBlockOriginCommand);
            SelectLengthCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectLength());
            SelectWidthCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectWidth());
            SelectHeightCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectHeight());
            EnumDirectionCommand = new DelegateCommand<string>(OnEnumDirectionCommand);
        }

        /// <summary>
        /// Only sets the disposed flag; observers and properties are left to Dispose.
        /// </summary>
        void Dispose_wrapper() {
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// This partial method has no body here. By C# rules, calls to it are removed if no part of
        /// the class implements it.
        /// </summary>
        partial void Construction_Event();

        [DisplayName("EnumBlockOrigin")]
        public ICommand EnumBlockOriginCommand {
            get {
                return m_EnumBlockOriginCommand;
            }
            // Setting a non-null command registers a destroyer that assigns null back through this
            // setter at base release. The old value is gathered into targetsToDispose and disposed
            // only after the field holds the new value and PropertyChanged has fired, so handlers
            // never see a command that is already disposed. Reassigning the same instance does
            // nothing at all.
            private set {
                if (value != null)
                    RegisterCommandDestroyer(v => EnumBlockOriginCommand = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_EnumBlockOriginCommand;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_EnumBlockOriginCommand = value;
                        RaisePropertyChanged("EnumBlockOriginCommand");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        [DisplayName("SelectLength")]
        public ICommand SelectLengthCommand {
            get {
                return m_SelectLengthCommand;
            }
            // Same pattern as EnumBlockOriginCommand. The destroyer lambda targets
            // SelectLengthCommand, so release nulls only this property.
            private set {
                if (value != null)
                    RegisterCommandDestroyer(v => SelectLengthCommand = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_SelectLengthCommand;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_SelectLengthCommand = value;
                        RaisePropertyChanged("SelectLengthCommand");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        [DisplayName("SelectWidth")]
        public ICommand SelectWidthCommand {
            get {
                return m_SelectWidthCommand;
            }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(v => SelectWidthCommand = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_SelectWidthCommand;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_SelectWidthCommand = value;
                        RaisePropertyChanged("SelectWidthCommand");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        [DisplayName("SelectHeight")]
        public ICommand SelectHeightCommand {
            get {
                return m_SelectHeightCommand;
            }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(v => SelectHeightCommand = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_SelectHeightCommand;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_SelectHeightCommand = value;
                        RaisePropertyChanged("SelectHeightCommand");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        [DisplayName("EnumDirection")]
        public ICommand EnumDirectionCommand {
            get {
                return m_EnumDirectionCommand;
            }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(v => EnumDirectionCommand = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_EnumDirectionCommand;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_EnumDirectionCommand = value;
                        RaisePropertyChanged("EnumDirectionCommand");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        public ManagedUI.Interop.EditableDoubleViewModel Length {
            get {
                return m_Length;
            }
            // Uses RegisterDoubleDestroyer, so the null-setting lambda goes into the base list
            // that is called with DynamicInvoke, not into the command chain. If the current value
            // is IDisposable, replacing it (for example with null at release) disposes it after
            // PropertyChanged("Length").
            private set {
                if (value != null)
                    RegisterDoubleDestroyer(v => Length = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_Length;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_Length = value;
                        RaisePropertyChanged("Length");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        public ManagedUI.Interop.EditableDoubleViewModel Width {
            get {
                return m_Width;
            }
            private set {
                if (value != null)
                    RegisterDoubleDestroyer(v => Width = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_Width;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_Width = value;
                        RaisePropertyChanged("Width");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        public ManagedUI.Interop.EditableDoubleViewModel Height {
            get {
                return m_Height;
            }
            private set {
                if (value != null)
                    RegisterDoubleDestroyer(v => Height = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_Height;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_Height = value;
                        RaisePropertyChanged("Height");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        public ManagedUI.Interop.EditableDoubleViewModel RotationAngle {
            get {
                return m_RotationAngle;
            }
            private set {
                if (value != null)
                    RegisterDoubleDestroyer(v => RotationAngle = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_RotationAngle;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_RotationAngle = value;
                        RaisePropertyChanged("RotationAngle");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory {
            get {
                return m_DoNotCreateModelHistory;
            }
            private set {
                // Registered through RegisterBoolDestroyer, which is the list entry point for
                // EditableBoolViewModel setters.
                if (value != null)
                    RegisterBoolDestroyer(v => DoNotCreateModelHistory = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_DoNotCreateModelHistory;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_DoNotCreateModelHistory = value;
                        RaisePropertyChanged("DoNotCreateModelHistory");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        public ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.EditablePushPullMethodViewModel PushPullBy {
            get {
                return m_PushPullBy;
            }
            private set {
                if (value != null)
                    RegisterPushPullDestroyer(v => PushPullBy = v);

                var targetsToDispose = new global::System.Collections.Generic.List<global::System.IDisposable>();
                {
                    var existingValue = m_PushPullBy;
                    if (!global::System.Object.ReferenceEquals(existingValue, value)) {
                        m_PushPullBy = value;
                        RaisePropertyChanged("PushPullBy");

                        var existingDisposableValue = existingValue as global::System.IDisposable;
                        if (existingDisposableValue != null)
                            targetsToDispose.Add(existingDisposableValue);
                    }
                }
                foreach (var disposalTarget in targetsToDispose)
                    disposalTarget.Dispose();
            }
        }

        /// <summary>
        /// Values follow declaration order: Incremental is 0 and Absolute is 1.
        /// </summary>
        public enum PushPullMethod {
            Incremental,
            Absolute
        } // enum PushPullMethod

        /// <summary>
        /// Numbered 0 to 8 row by row, top to bottom and left to right: TopLeft is 0, CenterCenter
        /// is 4 and BottomRight is 8. BlockOrigin sends and reads these integers, so reordering the
        /// members changes what the manager receives.
        /// </summary>
        public enum BlockOriginType {
            TopLeft,
            TopCenter,
            TopRight,
            CenterLeft,
            CenterCenter,
            CenterRight,
            BottomLeft,
            BottomCenter,
            BottomRight
        } // enum BlockOriginType

        /// <summary>
        /// SelectedSide is 0, OppositeSide is 1 and BothSides is 2; Direction passes these integers
        /// to the manager unchanged.
        /// </summary>
        public enum BlockDirection {
            SelectedSide,
            OppositeSide,
            BothSides
        } // enum BlockDirection

        /// <summary>
        /// TopLeft.GetType() is simply typeof(BlockOriginType). A parameter "BottomRight" becomes 8
        /// and goes through the BlockOrigin setter to the manager. The parse is case-sensitive, and
        /// an unknown name throws ArgumentException inside the command.
        /// </summary>
        private void OnEnumBlockOriginCommand(string value) {
            BlockOrigin = (BlockOriginType)Enum.Parse(BlockOriginType.TopLeft.GetType(), value);
        }
        private void OnEnumDirectionCommand(string value) {
            Direction = (BlockDirection)Enum.Parse(BlockDirection.SelectedSide.GetType(), value);
        }

        /// <summary>
        /// Observers are deleted first, so their callbacks are gone before base disposal releases
        /// the properties and the native model. Each pointer is nulled right after its delete, so a
        /// second Dispose hands null to DeleteObserver rather than a freed pointer. The finally
        /// makes base disposal run even if DeleteObserver throws.
        /// </summary>
        protected override unsafe void Dispose(bool disposing) {
            if (disposing) {
                try {
                    Module1.DeleteObserver(m_pBlockOriginObserver);
                    m_pBlockOriginObserver = null;
                    Module1.DeleteObserver(m_pDirectionObserver);
                    m_pDirectionObserver = null;
                    if (!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                } finally {
                    base.Dispose(disposing);
                }
            } else {
                try {
                } finally {
                    base.Dispose(disposing);
                }
            }
        }
        /// <summary>
        /// Nested view model for the PushPullBy value. It adds only its own disposed flag to
        /// AssignValueViewModel5 and passes the native pointer to the base constructor.
        /// </summary>
        public class EditablePushPullMethodViewModel
            : ManagedUI.Interop.AssignValueViewModel5
        {
            bool m_IsDisposed;

            public unsafe EditablePushPullMethodViewModel(IPrimitiveBlockManager.IEditablePushPullMethod* value)
                : base(value) {
            }

            protected override void Dispose(bool disposing) {
                if (disposing) {
                    try {
                        if (!m_IsDisposed) {
                            m_IsDisposed = true;
                        }
                    } finally {
                        base.Dispose(disposing);
                    }
                } else {
                    try {
                    } finally {
                        base.Dispose(disposing);
                    }
                }
            }
        }

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe BlockOriginType BlockOrigin {
            get {
                // The manager's integer is cast straight to the enum. A value outside 0 to 8 still
                // casts, giving an unnamed BlockOriginType.
                return (BlockOriginType)RawNativeModel->GetBlockOrigin()->GetValue();
            }
            set {
                // (int)value sends the declaration index; for example, TopRight is sent as 2.
                RawNativeModel->GetBlockOrigin()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Uses the same integer mapping as BlockOrigin, over BlockDirection. Its PropertyChanged
        /// comes from m_pDirectionObserver, not from this setter.
        /// </summary>
        public unsafe BlockDirection Direction {
            get {
                return (BlockDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set {
                RawNativeModel->GetDirection()->SetValue((int)value);
            }
        }
    }

    /// <summary>
    /// Adds OK, Apply, Cancel and Help command slots on the cone base. These public setters raise
    /// no PropertyChanged and register no destroyer, so base disposal neither nulls nor disposes
    /// these commands.
    /// </summary>
    public class PrimitiveDialogViewModel
        : ManagedUI.Interop.NativeConeViewModelBase, IDisposable
    {
        ICommand m_OKCommand;
        ICommand m_ApplyCommand;
        ICommand m_CancelCommand;
        ICommand m_HelpCommand;

        /// <summary>
        /// Protected, so only derived view models can create it; the manager pointer goes straight
        /// to the cone base.
        /// </summary>
        protected unsafe PrimitiveDialogViewModel(IPrimitiveConeManager* manager)
            : base(manager) {
        }

        public ICommand OKCommand {
            get {
                return m_OKCommand;
            }
            set {
                m_OKCommand = value;
            }
        }

        public ICommand ApplyCommand {
            get {
                return m_ApplyCommand;
            }
            set {
                m_ApplyCommand = value;
            }
        }

        public ICommand CancelCommand {
            get {
                return m_CancelCommand;
            }
            set {
                m_CancelCommand = value;
            }
        }

        public ICommand HelpCommand {
            get {
                return m_HelpCommand;
            }
            set {
                m_HelpCommand = value;
            }
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
    }
} // namespace ZENVEVEL.Interop
