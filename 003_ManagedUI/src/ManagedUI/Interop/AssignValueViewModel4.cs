/*
 * Wraps one native editable attributes-method entry as a view model whose Value reads and writes
 * the native value directly, and adds a command that sets that value from a string. The
 * constructor creates the command through the private setter, and that setter registers it with
 * the base so base cleanup can later set it back to null and dispose it. Setting Value raises no
 * PropertyChanged here. Change notification comes from the base's observer on that value's Model.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public class AssignValueViewModel4 : EditableItemViewModel
    {
        private ICommand m_AssignValueCommand;

        /// <summary>
        /// Reads and sets the host's value; AssignValue sets it by name.
        /// </summary>
        public unsafe AssignValueViewModel4(global::ISurfaceFromSolidsManager.IEditableAttributesMethod* value)
            : base(value)
        {
            AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
        }

        [DisplayNameAttribute("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                // Only a non-null command registers a destroyer. The base later calls that
                // destroyer with null, which re-enters this setter, swaps the field to null,
                // raises the change and disposes the old command if it is IDisposable.
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate(ICommand setter) { AssignValueCommand = setter; });
                }
                if (!object.ReferenceEquals(m_AssignValueCommand, value))
                {
                    ICommand oldValue = m_AssignValueCommand;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    IDisposable oldDisposeValue = oldValue != null ? oldValue as IDisposable : null;
                    if (oldDisposeValue != null)
                    {
                        oldDisposeValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The host's value replacing the base Value; the base field m_Value is not read or written
        /// through this override.
        /// </summary>
        public override unsafe ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod Value
        {
            get { return (ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod)RawNativeModel->Value.GetValue(); }
            set { RawNativeModel->Value.SetValue((int)value); }
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive here and also accepts a numeric string: a parameter of
            // "1" yields enum value 1, which the setter passes to the native SetValue as the
            // integer 1. A null or unknown name throws before Value is touched.
            Value = (ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod)Enum.Parse(typeof(ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod), value);
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing)
        {
            if (isDisposing)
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
