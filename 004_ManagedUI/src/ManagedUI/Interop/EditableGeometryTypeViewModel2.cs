/*
 * Binds an editable geometry-type value to a native model. Value reads and writes the native int
 * through RawNativeModel and casts it to and from the enum, instead of using the base class's
 * stored field. The constructor wires AssignValueCommand to OnAssignValueCommand, so a string
 * command parameter is parsed and written straight to the native model. It also registers that
 * command's destroyer with the base class.
 */
using ZENVEVEL.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    public partial class EditableGeometryTypeViewModel2 : EditableGeometryTypeViewModelBase
    {
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;

        protected unsafe EditableGeometryTypeViewModel2(global::IWireframeRectangleManager.IEditableGeometryType* value)
            : base(value)
        {
            m_AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }

        private void DestroyAssignValueCommandProperty()
        {
            // This method is supposed to reset the AssignValueCommand property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            ICommand value = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        /// <summary>
        /// Because this overrides the field-backed base Value, DebuggerDisplay and any base code
        /// reading Value see the native value. The int from GetValue is cast without a range check.
        /// </summary>
        public override unsafe WireframeRectangleManagerViewModel.GeometryType Value
        {
            get { return (WireframeRectangleManagerViewModel.GeometryType)RawNativeModel->Value.GetValue(); }
            set { RawNativeModel->Value.SetValue((int)value); }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name. A
        /// numeric string such as "3" parses to value 3 even when no member has that number, and
        /// that int then reaches the native setter unchecked.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            Value = (WireframeRectangleManagerViewModel.GeometryType)Enum.Parse(typeof(WireframeRectangleManagerViewModel.GeometryType), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only the disposing path sets the flag, and base.Dispose sits in finally so the
                // base teardown still runs if that block throws.
                try
                {
                    if (!m_IsDisposed)
                        m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
    }
}
