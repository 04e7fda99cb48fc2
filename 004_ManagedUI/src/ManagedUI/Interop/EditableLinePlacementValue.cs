/*
 * Abstract base for an editable LinePlacementMethod value shown in a property grid. It exposes the
 * current value, state flags, standard and recent value lists, and enter-key and delete commands.
 * It keeps one collection observer handle for each list. Subclasses implement AddCollectionValue
 * and RemoveCollectionValue, which take a list and a pointer to a native value. Dispose detaches
 * both observers through native calls and resets their handles, then runs the base cleanup before
 * disposing the handles themselves.
 */
using ManagedUI.Interop;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using static ZENVEVEL.Interop.WireframeLineParallelManagerViewModel;



namespace ManagedUI.Interop
{
    /// <summary>
    /// The debugger shows the DebuggerDisplay text, for example {Point}, without surrounding quotes
    /// because of nq.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableLinePlacementValue : NativeValidatingViewModel, IDisposable 
    {   
        private bool m_IsDisposed = false;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private LinePlacementMethod m_Value;
        private ObservableCollection<LinePlacementMethod> m_StandardValues;
        private ObservableCollection<LinePlacementMethod> m_RecentValues;
        private readonly CollectionObserverHandle m_spStandardValuesObserver;
        private readonly CollectionObserverHandle m_spRecentValuesObserver;

        unsafe protected abstract void AddCollectionValue(ObservableCollection<LinePlacementMethod> collection, NativeInterop.NativeBlockViolet* spValue);
        
        unsafe protected abstract void RemoveCollectionValue(ObservableCollection<LinePlacementMethod> collection, NativeInterop.NativeBlockViolet* spValue);

        unsafe protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Returning here skips the detach steps, but the finally below still runs on
                    // every call.
                    if (m_IsDisposed)
                    {
                        return;
                    }
                    // Each observer is detached through the native pointer taken from its handle,
                    // then that handle is reset; both happen before any handle is disposed in the
                    // finally chain.
                    Module1.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
                    m_spStandardValuesObserver.reset();
                    Module1.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
                    m_spRecentValuesObserver.reset();
                    if (!m_IsDisposed)
                    {     
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Nested finally blocks make every later step run even if an earlier one
                    // throws: base cleanup first, then the recent-values handle, then the
                    // standard-values handle.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_spRecentValuesObserver).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((IDisposable)m_spStandardValuesObserver).Dispose();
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
                // On the finalizer path only the base class cleanup is invoked, and no observer
                // handle is touched.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        private void DestroyEnterKeyCommandProperty()
        {
            // Marks that a destroyer is running, then clears the enter-key command, notifies
            // bindings and disposes the old command.
            m_InPropertyDestroyer = true;
            var EnterKeyCommand = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            if (EnterKeyCommand is IDisposable)
            {
                ((IDisposable)EnterKeyCommand).Dispose();
            }
            GC.KeepAlive(this);
        }

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        /// <summary>
        /// Here Value reads and writes m_Value, but a subclass override such as the one in
        /// AssignableLinePlacementValue replaces this storage.
        /// </summary>
        [Category("EditableValue")]
        public virtual LinePlacementMethod Value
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
        
        /// <summary>
        /// The setter replaces the list reference without raising PropertyChanged.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<LinePlacementMethod> StandardValues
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

        [Category("EditableValue")]
        public bool UseRecentValues { get; set; }
        
        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }
        
        [Category("EditableValue")]
        public ObservableCollection<LinePlacementMethod> RecentValues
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
        /// <summary>
        /// Builds "{" + Value + "}" through the virtual Value, so for LinePlacementMethod.Point it
        /// returns "{Point}".
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string valueText;
                var closing = "}";
                valueText = Value.ToString();
                var display = "{" + valueText + closing;
                GC.KeepAlive(this);
                return display;
            }
        }
    }
}
