/*
 * Abstract base for editable value view models whose value is an Interop TrimMethod enum, built on
 * NativeViewModelBase6. It exposes two commands, a Value, state flags and two observable
 * collections of standard and recent values. It also holds two native observers for its whole
 * lifetime. Dispose first detaches and resets the observers through ReleaseObservers, then runs
 * the base cleanup, and only then disposes the observer wrappers. Derived classes must supply the
 * two abstract collection methods.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using ZENVEVEL.ViewModels;
using NativeInterop;

namespace ManagedUI.Interop
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModelBase2
        : NativeViewModelBase6
    {
        #region Public Methods and Operators
        #endregion
        #region PropertyDestroyers
        #region EnterKeyCommand
        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_EnterKeyCommand; } }
        /// <summary>
        /// Clears EnterKeyCommand in a fixed order: null the field, raise PropertyChanged, then
        /// dispose the old command. A handler that rereads the property during the notification
        /// therefore gets null, not a disposed command. A command that is not IDisposable is just
        /// dropped.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // The flag is a protected field of NativeViewModelBase6, and nothing in this method
            // resets it.
            m_InPropertyDestroyer = true;

            ICommand oldValue = m_EnterKeyCommand;
            m_EnterKeyCommand = null;

            this.RaisePropertyChanged("EnterKeyCommand");

            IDisposable d = oldValue as global::System.IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion EnterKeyCommand
        #region DeleteCommand
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_DeleteCommand; } }
        #endregion DeleteCommand
        #endregion PropertyDestroyers
        #region Properties
        #region Value
        /// <summary>
        /// Reads and writes m_Value directly, and setting it raises no PropertyChanged.
        /// EditableEnumViewModel5 overrides it with an auto-property, so its Value is stored apart
        /// from m_Value.
        /// </summary>
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod Value
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_Value; } [global::System.Diagnostics.DebuggerStepThrough] set { m_Value = value; } }
        #endregion
        #region IsEnabled
        /// <summary>
        /// This flag and the other Boolean flags are plain auto-properties, so setting them raises
        /// no change notification.
        /// </summary>
        [Category("EditableValue")]
        public Boolean IsEnabled
        { [global::System.Diagnostics.DebuggerStepThrough] get; [global::System.Diagnostics.DebuggerStepThrough] set; }
        #endregion IsEnabled
        #region IsReadOnly
        [Category("EditableValue")]
        public Boolean IsReadOnly
        { [global::System.Diagnostics.DebuggerStepThrough] get; [global::System.Diagnostics.DebuggerStepThrough] set; }
        #endregion IsReadOnly
        #region IsHardLocked
        [Category("EditableValue")]
        public Boolean IsHardLocked
        { [global::System.Diagnostics.DebuggerStepThrough] get; [global::System.Diagnostics.DebuggerStepThrough] set; }
        #endregion IsHardLocked
        #region IsSoftLocked
        [Category("EditableValue")]
        public Boolean IsSoftLocked
        { [global::System.Diagnostics.DebuggerStepThrough] get; [global::System.Diagnostics.DebuggerStepThrough] set; }
        #endregion IsSoftLocked
        #region HasSyntaxError
        [Category("EditableValue")]
        public Boolean HasSyntaxError
        { [global::System.Diagnostics.DebuggerStepThrough] get; [global::System.Diagnostics.DebuggerStepThrough] set; }
        #endregion HasSyntaxError
        #region HasValue
        [Category("EditableValue")]
        public Boolean HasValue
        { [global::System.Diagnostics.DebuggerStepThrough] get; [global::System.Diagnostics.DebuggerStepThrough] set; }
        #endregion HasValue
        #region StandardValues
        /// <summary>
        /// Assigning replaces the collection reference without raising PropertyChanged.
        /// RecentValues below behaves the same way.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod> StandardValues
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_StandardValues; } [global::System.Diagnostics.DebuggerStepThrough] set { m_StandardValues = value; } }
        #endregion
        #region UseRecentValues
        [Category("EditableValue")]
        public Boolean UseRecentValues
        { [global::System.Diagnostics.DebuggerStepThrough] get; [global::System.Diagnostics.DebuggerStepThrough] set; }
        #endregion UseRecentValues
        #region CanRemoveRecentValues
        [Category("EditableValue")]
        public Boolean CanRemoveRecentValues
        { [global::System.Diagnostics.DebuggerStepThrough] get; [global::System.Diagnostics.DebuggerStepThrough] set; }
        #endregion CanRemoveRecentValues
        #region RecentValues
        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod> RecentValues
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_RecentValues; } [global::System.Diagnostics.DebuggerStepThrough] set { m_RecentValues = value; } }
        #endregion
        #region DebuggerDisplay
        /// <summary>
        /// Wraps the text of Value in braces, so a Value of Both shows as {Both}. Because Value is
        /// virtual, the debugger shows an override's value.
        /// </summary>
        protected virtual String DebuggerDisplay
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                String prefix = "{";
                String suffix = "}";
                return prefix + Value.ToString() + suffix;
            }
        }
        #endregion
        #endregion Properties
        #region Methods
        #region Impl
        /// <summary>
        /// Derived classes must implement both methods. Each gets a target collection and a raw
        /// native pointer, so it is called only from unsafe code.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod> collection, NativeBlockLumen* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod> collection, NativeBlockLumen* spValue);
        /// <summary>
        /// Detaches and resets both observers, then sets m_IsDisposed. A second call returns at the
        /// guard without touching the observers again.
        /// </summary>
        private unsafe void ReleaseObservers()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // The detach call reads the observer's stored pointer through op_MemberSelection, so
            // it must come before reset on the same observer.
            Module1.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            Module1.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion
        #region Dispose impl
        /// <summary>
        /// Each step sits in a finally block so it still runs if an earlier step throws. The
        /// observer wrappers are disposed after ReleaseObservers because that method still calls
        /// into them.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseObservers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((global::System.IDisposable)m_spRecentValuesObserver).Dispose();
                        }
                        finally
                        {
                            ((global::System.IDisposable)m_spStandardValuesObserver).Dispose();
                        }
                    }
                }
            }
            else
            {
                // On the finalizer path only the base cleanup runs. The observer wrappers are left
                // to their own finalizers.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
        #endregion Methods

        #region Private Members

        /// <summary>
        /// Independent of the private flags of the same name in the base and derived classes.
        /// </summary>
        private Boolean m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod m_Value;
        private ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod> m_StandardValues;
        private ObservableCollection<ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod> m_RecentValues;
        /// <summary>
        /// Readonly, so ReleaseObservers resets these wrappers' contents but cannot replace the
        /// wrappers.
        /// </summary>
        private readonly NativeObserver m_spStandardValuesObserver;
        private readonly NativeObserver m_spRecentValuesObserver;

        #endregion
    }
}
