/*
 * A line placement value that can also be assigned through a command. OnAssignValueCommand turns a
 * string into a LinePlacementMethod and stores it in Value, whose override keeps its own storage
 * instead of the base class field. DestroyAssignValueCommandProperty clears the command and
 * notifies bindings. Dispose marks the object and then always passes on to the base class cleanup.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using static ZENVEVEL.Interop.WireframeLineParallelManagerViewModel;



namespace ManagedUI.Interop
{
    public partial class AssignableLinePlacementValue : EditableLinePlacementValue
    {   
        private bool m_IsDisposed = false;
        private ICommand m_AssignValueCommand;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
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

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }

        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // The field is cleared before PropertyChanged fires, so handlers that read
            // AssignValueCommand already see null; the old command is disposed only after that.
            var AssignValueCommand = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            if (AssignValueCommand is IDisposable)
            {
                ((IDisposable)AssignValueCommand).Dispose();
            }
            GC.KeepAlive(this);
        }

        public override LinePlacementMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Parses by enum member name, so "Point" gives LinePlacementMethod.Point. A string
            // that is not a member name makes Enum.Parse throw, and Value stays unchanged.
            Value = (LinePlacementMethod)Enum.Parse(LinePlacementMethod.Point.GetType(), value);
            GC.KeepAlive(this);
        }
    }
}
