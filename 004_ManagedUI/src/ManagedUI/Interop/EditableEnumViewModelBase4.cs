/*
 * Holds the editable state of an enum-valued field: the current SpacingMethod, flags for enabled,
 * read-only, locked, error and has-value states, and collections of standard and recent values.
 * Two native observer handles are held for the object's lifetime. Teardown first detaches each
 * observer and resets its handle, then lets the base class dispose, and only after that disposes
 * the two handle wrappers. Subclasses supply AddCollectionValue and RemoveCollectionValue, each
 * taking a target collection and a native value pointer.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using NativeInterop;
using SpacingMethod = ZENVEVEL.Interop.WireframeCurveSliceAlongCurveManagerViewModel.SpacingMethod;

namespace ManagedUI.Interop
{
    /// <summary>
    /// With nq the debugger shows the DebuggerDisplay string without surrounding quotes, for
    /// example {Points}.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableEnumViewModelBase4 : ValidatingNativeViewModelBase, IDisposable
    {
        #region Fields

        /// <summary>
        /// Private to this level, so derived classes keep separate flags; this one only guards the
        /// detach-and-reset step in SynthesizedDestroy.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_EnterKeyCommand;

        private ICommand m_DeleteCommand;

        /// <summary>
        /// Readonly: the handle object lives until Dispose(true) disposes it at the very end;
        /// SynthesizedDestroy only detaches and resets it.
        /// </summary>
        private readonly NativeSpacingOptionHandle m_spStandardValuesObserver;

        private readonly NativeSpacingOptionHandle m_spRecentValuesObserver;

        #endregion Fields

        private unsafe void SynthesizedDestroy()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // The observer pointer is read from the handle and passed to DetachObserver before
            // reset is called on the same handle; the standard-values observer is handled first,
            // then the recent-values one.
            Module1.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            Module1.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();

            // Records that teardown ran; a second pass returns at the check above.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void SynthesizedCommands()
        {
        }

        #region EnterKeyCommand command property

        /// <summary>
        /// Gets the EnterKeyCommand command.
        /// </summary>
        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand { get { return m_EnterKeyCommand; } }
        #endregion EnterKeyCommand property

        #region DestroyEnterKeyCommandProperty

        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_EnterKeyCommand = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            (Destroy_EnterKeyCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyEnterKeyCommandProperty

        #region DeleteCommand command property

        /// <summary>
        /// Gets the DeleteCommand command.
        /// </summary>
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand { get { return m_DeleteCommand; } }
        #endregion DeleteCommand property

        #region Value value property

        /// <summary>
        /// Backing store for the base implementation of Value; a subclass that overrides Value, as
        /// EditableEnumViewModel6 does, never reads or writes it.
        /// </summary>
        private SpacingMethod m_Value;

        /// <summary>
        /// Gets the value attribute.
        /// </summary>
        [Category("EditableValue")]
        public virtual SpacingMethod Value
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
        #endregion Value property

        #region IsEnabled value property

        /// <summary>
        /// Gets the isEnabled attribute.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled { get; set; }
        #endregion IsEnabled property

        #region IsReadonly value property

        /// <summary>
        /// Gets the isReadOnly attribute.
        /// </summary>
        [Category("EditableValue")]
        public bool IsReadOnly { get; set; }
        #endregion IsReadonly property

        #region IsHardLocked value property

        /// <summary>
        /// Gets the isHardLocked attribute.
        /// </summary>
        [Category("EditableValue")]
        public bool IsHardLocked { get; set; }
        #endregion IsHardLocked property

        #region IsSoftLocked value property

        /// <summary>
        /// Gets the isSoftLocked attribute.
        /// </summary>
        [Category("EditableValue")]
        public bool IsSoftLocked { get; set; }
        #endregion IsSoftLocked property

        #region HasSyntaxError value property

        /// <summary>
        /// Gets the hasSyntaxError attribute.
        /// </summary>
        [Category("EditableValue")]
        public bool HasSyntaxError { get; set; }
        #endregion HasSyntaxError property

        #region HasValue value property

        /// <summary>
        /// Gets the hasValue attribute.
        /// </summary>
        [Category("EditableValue")]
        public bool HasValue { get; set; }
        #endregion HasValue property

        #region StandardValues value property

        /// <summary>
        /// The setter stores the reference only; no PropertyChanged is raised, and a null value is
        /// kept as is.
        /// </summary>
        private ObservableCollection<SpacingMethod> m_StandardValues;

        /// <summary>
        /// Gets the standardValues attribute.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<SpacingMethod> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            set
            {
                m_StandardValues = value;
            }
        }
        #endregion StandardValues property

        #region UseRecentValues value property

        /// <summary>
        /// Gets the useRecentValues attribute.
        /// </summary>
        [Category("EditableValue")]
        public bool UseRecentValues { get; set; }
        #endregion UseRecentValues property

        #region CanRemoveRecentValues value property

        /// <summary>
        /// Gets the canRemoveRecentValues attribute.
        /// </summary>
        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }
        #endregion CanRemoveRecentValues property

        #region RecentValues value property

        /// <summary>
        /// Same pattern as StandardValues: replacing the collection is a plain field store with no
        /// change notification.
        /// </summary>
        private ObservableCollection<SpacingMethod> m_RecentValues;

        /// <summary>
        /// Gets the recentValues attribute.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<SpacingMethod> RecentValues
        {
            get
            {
                return m_RecentValues;
            }
            set
            {
                m_RecentValues = value;
            }
        }
        #endregion RecentValues property

        #region Abstract & Virtual

        /// <summary>
        /// Implemented by subclasses; both receive the target collection and a raw native value
        /// pointer, so any caller needs an unsafe context.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<SpacingMethod> collection, NativeBlockPebble* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SpacingMethod> collection, NativeBlockPebble* spValue);

        #endregion Abstract & Virtual

        #region Overrides

        /// <summary>
        /// Gets the DebuggerDisplay attribute.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                // Goes through the virtual Value, so with Value equal to ChordHeight the text is
                // {ChordHeight}, whichever override supplies the value.
                string debuggerDisplay = "{" +
                                         Value.ToString() +
                                         "}";

                // Keeps this object reachable until the string is built, the same guard used after
                // each read in these classes.
                GC.KeepAlive(this);
                return debuggerDisplay;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Order: detach and reset observers (managed disposal only), then base.Dispose, then
            // dispose the recent-values handle and last the standard-values handle; each later
            // step sits in a finally so a throw in one still lets the rest run.
            try
            {
                if (disposing)
                {
                    SynthesizedDestroy();
                }
            }
            finally
            {
                try
                {
                    base.Dispose(disposing);
                }
                finally
                {
                    // On the finalizer path (disposing false) the handle objects are left alone,
                    // since other managed objects may already have been finalized by then.
                    if (disposing)
                    {
                        try
                        {
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            // Runs even if disposing the recent-values handle throws.
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
        }
        #endregion Overrides
    }
}
