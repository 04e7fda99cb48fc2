/*
 * Provides an abstract editable value for the OriginalSurfaceMethod enum on top of the validated
 * view model base, plus an abstract assignable variant that sets the value from a string name. The
 * editable layer keeps the current value, lock and state flags, command properties and two
 * ObservableCollections of standard and recent values. It owns two value observer handles.
 * Subclasses fill the collections through AddCollectionValue and RemoveCollectionValue, which
 * receive raw native pointers. Teardown order is: detach and reset both observers, dispose the
 * base's handles, then dispose the recent-values handle and finally the standard-values handle.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Abstract editable value whose debugger view shows Value in braces; concrete subclasses must
    /// supply the two collection methods.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel4 : global::ManagedUI.Interop.ValidatedViewModelBase, global::System.IDisposable
    {
        #region private fields

        /// <summary>
        /// Private to this class and distinct from the same-named fields of the base and derived
        /// classes. DestroyObservers sets it, so a second call does nothing.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Exposed only through a getter; DestroyEnterKeyCommandProperty is what clears it.
        /// </summary>
        private global::System.Windows.Input.ICommand m_EnterKeyCommand;

        private global::System.Windows.Input.ICommand m_DeleteCommand;

        private global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod m_Value;

        /// <summary>
        /// Backing store for StandardValues; the setter replaces it without any notification.
        /// </summary>
        private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod> m_StandardValues;

        private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod> m_RecentValues;

        /// <summary>
        /// DestroyObservers detaches its pointer, and Dispose(bool) disposes the handle itself
        /// last.
        /// </summary>
        private readonly global::ValueObserverHandle2 m_spStandardValuesObserver;

        /// <summary>
        /// Disposed just before the standard-values observer handle.
        /// </summary>
        private readonly global::ValueObserverHandle2 m_spRecentValuesObserver;

        #endregion

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Detaching the observers comes first, so they are released before the base
                    // disposes its own model and observer handles.
                    DestroyObservers();
                }
                finally
                {
                    try
                    {
                        // The finally chain still reaches this call and both handle disposals even
                        // if DestroyObservers throws.
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The recent-values handle is disposed before the standard-values handle.
                        // The inner finally keeps the second disposal from being skipped if the
                        // first one throws.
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
                try
                {
                }
                finally
                {
                    // The false path forwards to the base, whose Dispose(false) releases nothing,
                    // and it leaves both observer handles alone.
                    base.Dispose(false);
                }
            }
        }

        #region protected methods
        
        /// <summary>
        /// Subclasses decide how a native value pointer becomes an entry in the given collection.
        /// Because the signature takes a pointer, implementations run in an unsafe context.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(
          global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod> collection, 
          global::NativeInterop.OpaqueBlock124* spValue
        );

        /// <summary>
        /// Counterpart of AddCollectionValue: it removes the entry that corresponds to the native
        /// value pointer.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(
          global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod> collection, 
          global::NativeInterop.OpaqueBlock124* spValue
        );

        #endregion

        #region private methods

        private unsafe void DestroyObservers()
        {
            // This guard makes a repeated call a no-op, so calling Dispose twice does not detach
            // again.
            if (m_IsDisposed)
            {
                return;
            }
            // op_MemberSelection reads the observer pointer out of the handle. The detach
            // therefore uses the pointer the handle still holds, and reset follows.
            global::Module1.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            // Same detach-then-reset sequence for the recent-values observer.
            global::Module1.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            if (!m_IsDisposed)
            {
                // Recorded only after both observers are detached; if a detach throws, the flag
                // stays false.
                m_IsDisposed = true;
            }
        }

        #endregion

        #region EnterKeyCommand
    
        /// <summary>
        /// The EnterKeyCommand-property.
        /// </summary>
        [global::System.ComponentModel.DisplayName("EnterKeyCommand")]
        [global::System.ComponentModel.Category("EditableValue")]
        public global::System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }
    

        /// <summary>
        /// Destroys the EnterKeyCommand-property.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Flags that a property destroyer is running before any notification goes out.
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand oldValue = m_EnterKeyCommand;
            // Cleared before notifying, so a handler that reads EnterKeyCommand during the event
            // sees null.
            m_EnterKeyCommand = null;

            RaisePropertyChanged("EnterKeyCommand");

            // The old command is disposed only after listeners have been told, and only if it
            // implements IDisposable.
            global::System.IDisposable disposableValue = oldValue as global::System.IDisposable;
            if (disposableValue != null)
            {
              disposableValue.Dispose();
            }
        }

        #endregion

        #region DeleteCommand
    
        /// <summary>
        /// The DeleteCommand-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        [global::System.ComponentModel.DisplayName("DeleteCommand")]
        public global::System.Windows.Input.ICommand DeleteCommand
        {
            // Getter only; unlike EnterKeyCommand, this property has no destroy method in this
            // class.
            get
            {
                return m_DeleteCommand;
            }
        }

        #endregion

        #region Value
    
        /// <summary>
        /// The Value-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public virtual global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // A change notification is raised so bound views refresh.
                m_Value = value;
                // There is no equality check, so assigning the current value again still raises
                // the notification.
                RaisePropertyChanged("Value");
            }
        }

        #endregion

        #region IsEnabled
    
        /// <summary>
        /// The IsEnabled-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool IsEnabled
        {
            // Auto-implemented, so setting IsEnabled raises no PropertyChanged, unlike Value. The
            // U1 attributes marshal the bool as a single byte.
            [return : MarshalAs(UnmanagedType.U1)]
            get;
            [param : MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region IsReadOnly
    
        /// <summary>
        /// The IsReadOnly-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool IsReadOnly
        {
            // Also a plain auto-property; changes to it are not announced.
            [return : MarshalAs(UnmanagedType.U1)]
            get;
            [param : MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region IsHardLocked
    
        /// <summary>
        /// The IsHardLocked-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool IsHardLocked
        {
            // IsHardLocked and IsSoftLocked are independent stored flags; nothing here keeps them
            // consistent with each other or with IsReadOnly.
            [return : MarshalAs(UnmanagedType.U1)]
            get;
            [param : MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region IsSoftLocked
    
        /// <summary>
        /// The IsSoftLocked-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool IsSoftLocked
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get;
            [param : MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region HasSyntaxError
    
        /// <summary>
        /// The HasSyntaxError-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool HasSyntaxError
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get;
            [param : MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region HasValue
    
        /// <summary>
        /// The HasValue-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool HasValue
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get;
            // Stored separately from Value. Since Value is an enum and never null, setting Value
            // does not change HasValue.
            [param : MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region StandardValues
    
        /// <summary>
        /// The StandardValues-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            set
            {
                // Replacing the collection raises no PropertyChanged. Only edits inside the
                // current instance are reported, through its own CollectionChanged event.
                m_StandardValues = value;
            }
        }

        #endregion

        #region UseRecentValues
    
        /// <summary>
        /// The UseRecentValues-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool UseRecentValues
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get;
            // Stored flag only; nothing here consults it when RecentValues is read or changed.
            [param : MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region CanRemoveRecentValues
    
        /// <summary>
        /// The CanRemoveRecentValues-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return : MarshalAs(UnmanagedType.U1)]
            get;
            [param : MarshalAs(UnmanagedType.U1)]
            set;
        }

        #endregion

        #region RecentValues
    
        /// <summary>
        /// The RecentValues-property.
        /// </summary>
        [global::System.ComponentModel.Category("EditableValue")]
        public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod> RecentValues
        {
            get
            {
                return m_RecentValues;
            }
            set
            {
                // As with StandardValues, swapping the reference raises no notification.
                m_RecentValues = value;
            }
        }

        #endregion

        #region DebuggerDisplay

        protected virtual string DebuggerDisplay
        {
        get
        {
            // String concatenation formats the enum by name, so a Value of Delete displays as
            // {Delete}. The nq in the attribute drops the surrounding quotes.
            return ("{" + Value + "}");
        }
        }

        #endregion
    }

    /// <summary>
    /// Adds an AssignValueCommand on top of the editable value. It stays abstract because the two
    /// collection methods are left for further subclasses.
    /// </summary>
    public abstract class AssignableValueViewModel : global::ManagedUI.Interop.EditableValueViewModel4
    {
        #region private fields

        /// <summary>
        /// Separate from the base class's private flag of the same name; it is set once in
        /// Dispose(true).
        /// </summary>
        private bool m_IsDisposed = false;

        private global::System.Windows.Input.ICommand m_AssignValueCommand;

        #endregion

        #region AssignValueCommand
    
        /// <summary>
        /// The AssignValueCommand-property.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DisplayName("AssignValueCommand")]
        public global::System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }
    

        /// <summary>
        /// Destroys the AssignValueCommand-property.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // Same clear, notify, dispose sequence as the editable layer's command destroyer.
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
            m_AssignValueCommand = null;

            // Raised after the field is null, so bound handlers read null during the event.
            RaisePropertyChanged("AssignValueCommand");

            global::System.IDisposable disposableValue = oldValue as global::System.IDisposable;
            if (disposableValue != null)
            {
              disposableValue.Dispose();
            }
        }

        #endregion
        #region Value
    
        /// <summary>
        /// The Value-property.
        /// </summary>
        public override global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod Value
        {
            // The override stores through the base property, which raises the change notification.
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
            }
        }

        #endregion
    
        #region private methods

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive here and accepts a member name or a numeric string.
            // "Delete" yields OriginalSurfaceMethod.Delete, while an unknown name throws
            // ArgumentException and null throws ArgumentNullException, leaving Value unchanged.
            // The Delete member only supplies the enum type.
            Value = (global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod)Enum.Parse(global::ZENVEVEL.ViewModels.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod.Delete.GetType(), value);
        }

        #endregion
    
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Marks this layer disposed before handing off; the finally below runs the
                    // base teardown even if this step throws.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // The false path only forwards, so the observer handles stay untouched.
                    base.Dispose(false);
                }
            }
        }
        
    }
}
