/*
 * Binds a native editable geometry type to the UI: Value casts the native model's integer to and
 * from the GeometryType enum through RawNativeModel, and the AssignValue string command parses an
 * enum name into Value. The command uses the same registering setter as EnterKey, so base disposal
 * clears and disposes it.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public class GeometryTypeViewModel : EllipseGeometryTypeValueBase
    {
        private ICommand m_AssignValueCommand;

        public unsafe GeometryTypeViewModel(global::IWireframeEllipseManager.IEditableGeometryType* value)
            : base(value)
        {
            // Assigning through the setter registers the destroyer that disposal later invokes
            // with null.
            AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
        }

        [DisplayName("AssignValue")]
        unsafe public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((v) => AssignValueCommand = v);
                }

                
                var base_ptr = this.m_AssignValueCommand;
                ICommand newValue = (value);

                if (base_ptr != newValue)
                {
                    this.m_AssignValueCommand = value;
                    this.RaisePropertyChanged("AssignValueCommand");

                    var disposableField = base_ptr as IDisposable;
                    if (disposableField != null)
                        disposableField.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        override unsafe public ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType Value
        {
            get
            {
                return (ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType)RawNativeModel->Value.GetValue();
            }
            // The setter raises no PropertyChanged itself; change notice for Value comes from the
            // model observer registered in the base constructor.
            set
            {
                RawNativeModel->Value.SetValue((int)value);
            }
        }

        
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and throws on null or unknown names; a numeric string
            // such as "1" is accepted as the value 1 even if no member has it. Surface only
            // supplies the enum type.
            this.Value = (ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType)Enum.Parse(ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType.Surface.GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
