/*
 * Base for editable items, built on the native handle and model observer that
 * NativeAttributesViewModel sets up. It adds an enter-key command handled like the other
 * destroyer-managed command properties, a stored Value that derived types may override to go to
 * the native model, and a set of state flags.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public abstract class EditableItemViewModel : NativeAttributesViewModel, IDisposable
    {
        private ICommand m_EnterKeyCommand;

        private ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod m_Value;

        protected unsafe EditableItemViewModel(global::ISurfaceFromSolidsManager.IEditableAttributesMethod* value)
            : base(value)
        {
        }

        [DisplayNameAttribute("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                // A non-null command registers a setter with the base. Base cleanup calls it with
                // null, which clears the field, raises the change and disposes the old command
                // when it is IDisposable.
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate(ICommand setter) { EnterKeyCommand = setter; });
                }
                if (!object.ReferenceEquals(m_EnterKeyCommand, value))
                {
                    ICommand oldValue = m_EnterKeyCommand;
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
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
        /// This implementation only stores the value and raises no change notification.
        /// </summary>
        public virtual ZENVEVEL.Interop.SurfaceFromSolidsManagerViewModel.AttributesMethod Value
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
        /// These flags are plain auto-properties, so setting one raises no PropertyChanged.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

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
