/*
 * Holds the editable state of a MirrorAxis value for the UI: the current value, the standard and
 * recent value lists, lock and error flags, and the Enter and Delete commands, on top of
 * NotifyingViewModel. Two CollectionObserverHandle4 instances link the standard and recent
 * collections to native data, and derived classes decide how a native value enters or leaves a
 * collection. Explicit disposal detaches and resets both observers, disposes the
 * NotifyingViewModel state, and then disposes both handles. Finalization only forwards to
 * NotifyingViewModel.Dispose(false), which does nothing there.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;


namespace ManagedUI.Interop {
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    unsafe public abstract class EditableMirrorAxisValue : NotifyingViewModel, IDisposable
    {
        private bool m_IsDisposed = false;        
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis m_Value;
        private ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis> m_StandardValues;        
        private ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis> m_RecentValues;

        /// <summary>
        /// These handles are readonly and are disposed only on the explicit Dispose path. They keep
        /// their own finalizers as a fallback.
        /// </summary>
        private readonly CollectionObserverHandle4 m_spStandardValuesObserver;
        private readonly CollectionObserverHandle4 m_spRecentValuesObserver;

        //     
        // Collection support
        // 
        protected abstract void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis> collection, NativeInterop.OpaqueBlock90* spValue);
        protected abstract void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis> collection, NativeInterop.OpaqueBlock90* spValue);

        /// <summary>
        /// Hands each observer's native target to Module1.DetachEditableMirrorAxisValueObserver and then resets the handle, standard
        /// values first, then recent values.
        /// </summary>
        private void _Destructor()
        {
            // Once m_IsDisposed is set, repeated Dispose calls skip the detach and reset calls.
            if (m_IsDisposed)
                return;
            // op_MemberSelection reads the NativeBlockSmall10 pointer stored in the handle's
            // record before reset clears it, so the detach call receives the live target.
            Module1.DetachEditableMirrorAxisValueObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();

            Module1.DetachEditableMirrorAxisValueObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();

            // Signal that our destructor was called
            if (m_IsDisposed == false)
                m_IsDisposed = true;
        }


        //     
        // Command properties
        // 
        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }
        private void DestroyEnterKeyCommandProperty()
        {
            // Sets the flag inherited from NotifyingViewModel. Nothing here sets it back to false.
            m_InPropertyDestroyer = true;
            
                ICommand spSavedData = m_EnterKeyCommand;
                m_EnterKeyCommand = null;
                // Bindings are told the property is now null before the old command is disposed,
                // so they do not keep using a disposed command.
                RaisePropertyChanged("EnterKeyCommand");

                IDisposable spDisposable = spSavedData as IDisposable;
                if (spDisposable != null)
                    spDisposable.Dispose();
            
        }


        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        //     
        // Public properties
        // 
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis Value
        {
            get { return m_Value; }
            set
            {
                // Stores the value without raising PropertyChanged.
                m_Value = value;                
            }
        }


        [Category("EditableValue")]

        public bool IsEnabled { get; set; }

        [Category("EditableValue")]

        public bool IsReadOnly { get; set; }

        [Category("EditableValue")]

        public bool IsHardLocked { get; set; }

        [Category("EditableValue")]

        public bool IsSoftLocked { get; set; }

        [Category("EditableValue")]

        public bool HasSyntaxError { get; set; }

        [Category("EditableValue")]

        public bool HasValue { get; set; }


        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis> StandardValues
        {
            get { return m_StandardValues; }
            set
            {
                m_StandardValues = value;                
            }
        }


        [Category("EditableValue")]

        public bool UseRecentValues { get; set; }

        [Category("EditableValue")]

        public bool CanRemoveRecentValues { get; set; }


        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis> RecentValues
        {
            get { return m_RecentValues; }
            set
            {
                m_RecentValues = value;                
            }
        }


        //     
        // Debugger display
        // 
        protected virtual String DebuggerDisplay
        {
            get
            {
                
                    // Shows the value's enum name wrapped in braces. Because Value is virtual,
                    // MirrorAxisValueEditor's override supplies the displayed value.
                    return "{" + Value + "}";
                
            }
        }


        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Detaching comes first, while the observer handles are still valid. The
                    // nested finally blocks then make sure the later steps run even if it throws.
                    _Destructor();
                }
                finally
                {
                    try
                    {
                        // NotifyingViewModel.Dispose(true) releases the view-model state, the
                        // model observer and the native model handle, in that order.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The recent-values handle is released before the standard-values
                            // handle, which is the reverse of the detach order above.
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
                return;
            }

            // Skips _Destructor and the handles. NotifyingViewModel.Dispose(false) performs no
            // work.
            base.Dispose(false);
        }
    }
}
