using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Implements the managed wrapper class for an editable value view model.
    /// </summary>
    [DebuggerDisplay(@"{DebuggerDisplay,nq}")]
    public abstract class EditableValueBase3 : BaseViewModel, IDisposable
    {
        /// <summary>
        /// The host's value, read and set by the derived class's Value.
        /// </summary>
        protected unsafe IEditableEnum* m_pValue;

        private unsafe NativeLayouts.ManagedObserver* m_pValueObserver;

        /// <summary>
        /// Holds the host's value and observes it until Dispose. The host keeps no standard or
        /// recent values for it, so their observers hold none.
        /// </summary>
        protected unsafe EditableValueBase3(IEditableEnum* value)
        {
            m_pValue = value;
            m_pValueObserver = global::Module1.ObserveModel(&value->Model, () => RaisePropertyChanged("Value"));
            m_spStandardValuesObserver = new global::ValueObserver(null);
            m_spRecentValuesObserver = new global::ValueObserver(null);
        }

        #region [DisplayName("EnterKeyCommand")]

        /// <summary>
        /// Holds the member variable for property EnterKeyCommand.
        /// </summary>
        private ICommand m_EnterKeyCommand;

        /// <summary>
        /// Get the value of property EnterKeyCommand.
        /// </summary>
        [DisplayName(@"EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }

        /// <summary>
        /// Destroys the value of property EnterKeyCommand.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Marks that a property destroyer has run; this flag is only set here and never
            // cleared, so it stays true for the rest of the object's life.
            m_InPropertyDestroyer = true;

            // The command is copied to a local and the field cleared before notifying, so any
            // binding that reads EnterKeyCommand during the change event sees null and never a
            // command that is about to be disposed.
            ICommand spEnterKeyCommand = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            // Raised before the old command is disposed, so listeners can detach from it while it
            // is still usable.
            RaisePropertyChanged("EnterKeyCommand");
            (spEnterKeyCommand as IDisposable)?.Dispose();
            // Keeps this instance reachable until the destroyer finishes, so a finalizer cannot
            // run while the native-backed state is being torn down.
            GC.KeepAlive(this);
        }

        #endregion

        #region [DisplayName("DeleteCommand")]

        /// <summary>
        /// Holds the member variable for property DeleteCommand.
        /// </summary>
        private ICommand m_DeleteCommand;

        /// <summary>
        /// Get the value of property DeleteCommand.
        /// </summary>
        [DisplayName(@"DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        #endregion

        #region [Category("EditableValue")]

        /// <summary>
        /// Holds the member variable for property Value.
        /// </summary>
        private WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod m_Value;

        /// <summary>
        /// Get the value of property Value.
        /// </summary>
        [Category("EditableValue")]
        public virtual WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod Value
        {
            get
            {
                // Reads the plain backing field; derived classes may override Value with their own
                // storage, and then this field is no longer used.
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        #endregion

        #region [Category("EditableValue")]
        
        /// <summary>
        /// Gets a value indicating whether the graphical control is enabled for user interaction.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        { get; set; }

        #endregion

        #region [Category("EditableValue")]
        /// <summary>
        /// Gets a value indicating whether the observed object is accessible (read only).
        /// </summary>
        [Category("EditableValue")]
        public bool IsReadOnly
        { get; set; }

        #endregion

        #region [Category("EditableValue")]
        /// <summary>
        /// Gets a value indicating whether the observed value cannot be edited. The value does
        /// not reflect the Enabled state.
        /// </summary>
        [Category("EditableValue")]
        public bool IsHardLocked
        { get; set; }

        #endregion

        #region [Category("EditableValue")]
        /// <summary>
        /// Gets a value indicating whether the observed value cannot be edited although 
        /// Enabled state is false.
        /// </summary>
        [Category("EditableValue")]
        public bool IsSoftLocked
        { get; set; }

        #endregion

        #region [Category("EditableValue")]
        /// <summary>
        /// Gets a value indicating whether the last value assigned have had a syntax error.
        /// </summary>
        [Category("EditableValue")]
        public bool HasSyntaxError
        { get; set; }

        #endregion

        #region [Category("EditableValue")]
        /// <summary>
        /// Gets a value indicating whether the observable object has a value.
        /// </summary>
        [Category("EditableValue")]
        public bool HasValue
        { get; set; }

        #endregion

        #region [Category("EditableValue")]

        /// <summary>
        /// Holds the member variable for property StandardValues.
        /// </summary>
        private ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> m_StandardValues;

        /// <summary>
        /// Get/Set the value of StandardValues.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> StandardValues
        {
            // No change notification is raised, so replacing the whole collection is not seen by
            // bindings; changes made inside the collection are reported by the collection itself.
            get { return m_StandardValues; }
            set { m_StandardValues = value; }
        }

        #endregion

        #region [Category("EditableValue")]
        /// <summary>
        /// Gets a value indicating whether the recently assigned values can be used in the user interface.
        /// </summary>
        [Category("EditableValue")]
        public bool UseRecentValues
        { get; set; }

        #endregion

        #region [Category("EditableValue")]
        /// <summary>
        /// Gets a value indicating whether the recently assigned values can be removed from the user interface.
        /// </summary>
        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        { get; set; }

        #endregion

        #region [Category("EditableValue")]

        /// <summary>
        /// Holds the member variable for property RecentValues.
        /// </summary>
        private ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> m_RecentValues;

        /// <summary>
        /// Get/Set the value of RecentValues.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> RecentValues
        {
            // Same rule as StandardValues: a new collection assigned here raises no
            // PropertyChanged.
            get { return m_RecentValues; }
            set { m_RecentValues = value; }
        }

        #endregion

        #region Method AddCollectionValue (StandardValues/RecentValues)

        /// <summary>
        /// Adds a value to the collection.
        /// </summary>
        /// <param name="collection">Specifies the collection.</param>
        /// <param name="spValue">Specifies the standard value.</param>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> collection, NativeInterop.NativeCellBirch* spValue);

        #endregion

        #region Method RemoveCollectionValue (StandardValues/RecentValues)

        /// <summary>
        /// Removes a value from the collection.
        /// </summary>
        /// <param name="collection">Specifies the collection.</param>
        /// <param name="spValue">Specifies the standard value.</param>
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod> collection, NativeInterop.NativeCellBirch* spValue);

        #endregion
        #region Class NativeObserver

        /// <summary>
        /// Holds the registered observers that connects to the native model to replicate events
        /// to the managed environment.
        /// </summary>
        private readonly global::ValueObserver m_spStandardValuesObserver;
        /// <summary>
        /// Holds the registered observers that connects to the native model to replicate events
        /// to the managed environment.
        /// </summary>
        private readonly global::ValueObserver m_spRecentValuesObserver;

        /// <summary>
        /// DisposeNativeObserver
        /// </summary>
        private unsafe void DisposeNativeObserver()
        {
            if (m_IsDisposed)
            {
                return;
            }
            global::Module1.DeleteObserver(m_pValueObserver);
            m_pValueObserver = null;
            // Each observer is released from the native module before its handle is reset, so the
            // module never holds a pointer to an observer that was already cleared.
            global::Module1.ReleaseObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            // Recent values are handled the same way as standard values, one after the other; a
            // failure on the first pair stops the second, and the caller's finally blocks still
            // dispose both handles.
            global::Module1.ReleaseObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            // Records the disposed state; a repeated call returns before the observers are
            // released again.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        #endregion

        #region Disposable Support

        /// <summary>
        /// Set to true when disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Get the value of the StringValue.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                // The closing brace is added here and the opening brace on return, so the debugger
                // shows a value such as Keep as "{Keep}".
                string s = (WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod)Value + "}";
                
                // Keeps this instance alive while the debugger evaluates the display string.
                GC.KeepAlive(this);
                return @"{" + s;
            }
        }

        /// <summary>
        /// Forwards Dispose requests.
        /// </summary>
        /// <param name="isDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            // On the managed path the native observers are released first, then the base state,
            // and last the observer handles. Each step sits in a finally, so a failure in one step
            // does not skip the ones after it.
            if (isDisposing == true)
            {
                try
                {
                    // Observers must be released while their handles still exist; the handles
                    // themselves are disposed only in the innermost finally.
                    DisposeNativeObserver();
                }
                finally
                {
                    try
                    {
                        // The base class releases the view state and the native model handle
                        // before the observer handles are disposed.
                        base.Dispose(true);
                    }
                    finally
                    {
                        // Recent values are disposed before standard values, the reverse of the
                        // order they are released in DisposeNativeObserver.
                        try
                        {
                            ((IDisposable)m_spRecentValuesObserver).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)m_spStandardValuesObserver).Dispose();
                        }
                    }
                }
            }
            else
            {
                // On the finalizer path no managed objects are touched, because they may already
                // have been finalized; only the base class is called.
                try
                {
                }
                finally
                {
                    // Being inside a finally, this call cannot be cut off by a thread abort.
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
