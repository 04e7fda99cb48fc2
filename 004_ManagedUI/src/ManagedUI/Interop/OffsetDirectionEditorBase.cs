using System;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Represents a class that wraps native <see cref="IWireframeLineNormalChainManager.IEditableOffsetDirection"/>.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class OffsetDirectionEditorBase : ValidatedViewModelBase2, IDisposable
    {
        #region [ Fields ]

        private bool m_IsDisposed;

        private ICommand m_EnterKeyCommand;

        private ICommand m_DeleteCommand;

        private readonly CollectionObserver m_spStandardValuesObserver;

        private readonly CollectionObserver m_spRecentValuesObserver;

        #endregion

        #region [ Constructors ]

        /// <summary>
        /// The host's value; the standard and recent values collections have no observer here.
        /// </summary>
        protected unsafe OffsetDirectionEditorBase(IWireframeLineNormalChainManager.IEditableOffsetDirection* value)
            : base(value)
        {
            this.m_spStandardValuesObserver = new CollectionObserver(null);
            this.m_spRecentValuesObserver = new CollectionObserver(null);
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Adds the specified value to the specified user interface collection. The value is guarded if required.
        /// </summary>
        /// <param name="collection">User interface collection to add to.</param>
        /// <param name="spValue">Native value to guard.</param>
        protected unsafe abstract void AddCollectionValue(
          System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection> collection,
          NativeInterop.NativeBlockRaven* spValue);

        /// <summary>
        /// Removes the specified value from the specified user interface collection.
        /// </summary>
        /// <param name="collection">User interface collection to remove from.</param>
        /// <param name="spValue">Native value.</param>
        protected unsafe abstract void RemoveCollectionValue(
          System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection> collection,
          NativeInterop.NativeBlockRaven* spValue);

        /// <summary>
        /// Executed when the <see cref="ValidatedViewModelBase2.Dispose()"/> method is called.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                if (this.m_IsDisposed)
                {
                    return;
                }
                try
                {
                    // Each native collection observer is destroyed while the holder still points
                    // at it; the reset that follows clears the holder so later disposal does not
                    // touch the destroyed observer.
                    global::Module1.DestroyCollectionObserver(this.m_spStandardValuesObserver.op_MemberSelection());
                    this.m_spStandardValuesObserver.reset();

                    // The recent-values observer is torn down the same way, after the
                    // standard-values observer.
                    global::Module1.DestroyCollectionObserver(this.m_spRecentValuesObserver.op_MemberSelection());
                    this.m_spRecentValuesObserver.reset();

                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    try
                    {
                        // The base dispose runs OnDestroy and releases the model observer and
                        // model; it sits in finally so it runs even if observer teardown throws.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The holder wrappers themselves are released last, once nothing above
                            // can still use them.
                            this.m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            this.m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// The PropertyDestroyer for the <see cref="OffsetDirectionEditorBase.EnterKeyCommand"/> property.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Same teardown order as the other destroyers: set the flag, clear the field, notify,
            // then dispose.
            this.m_InPropertyDestroyer = true;
            // Release the member's old value.
            var oldValue = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            this.RaisePropertyChanged("EnterKeyCommand");
            if (oldValue is IDisposable disposable)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets an enter key command.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        [System.ComponentModel.DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Gets a delete command.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        [System.ComponentModel.DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return this.m_DeleteCommand;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public virtual ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection Value { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether this value is enabled.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether this value is read-only.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether this value is hard locked.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool IsHardLocked { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether this value is soft locked.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool IsSoftLocked { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether there is a syntax error.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool HasSyntaxError { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether this value has a value.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool HasValue { get; set; }

        /// <summary>
        /// Gets or sets the standard values.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection> StandardValues { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether the recent values are to be used.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool UseRecentValues { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether the <see cref="OffsetDirectionEditorBase.RecentValues"/>
        /// can be removed.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }

        /// <summary>
        /// Gets or sets the recent values.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection> RecentValues { get; set; }

        /// <summary>
        /// Gets the debugger display.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                {
                    // Shows the current value in braces, for example "{Normal}", in the debugger
                    // display.
                    string __RetVal = "{" + (this.Value) + "}";
                    GC.KeepAlive(this);
                    return __RetVal;
                }
            }
        }

        #endregion
    }
}
