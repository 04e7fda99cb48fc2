/*
 * Extends the line placement view model with an enter-key command and plain stored state: a
 * LinePlacementMethod value plus enabled, lock, syntax-error and has-value flags. Only the command
 * setter notifies listeners and takes part in release. The value and the flags are stored without
 * notification.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// a wrapper providing an editable line placement method value and its enter key command.
    /// </summary>
    public abstract class EditableLinePlacementMethodBase
        : ManagedUI.Interop.LinePlacementMethodViewModelBase, IDisposable
    {
        private System.Windows.Input.ICommand m_EnterKeyCommand;
        private ZENVEVEL.Interop.WireframeLineParallelManagerViewModel.LinePlacementMethod m_Value;

        protected unsafe EditableLinePlacementMethodBase(global::IWireframeLineParallelManager.IEditableLinePlacementMethod* value)
            : base(value)
        {
        }

        #region Commands
        [DisplayName("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }

            private set
            {
                if (value != null)
                {
                    // Each non-null command registers a setter that the base calls with null on
                    // release. That call replaces the command and disposes it if it is
                    // IDisposable.
                    this.RegisterCommandDestroyer(value_ =>
                    {
                    this.EnterKeyCommand = value_;
                    });
                }

                var oldValue = m_EnterKeyCommand;

                // If the reference is the same, nothing is raised and nothing is disposed.
                if (oldValue != value)
                {
                    m_EnterKeyCommand = value;
                    this.RaisePropertyChanged("EnterKeyCommand");

                    // The replaced command is disposed after the change has been raised.
                    var disposable = oldValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region Accessor
        /// <summary>
        /// Subclasses may override this, as EditableItemBase does. This version keeps the value in
        /// m_Value and raises nothing on set.
        /// </summary>
        public virtual ZENVEVEL.Interop.WireframeLineParallelManagerViewModel.LinePlacementMethod Value
        {
            get { return m_Value; }
            set
            {
                m_Value = value;
            }
        }
        /// <summary>
        /// These flags are plain auto-properties, so bindings are not told when they change.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        #endregion

        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)]bool disposing
            )
        {
        // The empty try, with the call in finally, forwards disposal to the base in both branches.
        if(disposing)
        {
            try{}
            finally
            {
        base.Dispose(true);
            
            }
        }else
        {
            try{}
            finally
            {
        base.Dispose(false);
            }
        }
        }

    }
}
