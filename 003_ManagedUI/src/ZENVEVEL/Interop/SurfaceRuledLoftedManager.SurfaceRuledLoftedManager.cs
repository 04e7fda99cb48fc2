/*
 * Revolved-surface dialog view model. Its constructor wraps the native manager's geometry type,
 * start angle and end angle in editable view models, and builds two commands that call back into
 * the manager. Each property setter registers a destroyer when given a non-null value and disposes
 * the object it replaces, so a later null assignment releases that wrapper. A nested editable
 * geometry-type view model and a three-member enum sit alongside.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ZENVEVEL.Interop {
    public class SurfaceRevolvedManagerViewModel : DialogViewModel19  {
        /// <summary>
        /// The members take the implicit values 0, 1 and 2 in this order, so Surface is 0 and Mesh
        /// is 2.
        /// </summary>
        public enum GeometryType {
            Surface,
            Sheet,
            Mesh,
        }
        
        public class EditableGeometryTypeViewModel : ManagedUI.Interop.EnumParameterViewModel {
            
            private bool m_IsDisposed;
            
            /// <summary>
            /// The pointer is handed to the enum base unchanged; this class adds only a disposal
            /// flag.
            /// </summary>
            public unsafe EditableGeometryTypeViewModel(ISurfaceRevolvedManager.IEditableGeometryType* value)
                : base(value) {
            }
            
            private void DisposeManaged() {
                if (!m_IsDisposed) {
                    m_IsDisposed = true;
                }
            }
            
            private void DisposeUnmanaged() {
            }
            
            [HandleProcessCorruptedStateExceptions]
            protected override  void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing) {
                // The flag is set before base disposal runs. base.Dispose(true) sits in finally,
                // so it still runs if that step throws.
                if (disposing) {
                    try {
                        if (!m_IsDisposed) {
                            m_IsDisposed = true;
                        }
                    }
                    finally {
                        base.Dispose(true);
                    }
                }
                else {
                    try {
                    }
                    finally {
                        base.Dispose(false);
                    }
                }
            }
        }
        
        /// <summary>
        /// Set only by Dispose(true); the only thing that reads it is that same guard.
        /// </summary>
        private bool m_IsDisposed;
        
        private EditableGeometryTypeViewModel m_GeometryTypeAs;
        
        private ICommand m_RechainAllCommand;
        
        private ICommand m_SelectAxisCommand;
        
        private ManagedUI.Interop.EditableDoubleViewModel m_StartAngle;
        
        private ManagedUI.Interop.EditableDoubleViewModel m_EndAngle;
        
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe SurfaceRevolvedManagerViewModel(ISurfaceRevolvedManager* manager)
            : base(manager) {
            // Each wrapper is built from the getter's result and assigned through the private
            // setter, which also registers its destroyer.
            GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryTypeAs());
            StartAngle = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetStartAngle());
            EndAngle = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetEndAngle());
            // The lambdas capture this and read RawNativeModel each time they execute, so the
            // manager pointer is fetched at every call rather than held by the command. The
            // command parameter is ignored.
            RechainAllCommand = new DelegateCommand<object>(parameter => RawNativeModel->RechainAll());
            SelectAxisCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectAxis());
        }
        
        private void DisposeManaged() {
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }
        
        private void DisposeUnmanaged() {
        }
        
        /// <summary>
        /// Public to read but private to write, so only the constructor and the registered
        /// destroyer lambda replace the wrapper.
        /// </summary>
        public EditableGeometryTypeViewModel GeometryTypeAs {
            get {
                return m_GeometryTypeAs;
            }
            private set {
                // Registers only on non-null values, because the destroyer later assigns null and
                // must not add another destroyer during disposal.
                if ((value != null)) {
                    RegisterGeometryTypePropertyDestroyer(new Action<EditableGeometryTypeViewModel>(geometryType => GeometryTypeAs = geometryType));
                }
                EditableGeometryTypeViewModel old_IDisposableType_Value = m_GeometryTypeAs;
                // Assigning the same instance again does nothing. A new value is stored and
                // announced before the old wrapper is disposed, so listeners never see a disposed
                // current value.
                if ((old_IDisposableType_Value != value)) {
                    m_GeometryTypeAs = value;
                    RaisePropertyChanged("GeometryTypeAs");
                    if ((old_IDisposableType_Value != null)) {
                        ((IDisposable)(old_IDisposableType_Value)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayNameAttribute("RechainAll")]
        public ICommand RechainAllCommand {
            get {
                return m_RechainAllCommand;
            }
            private set {
                // Each non-null assignment adds one more command destroyer. The constructor
                // assigns once, so each command has one entry.
                if ((value != null)) {
                    RegisterCommandDestroyer(new Action<ICommand>(command => RechainAllCommand = command));
                }
                ICommand old_IDisposableType_Value = m_RechainAllCommand;
                if ((old_IDisposableType_Value != value)) {
                    m_RechainAllCommand = value;
                    RaisePropertyChanged("RechainAllCommand");
                    // Commands that do not implement IDisposable are simply dropped.
                    IDisposable old_IDisposable_Value = (old_IDisposableType_Value as IDisposable);
                    if ((old_IDisposable_Value != null)) {
                        old_IDisposable_Value.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayNameAttribute("SelectAxis")]
        public ICommand SelectAxisCommand {
            get {
                return m_SelectAxisCommand;
            }
            private set {
                if ((value != null)) {
                    RegisterCommandDestroyer(new Action<ICommand>(command => SelectAxisCommand = command));
                }
                ICommand old_IDisposableType_Value = m_SelectAxisCommand;
                if ((old_IDisposableType_Value != value)) {
                    m_SelectAxisCommand = value;
                    RaisePropertyChanged("SelectAxisCommand");
                    IDisposable old_IDisposable_Value = (old_IDisposableType_Value as IDisposable);
                    if ((old_IDisposable_Value != null)) {
                        old_IDisposable_Value.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableDoubleViewModel StartAngle {
            get {
                return m_StartAngle;
            }
            private set {
                // The angle wrappers use the double-specific registrar. As with the other setters,
                // null assignments register nothing.
                if ((value != null)) {
                    RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(angle => StartAngle = angle));
                }
                ManagedUI.Interop.EditableDoubleViewModel old_IDisposableType_Value = m_StartAngle;
                if ((old_IDisposableType_Value != value)) {
                    m_StartAngle = value;
                    RaisePropertyChanged("StartAngle");
                    if ((old_IDisposableType_Value != null)) {
                        ((IDisposable)(old_IDisposableType_Value)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableDoubleViewModel EndAngle {
            get {
                return m_EndAngle;
            }
            private set {
                // Same pattern as StartAngle, applied to the end-angle wrapper.
                if ((value != null)) {
                    RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(angle => EndAngle = angle));
                }
                ManagedUI.Interop.EditableDoubleViewModel old_IDisposableType_Value = m_EndAngle;
                if ((old_IDisposableType_Value != value)) {
                    m_EndAngle = value;
                    RaisePropertyChanged("EndAngle");
                    if ((old_IDisposableType_Value != null)) {
                        ((IDisposable)(old_IDisposableType_Value)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override  void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing) {
            // Marks this instance disposed, then forwards to the base in finally, so the base
            // cleanup still runs if the flag step throws.
            if (disposing) {
                try {
                    if (!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // When disposing is false, only the base is called and the flag is left unchanged.
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
