/*
 * Concrete enum editor that adds an AssignValueCommand handler turning a name string into a
 * GeometryType. Its Dispose only marks its own flag and hands every call on to the base, which
 * does the teardown.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using CNCSoftware.MVVM;
    using System.Runtime.ExceptionServices;
    using System.Security;

    public partial class EditableEnumViewModel8 : EditableEnumViewModelBase6
    {
        bool m_IsDisposed;
        ICommand m_AssignValueCommand;

        [HandleProcessCorruptedStateExceptions]
        override protected void Dispose(bool disposing)
        {
            // The flag is set only on the first call, but the finally passes every call to
            // base.Dispose(true), whose own guard stops the repeats.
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

        /// <summary>
        /// Nulls the field and raises PropertyChanged before disposing the old command, so
        /// listeners that read AssignValueCommand during the notification get null rather than an
        /// object being torn down.
        /// </summary>
        void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_AssignValueCommand as IDisposable;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            resource?.Dispose();
        }

        /// <summary>
        /// An auto-property override: reads and writes use its own backing field, and the base's
        /// DebuggerDisplay, which reads Value virtually, shows this value.
        /// </summary>
        override public ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType Value { get; set; }

        void OnAssignValueCommand(string value)
        {
            // Enum.Parse here is case-sensitive. "Surface" yields Surface, a numeric string such
            // as "2" yields the member with that value, and an unknown name throws
            // ArgumentException before Value is assigned.
            Value = (ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType)Enum.Parse((((ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType)ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType.Surface).GetType()), value);
        }
    }
}
