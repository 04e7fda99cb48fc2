/*
 * Holds the editable state of a WitnessVisible value for UI binding: the current value, flags such
 * as enabled, read-only, locked and syntax error, the standard and recent value lists, and the
 * Enter and Delete commands. Derived classes decide how an element given by a native pointer
 * enters or leaves either collection. Dispose(true) works only once: it marks the object disposed,
 * then unhooks both native observers, then runs the base view-model disposal, then disposes the
 * observer handles. Each later step runs in a finally block, so it still happens if an earlier
 * step throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Input;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Collections.ObjectModel;


namespace ManagedUI.Interop
{
    /// <summary>
    /// The debugger shows the DebuggerDisplay property, and "nq" drops the quotes.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableWitnessVisibleValue : NativeWitnessVisibleViewModelBase, IDisposable
    {

        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }

        /// <summary>
        /// Nulls the Enter command and disposes the old instance if it implements IDisposable. It
        /// sets the base class's m_InPropertyDestroyer flag to true and leaves it set.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand inst = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            // PropertyChanged fires while the field is already null but before the old command is
            // disposed. Listeners reading EnterKeyCommand at that moment therefore see null.
            RaisePropertyChanged("EnterKeyCommand");

            var disposable = inst as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            GC.KeepAlive(this);
        }


        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }



        /// <summary>
        /// The setter stores into m_Value without raising PropertyChanged. A subclass can override
        /// this property with its own storage.
        /// </summary>
        [Category("EditableValue")]
        public virtual global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// U1 makes each of these booleans cross the native boundary as one byte.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }


        [Category("EditableValue")]
        public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }


        [Category("EditableValue")]
        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }


        [Category("EditableValue")]
        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }


        [Category("EditableValue")]
        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }



        [Category("EditableValue")]
        public ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible> StandardValues
        {
            get { return m_StandardValues; }
            set { m_StandardValues = value; }
        }


        [Category("EditableValue")]
        public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }


        [Category("EditableValue")]
        public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }


        [Category("EditableValue")]
        public ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible> RecentValues
        {
            get { return m_RecentValues; }
            set { m_RecentValues = value; }
        }

        /// <summary>
        /// Goes through the virtual Value, so an override's value is what the debugger shows,
        /// wrapped in braces.
        /// </summary>
        protected virtual String DebuggerDisplay
        {
            get
            {
                var returnValue = "{" + Value.ToString() + "}";
                GC.KeepAlive(this);
                return returnValue;
            }
        }


        private bool m_IsDisposed = false;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;


        private global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible m_Value;

        private ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible> m_StandardValues;

        private ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible> m_RecentValues;

        /// <summary>
        /// These fields are readonly handles to native observers of the standard and recent values.
        /// Dispose unhooks, resets and then disposes each one.
        /// </summary>
        private readonly global::NativeWitnessValuesObserver m_spStandardValuesObserver;
        private readonly global::NativeWitnessValuesObserver m_spRecentValuesObserver;
        /// <summary>
        /// Implemented by subclasses, which receive the target collection and a pointer to the
        /// native value.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible> collection, global::NativeInterop.OpaqueBlock105* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible> collection, global::NativeInterop.OpaqueBlock105* spValue);




        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            if (disposing)
            {
                // The flag is set before any unhooking. A second Dispose(true) therefore returns
                // at once, even if the first call threw partway through, and the observers and
                // base are not touched again.
                if (m_IsDisposed)
                    return;
                m_IsDisposed = true;
                try
                {
                    // Removes the collection-changed handler from the native standard-values
                    // observer, using the value returned by get_pThis, then resets the handle. The
                    // recent-values observer is handled the same way next.
                    m_spStandardValuesObserver.op_MemberSelection()->remove_CollectionChanged(m_spStandardValuesObserver.op_MemberSelection()->get_pThis());
                    m_spStandardValuesObserver.reset();

                    m_spRecentValuesObserver.op_MemberSelection()->remove_CollectionChanged(m_spRecentValuesObserver.op_MemberSelection()->get_pThis());
                    m_spRecentValuesObserver.reset();


                    if (!m_IsDisposed)
                        m_IsDisposed = true;
                }
                finally
                {
                    try
                    {
                        // Runs in a finally block, so base disposal happens even if unhooking
                        // throws. If several steps throw, only the exception from the last one to
                        // throw propagates.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The recent-values handle is disposed before the standard-values
                            // handle. Each is in a nested finally, so both dispose calls run even
                            // if one throws.
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_spStandardValuesObserver.Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                // The empty try with the call in its finally keeps base.Dispose(false) from being
                // cut short by a thread abort on .NET Framework. The base shown ignores false.
                try { }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
