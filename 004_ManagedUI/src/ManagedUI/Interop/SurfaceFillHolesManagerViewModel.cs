using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using System.Windows.Input;
namespace ManagedUI.Interop
{
    /// <summary>
    /// Base for an editable enum value of the dialog's GeometryType. It holds the value, its
    /// commands and the standard and recent value lists, and it owns two native observer handles
    /// that are released on disposal.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueBase4
        : EditableGeometryViewModelBase2, IDisposable
    {
        /// <summary>
        /// Only set to true by UnRegisterObservers; no member reads it.
        /// </summary>
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_EnterKeyCommand;
        private System.Windows.Input.ICommand m_DeleteCommand;
        private global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType m_Value;
        private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType> m_StandardValues;
        private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType> m_RecentValues;
        /// <summary>
        /// Readonly handles, so they are never replaced. UnRegisterObservers empties them with
        /// reset() and Dispose(bool) releases them.
        /// </summary>
        private readonly global::NativeEditableHandle m_spStandardValuesObserver;
        private readonly global::NativeEditableHandle m_spRecentValuesObserver;

        /// <summary>
        /// The host keeps no standard or recent values of this value, so both observers are empty.
        /// </summary>
        protected unsafe EditableValueBase4(global::ISurfaceFillHolesManager.IEditableGeometryType* value)
            : base(value)
        {
            m_spStandardValuesObserver = new global::NativeEditableHandle(null);
            m_spRecentValuesObserver = new global::NativeEditableHandle(null);
        }

        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            /// <summary>
            /// EnterKeyCommand PropertyGetter
            ///</summary>
            get
            {
                return m_EnterKeyCommand;
            }
        }
        /// <summary>
        /// EnterKeyCommand PropertyDestroyer
        ///</summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Marks that a destroyer is running. The flag is set here but never cleared in these
            // shown methods.
            m_InPropertyDestroyer = true;
            // Hold the old command so it can still be disposed after the field is cleared and
            // listeners have been told.
            System.Windows.Input.ICommand spExistingProperty = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            // Raised before disposal, so bound views see null rather than a command that has
            // already been disposed.
            RaisePropertyChanged("EnterKeyCommand");
            // Commands need not implement IDisposable, so only the ones that do get disposed.
            IDisposable spDisposableProperty = spExistingProperty as IDisposable;
            if (spDisposableProperty != null)
            {
                spDisposableProperty.Dispose();
            }
            // Keeps this object reachable until the destroyer finishes.
            GC.KeepAlive(this);
        }
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand
        {
            /// <summary>
            /// DeleteCommand PropertyGetter
            ///</summary>
            get
            {
                return m_DeleteCommand;
            }
        }

        /// <summary>
        /// Virtual so EnumEditableValue can replace it with the host's value. When it does, m_Value
        /// is no longer read through Value, and DebuggerDisplay shows the subclass value.
        /// </summary>
        [Category("EditableValue")]
        public virtual global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType Value
        {
            /// <summary>
            /// Value PropertyGetter
            ///</summary>
            ///<remarks>
            /// The Enum value describing what the editor is allowed to assign, and what the editor values are.
            ///</remarks>
            get
            {
                return m_Value;
            }
            /// <summary>
            /// Value PropertySetter
            ///</summary>
            ///<remarks>
            /// Setter for subclasses that understand output value semantics.
            ///</remarks>
            set
            {
                // No change notification is raised here. Bound views do not learn of a new value
                // from this setter.
                m_Value = value;
            }
        }

        [Category("EditableValue")]
        public bool IsEnabled
        {
            /// <summary>
            /// IsEnabled PropertyGetter
            ///</summary>
            ///<remarks>
            /// Determines whether the property can be modified. Defaults to true.
            ///</remarks>
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            /// <summary>
            /// IsEnabled PropertySetter
            ///</summary>
            ///<remarks>
            /// Determines whether the property can be modified. Defaults to true.
            ///</remarks>
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool IsReadOnly
        {
            /// <summary>
            /// IsReadOnly PropertyGetter
            ///</summary>
            ///<remarks>
            /// Determines whether the property can be modified. Similar to IsEnabled, except that the property can still be selected for display, and still be saved. Defaults to false.
            ///</remarks>
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            /// <summary>
            /// IsReadOnly PropertySetter
            ///</summary>
            ///<remarks>
            /// Determines whether the property can be modified. Similar to IsEnabled, except that the property can still be selected for display, and still be saved. Defaults to false.
            ///</remarks>
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool IsHardLocked
        {
            /// <summary>
            /// IsHardLocked PropertyGetter
            ///</summary>
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            /// <summary>
            /// IsHardLocked PropertySetter
            ///</summary>
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            /// <summary>
            /// IsSoftLocked PropertyGetter
            ///</summary>
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            /// <summary>
            /// IsSoftLocked PropertySetter
            ///</summary>
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            /// <summary>
            /// HasSyntaxError PropertyGetter
            ///</summary>
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            /// <summary>
            /// HasSyntaxError PropertySetter
            ///</summary>
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool HasValue
        {
            /// <summary>
            /// HasValue PropertyGetter
            ///</summary>
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            /// <summary>
            /// HasValue PropertySetter
            ///</summary>
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType> StandardValues
        {
            /// <summary>
            /// StandardValues PropertyGetter
            ///</summary>
            ///<remarks>
            /// List of standard values offered as options for assignment via UI.
            ///</remarks>
            get
            {
                return m_StandardValues;
            }
            /// <summary>
            /// StandardValues PropertySetter
            ///</summary>
            ///<remarks>
            /// List of standard values offered as options for assignment via UI.
            ///</remarks>
            set
            {
                m_StandardValues = value;
            }
        }
        [Category("EditableValue")]
        public bool UseRecentValues
        {
            /// <summary>
            /// UseRecentValues PropertyGetter
            ///</summary>
            ///<remarks>
            /// Whether option to use recent values is enabled.
            ///</remarks>
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            /// <summary>
            /// UseRecentValues PropertySetter
            ///</summary>
            ///<remarks>
            /// Whether option to use recent values is enabled.
            ///</remarks>
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            /// <summary>
            /// CanRemoveRecentValues PropertyGetter
            ///</summary>
            ///<remarks>
            /// Whether recent values can be deleted from the recent value list.
            ///</remarks>
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            /// <summary>
            /// CanRemoveRecentValues PropertySetter
            ///</summary>
            ///<remarks>
            /// Whether recent values can be deleted from the recent value list.
            ///</remarks>
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        [Category("EditableValue")]
        public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType> RecentValues
        {
            /// <summary>
            /// RecentValues PropertyGetter
            ///</summary>
            ///<remarks>
            /// List of values managed by the recent values mechanism.
            ///</remarks>
            get
            {
                return m_RecentValues;
            }
            /// <summary>
            /// RecentValues PropertySetter
            ///</summary>
            ///<remarks>
            /// List of values managed by the recent values mechanism.
            ///</remarks>
            set
            {
                m_RecentValues = value;
            }
        }

        /// <summary>
        /// Subclasses add or remove the native value behind spValue in the given collection. The
        /// pointer refers to native memory and must be valid for the call.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock119* spValue);
        protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock119* spValue);
        /// <summary>
        /// Each observer is passed to Module1.DetachEditableValueBase4Observer before reset() empties its handle. Keep that
        /// order so the call still sees the live pointer.
        /// </summary>
        private unsafe void UnRegisterObservers()
        {
            if (m_IsDisposed)
            {
                return;
            }
            global::Module1.DetachEditableValueBase4Observer(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            global::Module1.DetachEditableValueBase4Observer(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            // Marks the object disposed; a repeated call returns before the observers.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        private void RegisterDestroyers()
        {
        }

        protected virtual string DebuggerDisplay
        {
            get
            {
                // A value of Sheet shows in the debugger as {Sheet}.
                string result = "{" + Value.ToString() + "}";
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets catch blocks in this method see
        /// corrupted-state exceptions. There are none here, so the finally chain simply runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Order: unregister observers, then dispose the base, then release the recent and
                // standard observer handles. Each step sits in a finally, so a throw in one step
                // does not skip the later ones.
                try
                {
                    UnRegisterObservers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The handles are released after base.Dispose(true), so the base is torn
                        // down while the observers still exist.
                        try
                        {
                            // Dispose managed resources.
                            this.m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                // Dispose managed resources.
                                this.m_spStandardValuesObserver.Dispose();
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
                // The finaliser path touches no managed members and only forwards to the base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Enum editor with a command that assigns a GeometryType by its name.
    /// </summary>
    public partial class EnumEditableValue
        : global::ManagedUI.Interop.EditableValueBase4
    {
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_AssignValueCommand;

        /// <summary>
        /// Reads and sets the host's value; AssignValue sets it by name.
        /// </summary>
        public unsafe EnumEditableValue(global::ISurfaceFillHolesManager.IEditableGeometryType* value)
            : base(value)
        {
            m_AssignValueCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }
        private void UnRegisterObservers()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        private void RegisterDestroyers()
        {
        }
        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            /// <summary>
            /// AssignValueCommand PropertyGetter
            ///</summary>
            get
            {
                return m_AssignValueCommand;
            }
        }
        /// <summary>
        /// AssignValueCommand PropertyDestroyer
        ///</summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand spExistingProperty = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            IDisposable spDisposableProperty = spExistingProperty as IDisposable;
            if (spDisposableProperty != null)
            {
                spDisposableProperty.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hides the base's m_Value storage with the host's value. Reads and writes made through the
        /// base class also land here, because the property is virtual.
        /// </summary>
        public override unsafe global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType Value
        {
            /// <summary>
            /// Value PropertyGetter
            ///</summary>
            ///<remarks>
            /// The Enum value describing what the editor is allowed to assign, and what the editor values are.
            ///</remarks>
            get { return (global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType)RawNativeModel->Value.GetValue(); }
            /// <summary>
            /// Value PropertySetter
            ///</summary>
            ///<remarks>
            /// Setter for subclasses that understand output value semantics.
            ///</remarks>
            set { RawNativeModel->Value.SetValue((int)value); }
        }

        /// <summary>
        /// Takes the enum member name as text, for example "Mesh" gives GeometryType.Mesh.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive here. It throws ArgumentNullException on null and
            // ArgumentException on an empty or unknown name, and then Value is left unchanged. A
            // numeric string such as "7" parses even if no member has that value.
            Value = (global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType)Enum.Parse(global::ZENVEVEL.ViewModels.SurfaceFillHolesManagerViewModel.GeometryType.Surface.GetType(), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The flag is set before base.Dispose, and the finally makes sure the base still runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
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
                    base.Dispose(false);
                }
            }
        }
    }
}
namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Root view model of the fill-holes dialog. It owns the geometry type editor, the
    /// fill-all-holes editor and the reselect command.
    /// </summary>
    public class SurfaceFillHolesManagerViewModel
        : DialogViewModel18
    {
        /// <summary>
        /// GeometryType editor for this dialog. It adds only its own disposal flag.
        /// </summary>
        public class EditableGeometryTypeViewModel
            : global::ManagedUI.Interop.EnumEditableValue
        {
            private bool m_IsDisposed;
            public unsafe EditableGeometryTypeViewModel(global::ISurfaceFillHolesManager.IEditableGeometryType* value)
                : base(value)
            {
            }
            private void UnRegisterObservers()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            private void RegisterDestroyers()
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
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
                        base.Dispose(false);
                    }
                }
            }
        }

        private bool m_IsDisposed;
        public enum GeometryType
        {
            /// <summary>
            /// The values follow declaration order: Surface = 0, Sheet = 1, Mesh = 2. Reordering
            /// them changes the stored numbers.
            /// </summary>
            Surface, Sheet, Mesh
        }
        private EditableGeometryTypeViewModel m_GeometryTypeAs;
        private System.Windows.Input.ICommand m_ReselectAllCommand;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe SurfaceFillHolesManagerViewModel(ISurfaceFillHolesManager* manager)
            : base(manager)
        {
            m_GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryTypeAs());
            RegisterPropertyDestroyer(DestroyGeometryTypeAsProperty);
            m_FillAllHoles = new global::ManagedUI.Interop.EditableBoolViewModel(manager->GetFillAllHoles());
            RegisterPropertyDestroyer(DestroyFillAllHolesProperty);
            m_ReselectAllCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ReselectAll());
            RegisterPropertyDestroyer(DestroyReselectAllCommandProperty);
        }
        public EditableGeometryTypeViewModel GeometryTypeAs
        {
            get
            {
                return m_GeometryTypeAs;
            }
        }
        private void UnRegisterObservers()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        private void RegisterDestroyers()
        {
        }
        [DisplayName("ReselectAllCommand")]
        public System.Windows.Input.ICommand ReselectAllCommand
        {
            /// <summary>
            /// ReselectAllCommand PropertyGetter
            ///</summary>
            get
            {
                return m_ReselectAllCommand;
            }
        }
        /// <summary>
        /// GeometryTypeAs PropertyDestroyer
        ///</summary>
        private void DestroyGeometryTypeAsProperty()
        {
            m_InPropertyDestroyer = true;
            // The child view model is owned here, so after listeners are told it is disposed
            // directly instead of through an IDisposable cast.
            EditableGeometryTypeViewModel spExistingProperty = m_GeometryTypeAs;
            m_GeometryTypeAs = null;
            RaisePropertyChanged("GeometryTypeAs");
            if (spExistingProperty != null)
            {
                spExistingProperty.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// ReselectAllCommand PropertyDestroyer
        ///</summary>
        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand spExistingProperty = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            IDisposable spDisposableProperty = spExistingProperty as IDisposable;
            if (spDisposableProperty != null)
            {
                spDisposableProperty.Dispose();
            }
            GC.KeepAlive(this);
        }
        private global::ManagedUI.Interop.EditableBoolViewModel m_FillAllHoles;
        public global::ManagedUI.Interop.EditableBoolViewModel FillAllHoles
        {
            get
            {
                return m_FillAllHoles;
            }
        }
        /// <summary>
        /// FillAllHoles PropertyDestroyer
        ///</summary>
        private void DestroyFillAllHolesProperty()
        {
            m_InPropertyDestroyer = true;
            // Same order as the other destroyers: clear the field, notify, then dispose the old
            // instance.
            global::ManagedUI.Interop.EditableBoolViewModel spExistingProperty = m_FillAllHoles;
            m_FillAllHoles = null;
            RaisePropertyChanged("FillAllHoles");
            if (spExistingProperty != null)
            {
                spExistingProperty.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases only this level's flag, then defers to the base chain.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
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
                    base.Dispose(false);
                }
            }
        }
    }
}
