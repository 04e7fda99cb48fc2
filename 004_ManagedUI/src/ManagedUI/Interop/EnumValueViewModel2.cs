/*
 * Wraps a native IEditableEnum pointer, which is handed to the ViewModelRoot base, as a view
 * model. Its Value reads and writes the native integer as a GeometryType. AssignValueCommand
 * carries a member name as a string into OnAssignValueCommand, which parses it and sets Value.
 * Disposal runs this level's OnDestroy first and then the base's cleanup.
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

namespace ManagedUI.Interop
{
    public class EnumValueViewModel2
      : ViewModelRoot
    {
        public unsafe EnumValueViewModel2(IEditableEnum* value)
            : base(value)
        {
            m_AssignValueCommand = new DelegateCommand<System.String>(OnAssignValueCommand);
        }

        #region Generated Implementation
        
        private System.Boolean m_IsDisposed = false;
        /// <summary>
        /// The private flag lets the body run only once, and each class in the chain keeps its own
        /// flag.
        /// </summary>
        private void OnDestroy()
        {
            if (m_IsDisposed)
                return;
            m_IsDisposed = true;
        }
        
        #region AssignValueCommand Property
        
        private System.Windows.Input.ICommand m_AssignValueCommand;
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }
        
        /// <summary>
        /// The field is nulled and PropertyChanged raised before the old command is disposed. A
        /// listener that reads AssignValueCommand again then gets null, not a disposed command.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            var disposableCommandValue = oldValue as IDisposable;
            if (disposableCommandValue != null)
            {
                disposableCommandValue.Dispose();
            }
        }
        #endregion
        
        #region Value Property
        
        public override unsafe ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.GeometryType Value
        {
            get
            {
                // This is a plain cast, so a native 2 reads as Mesh, and a number with no matching
                // member still casts without error.
                return (ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.GeometryType)m_pValue->GetValue();
            }
            set
            {
                m_pValue->SetValue((int)value);
            }
        }
        #endregion
        
        #region Command Wrapper Delegates
        
        private void OnAssignValueCommand(System.String value)
        {
            // Enum.Parse accepts a member name or a numeric string, so "Mesh" or "2" both set
            // Mesh. An unknown name throws ArgumentException and leaves Value unchanged.
            this.Value = (ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.GeometryType)Enum.Parse(typeof(ZENVEVEL.ViewModels.WireframeCircleCenterpointManagerViewModel.GeometryType), value);
        }
        
        #endregion
        
        // Destructor
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
        {
            // The finally makes the base clean up even if OnDestroy throws. The finalizer path
            // skips OnDestroy and calls only the base.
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
        #endregion
    }
}
