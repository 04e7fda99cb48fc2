/*
 * Abstract base for a direction-method value view model. It adds an EnterKey command, a Value
 * property and state flags on top of the host-pointer handling in DirectionMethodViewModelBase.
 * Value and the flags are plain stored values at this level and raise no PropertyChanged when set.
 * A derived class may override Value to reach the host instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public abstract class TrimToPlaneDirectionMethodValueBase : DirectionMethodViewModelBase
    {
        /// <summary>
        /// Nothing in this class assigns the command. When a derived class does, the setter
        /// registers a destroyer that nulls it at release.
        /// </summary>
        private ICommand m_EnterKeyCommand;
        private SurfaceTrimToPlaneManagerViewModel.DirectionMethod m_Value;

        protected unsafe TrimToPlaneDirectionMethodValueBase(ISurfaceTrimToPlaneManager.IEditableDirectionMethod* value)
            : base(value)
        {
        }

        [System.ComponentModel.DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Release calls this lambda with null. The setter then stores null, raises
                    // PropertyChanged and disposes the old command if it implements IDisposable.
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                var oldValue = m_EnterKeyCommand;
                // Reference comparison: assigning the command already held raises nothing and
                // disposes nothing.
                if (oldValue != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Backed by m_Value only in classes that do not override it.
        /// </summary>
        public virtual SurfaceTrimToPlaneManagerViewModel.DirectionMethod Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// Each flag starts false and keeps whatever a caller last set, with no link to the host.
        /// </summary>
        public bool IsEnabled
        { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked
        { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked
        { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError
        { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue
        { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the flag unchanged to the base.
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
