/*
 * Adds an EnterKey command slot, an enum-typed Value and flag properties to the native-backed
 * editable view model. Only the command setter has logic: it registers itself as a base-class
 * command destroyer, swaps the field, raises PropertyChanged and disposes the replaced command, so
 * base disposal reruns it with null. Value here is a plain field, and subclasses may override it
 * to read the native model.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    public abstract class EllipseGeometryTypeValueBase : NativeEditableGeometryViewModel, IDisposable
    {
        private ICommand m_EnterKeyCommand;

        protected unsafe EllipseGeometryTypeValueBase(global::IWireframeEllipseManager.IEditableGeometryType* value)
            : base(value)
        {
        }

        [DisplayName("EnterKey")]
        unsafe public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Only non-null values register, so the destroyer's own call with null adds
                    // nothing; each non-null assignment appends another copy to the multicast
                    // delegate.
                    RegisterCommandDestroyer((v) => EnterKeyCommand = v);
                }

                var base_ptr = this.m_EnterKeyCommand;
                ICommand newValue = (value);

                // The comparison is by reference, so assigning the same command again raises
                // nothing and disposes nothing, and repeated destroyer calls with null after the
                // first do nothing.
                if (base_ptr != newValue)
                {
                    this.m_EnterKeyCommand = value;
                    this.RaisePropertyChanged("EnterKeyCommand");

                    // The old command is disposed after the new one is stored and announced.
                    var disposableField = base_ptr as IDisposable;
                    if (disposableField != null)
                        disposableField.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        private ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType m_Value;
        public virtual ZENVEVEL.Interop.WireframeEllipseManagerViewModel.GeometryType Value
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

        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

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
