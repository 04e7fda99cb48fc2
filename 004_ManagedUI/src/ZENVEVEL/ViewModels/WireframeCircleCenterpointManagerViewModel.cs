/*
 * Presents a native IWireframeCircleCenterpointManager to the UI. The constructor wraps each
 * editable value the manager returns in its own child view model. It also observes the
 * CurrentlyEditing model so changes are relayed as PropertyChanged, and registers one destroyer
 * per child and command. EnumCurrentlyEditingCommand turns a string into a PointToEdit and toggles
 * CurrentlyEditing. Dispose deletes the observer and then runs this level's OnDestroy and the
 * ManagedViewModelBase cleanup, while the nested enums fix the numbers exchanged with native code.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeCircleCenterpointManagerViewModel
      : ManagedViewModelBase
    {
        // Its manager is not the surface edit manager the base holds: the base observes its model.
        // The dialog's values are the manager's own: each editable view model reads and sets one,
        // and its destroyer, run by the base at release, disposes it.
        public unsafe WireframeCircleCenterpointManagerViewModel(IWireframeCircleCenterpointManager* manager)
            : base(null, &manager->Model)
        {
            m_pManager = manager;
            // Each Get result is passed straight to a wrapper. These six wrappers are the objects
            // the Destroy methods later dispose.
            m_CreateAdditionalGeometry = new ManagedUI.Interop.EditableBoolViewModel(manager->GetCreateAdditionalGeometry());
            // The result is cast to IEditableEnum* because EnumValueViewModel2 reads it as a plain
            // integer and casts that integer to GeometryType.
            m_CurrentGeometryType = new EditableGeometryTypeViewModel((IEditableEnum*)manager->GetCurrentGeometryType());
            m_Tangent = new ManagedUI.Interop.EditableBoolViewModel(manager->GetTangent());
            m_EnableCenterPoint = new ManagedUI.Interop.EditableBoolViewModel(manager->GetEnableCenterPoint());
            m_Radius = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetRadius());
            m_Diameter = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetDiameter());
            // The command's parameter arrives as a string and is passed to
            // OnEnumCurrentlyEditingCommand.
            m_EnumCurrentlyEditingCommand = new DelegateCommand<System.String>(OnEnumCurrentlyEditingCommand);
            // CurrentlyEditing gets no wrapper. Instead, the callback raises PropertyChanged for
            // "CurrentlyEditing", and the returned pointer is kept so Dispose can pass it to
            // Module1.DeleteObserver.
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            // There are seven destroyers: one for each of the six children and one for the
            // command. Each is wrapped in an Action<object> that ignores its argument and calls
            // the matching Destroy method.
            RegisterPropertyDestroyer(new Action<object>(unused => DestroyCreateAdditionalGeometryProperty()));
            RegisterPropertyDestroyer(new Action<object>(unused => DestroyCurrentGeometryTypeProperty()));
            RegisterPropertyDestroyer(new Action<object>(unused => DestroyEnumCurrentlyEditingCommandProperty()));
            RegisterPropertyDestroyer(new Action<object>(unused => DestroyTangentProperty()));
            RegisterPropertyDestroyer(new Action<object>(unused => DestroyEnableCenterPointProperty()));
            RegisterPropertyDestroyer(new Action<object>(unused => DestroyRadiusProperty()));
            RegisterPropertyDestroyer(new Action<object>(unused => DestroyDiameterProperty()));
        }

        /// <summary>
        /// The host's manager: the base holds the surface edit manager, not this one.
        /// </summary>
        private unsafe IWireframeCircleCenterpointManager* m_pManager;

        /// <summary>
        /// Set in the constructor and nulled in Dispose right after DeleteObserver, so it does not
        /// keep a deleted observer's address.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;

        #region Generated Implementation
        
        private System.Boolean m_IsDisposed = false;
        /// <summary>
        /// This class's private flag lets the body run only once, and the nested class keeps its
        /// own flag.
        /// </summary>
        private void OnDestroy()
        {
            if (m_IsDisposed)
                return;
            m_IsDisposed = true;
        }
        
        #region CreateAdditionalGeometry Property
        
        private ManagedUI.Interop.EditableBoolViewModel m_CreateAdditionalGeometry;
        public ManagedUI.Interop.EditableBoolViewModel CreateAdditionalGeometry
        {
            get
            {
                return m_CreateAdditionalGeometry;
            }
        }
        
        /// <summary>
        /// All six child destroyers follow the same order: mark the base flag, null the field,
        /// raise PropertyChanged so listeners read null, then dispose the old child. Because of the
        /// null check, a second call finishes without disposing anything.
        /// </summary>
        private void DestroyCreateAdditionalGeometryProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_CreateAdditionalGeometry;
            m_CreateAdditionalGeometry = null;
            RaisePropertyChanged("CreateAdditionalGeometry");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
        }
        #endregion
        #region CurrentGeometryType Property
        
        private ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.EditableGeometryTypeViewModel m_CurrentGeometryType;
        public ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.EditableGeometryTypeViewModel CurrentGeometryType
        {
            get
            {
                return m_CurrentGeometryType;
            }
        }
        
        private void DestroyCurrentGeometryTypeProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_CurrentGeometryType;
            m_CurrentGeometryType = null;
            RaisePropertyChanged("CurrentGeometryType");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
        }
        #endregion
        #region EnumCurrentlyEditingCommand Property
        
        private System.Windows.Input.ICommand m_EnumCurrentlyEditingCommand;
        [System.ComponentModel.DisplayName("EnumCurrentlyEditingCommand")]
        public System.Windows.Input.ICommand EnumCurrentlyEditingCommand
        {
            get
            {
                return m_EnumCurrentlyEditingCommand;
            }
        }
        
        /// <summary>
        /// The field is an ICommand, so it is disposed only if it also implements IDisposable.
        /// </summary>
        private void DestroyEnumCurrentlyEditingCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_EnumCurrentlyEditingCommand;
            m_EnumCurrentlyEditingCommand = null;
            RaisePropertyChanged("EnumCurrentlyEditingCommand");
            var disposableCommandValue = oldValue as IDisposable;
            if (disposableCommandValue != null)
            {
                disposableCommandValue.Dispose();
            }
        }
        #endregion
        #region Tangent Property
        
        private ManagedUI.Interop.EditableBoolViewModel m_Tangent;
        public ManagedUI.Interop.EditableBoolViewModel Tangent
        {
            get
            {
                return m_Tangent;
            }
        }
        
        private void DestroyTangentProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_Tangent;
            m_Tangent = null;
            RaisePropertyChanged("Tangent");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
        }
        #endregion
        #region EnableCenterPoint Property
        
        private ManagedUI.Interop.EditableBoolViewModel m_EnableCenterPoint;
        public ManagedUI.Interop.EditableBoolViewModel EnableCenterPoint
        {
            get
            {
                return m_EnableCenterPoint;
            }
        }
        
        private void DestroyEnableCenterPointProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_EnableCenterPoint;
            m_EnableCenterPoint = null;
            RaisePropertyChanged("EnableCenterPoint");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
        }
        #endregion
        #region Radius Property
        
        private ManagedUI.Interop.EditableDoubleViewModel m_Radius;
        public ManagedUI.Interop.EditableDoubleViewModel Radius
        {
            get
            {
                return m_Radius;
            }
        }
        
        private void DestroyRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_Radius;
            m_Radius = null;
            RaisePropertyChanged("Radius");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
        }
        #endregion
        #region Diameter Property
        
        private ManagedUI.Interop.EditableDoubleViewModel m_Diameter;
        public ManagedUI.Interop.EditableDoubleViewModel Diameter
        {
            get
            {
                return m_Diameter;
            }
        }
        
        private void DestroyDiameterProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_Diameter;
            m_Diameter = null;
            RaisePropertyChanged("Diameter");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }
        }
        #endregion
        
        #region Command Wrapper Delegates
        
        /// <summary>
        /// Parses a name or numeric string into PointToEdit and toggles the value. With
        /// CurrentlyEditing at None, "Center" sets Center, and sending "Center" again sets None.
        /// Sending "None" always ends at None. A string that names no member throws
        /// ArgumentException before anything is assigned.
        /// </summary>
        private void OnEnumCurrentlyEditingCommand(System.String value)
        {
            var converted = (ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.PointToEdit)Enum.Parse(typeof(ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.PointToEdit), value);
            if (converted == this.CurrentlyEditing)
            {
                this.CurrentlyEditing = ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.PointToEdit.None;
            }
            else
            {
                this.CurrentlyEditing = converted;
            }
        }
        
        #endregion
        
        // Destructor
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
        {
            // The observer, whose callback targets this object, goes to DeleteObserver before the
            // base is disposed. base.Dispose(true) runs in the finally even if that call or
            // OnDestroy throws.
            if (disposing)
            {
                try
                {
                    Module1.DeleteObserver(m_pCurrentlyEditingObserver);
                    // After this line, a second Dispose(true) passes null to DeleteObserver
                    // instead of the deleted pointer.
                    m_pCurrentlyEditingObserver = null;
                    OnDestroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path leaves the observer alone and runs only the base's false
                // path.
                base.Dispose(false);
            }
        }
        #endregion
        
        #region PointToEdit enumeration
        
        /// <summary>
        /// As numeric strings, "0" parses to Center and "1" to None.
        /// </summary>
        public enum PointToEdit
        {
            Center = 0,
            
            None = 1,
        }
        #endregion
        #region GeometryType enumeration
        
        /// <summary>
        /// EnumValueViewModel2 casts these to and from the native integer, so Sheet is written as 1
        /// and a native 2 reads as Mesh.
        /// </summary>
        public enum GeometryType
        {
            Surface = 0,
            
            Sheet = 1,
            
            Mesh = 2,
        }
        #endregion
        #region EditableGeometryTypeViewModel Nested Type
        
        public partial class EditableGeometryTypeViewModel
          : ManagedUI.Interop.EnumValueViewModel2
        {
            /// <summary>
            /// Adds nothing to construction. The pointer goes to EnumValueViewModel2, which
            /// supplies Value and AssignValueCommand.
            /// </summary>
            public unsafe EditableGeometryTypeViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            private System.Boolean m_IsDisposed = false;
            /// <summary>
            /// Marks only this level's flag. EnumValueViewModel2 runs its own OnDestroy once
            /// base.Dispose(true) is reached.
            /// </summary>
            private void OnDestroy()
            {
                if (m_IsDisposed)
                    return;
                m_IsDisposed = true;
            }
            
            // Destructor
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
            {
                // Disposal chains three levels: this class's OnDestroy, then
                // EnumValueViewModel2's, then ViewModelRoot's. Each level is reached through a
                // finally, so a level that throws does not stop the next one.
                if (disposing)
                {
                    try
                    {
                        OnDestroy();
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
        #endregion
    }
}
