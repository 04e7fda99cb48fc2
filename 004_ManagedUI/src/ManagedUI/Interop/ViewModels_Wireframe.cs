/*
 * Declares wireframe view-model types on top of the native-backed base classes.
 * EditableGeometryTypeViewModelBase adds the editable-value surface of commands, flags and
 * standard and recent value collections, and owns two value observers. It detaches those observers
 * before the base class releases its own native handles, and disposes their handle objects
 * afterwards. DialogViewModel16 exposes OK, Apply, Cancel and Help commands over a native manager.
 * WireframePointSmallArcsManagerViewModel holds a selection command plus radius, flag and
 * selection-method child view models. Each DestroyXxxProperty method clears its field, announces
 * the change and only then disposes the old object.
 */
using ManagedUI.Interop;
using ZENVEVEL.ViewModels;
using NativeInterop;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The nq specifier drops the surrounding quotes, so the debugger shows the DebuggerDisplay
    /// text as it is built.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableGeometryTypeViewModelBase :
        global::ManagedUI.Interop.EditableValueViewModelBase4,
        IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        /// <summary>
        /// This field backs only the base Value. A subclass that overrides Value, such as
        /// EditableGeometryTypeViewModel2, bypasses it.
        /// </summary>
        private WireframeRectangleManagerViewModel.GeometryType m_Value;
        private ICommand m_DeleteCommand;
        /// <summary>
        /// The setters of both collections swap the instance without raising PropertyChanged. WPF
        /// bindings keep showing the old collection until a notification for that name, or for all
        /// properties, is raised.
        /// </summary>
        private ObservableCollection<WireframeRectangleManagerViewModel.GeometryType> m_StandardValues;
        private ObservableCollection<WireframeRectangleManagerViewModel.GeometryType> m_RecentValues;
        /// <summary>
        /// The observers are released in two stages. ReleaseValueObservers detaches and resets
        /// them, and the Dispose override then disposes the handle objects themselves.
        /// </summary>
        private readonly ValueObserverHandle3 m_spStandardValuesObserver;
        private readonly ValueObserverHandle3 m_spRecentValuesObserver;

        /// <summary>
        /// Each observer is detached from the native side before its handle is reset, so no
        /// notification can reach a collection after its handle is cleared. Running this twice
        /// returns at m_IsDisposed before the detach and reset calls.
        /// </summary>
        private unsafe void ReleaseValueObservers()
        {
            if (m_IsDisposed)
                return;
            #region Finalize members
            Module1.DetachValueObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            Module1.DetachValueObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            #endregion

            if (!m_IsDisposed)
                m_IsDisposed = true;
        }

        #region Properties
        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }

        /// <summary>
        /// The setter only stores the value and raises no PropertyChanged.
        /// </summary>
        [Category("EditableValue")]
        public virtual WireframeRectangleManagerViewModel.GeometryType Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        /// <summary>
        /// These flags are plain auto-properties. Setting them neither reaches the native model nor
        /// raises PropertyChanged in this class.
        /// </summary>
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
        public ObservableCollection<WireframeRectangleManagerViewModel.GeometryType> StandardValues
        {
            get { return m_StandardValues; }
            set { m_StandardValues = value; }
        }

        [Category("EditableValue")]
        public bool UseRecentValues { get; set; }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }

        [Category("EditableValue")]
        public ObservableCollection<WireframeRectangleManagerViewModel.GeometryType> RecentValues
        {
            get { return m_RecentValues; }
            set { m_RecentValues = value; }
        }

        /// <summary>
        /// The text is built from Value.ToString(). A named member shows as {Name}, and an int with
        /// no matching member shows as its number, for example {7}.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get { return "{" + Value.ToString() + "}"; }
        }
        #endregion Properties

        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The order is fixed. Value observers are detached first, then base.Dispose releases
            // the model observer and native value handles, and last the recent and then standard
            // observer handles are disposed. Each stage sits in a finally so it still runs when
            // the one before it throws.
            if (disposing)
            {
                try
                {
                    // ReleaseValueObservers returns early once m_IsDisposed is set. A second
                    // Dispose(true) therefore skips the detach and reset calls but still reaches
                    // the handle disposals below.
                    ReleaseValueObservers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    {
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
                base.Dispose(disposing);
        }
        #endregion Dispose

        #region Define properties
        #region Define EnterKeyCommand
        /// <summary>
        /// Clearing the field before RaisePropertyChanged means handlers that read EnterKeyCommand
        /// get null, and the old command is disposed only after they have run. A second call finds
        /// null and disposes nothing.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // This method is supposed to reset the EnterKeyCommand property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            ICommand value = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
        #endregion Define EnterKeyCommand

        #region Define Value
        /// <summary>
        /// Both methods are abstract, so each concrete subclass must supply them. They take the
        /// target collection and a raw NativeBlockZephyr pointer, which must stay valid for the
        /// whole call.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<WireframeRectangleManagerViewModel.GeometryType> collection, NativeBlockZephyr* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<WireframeRectangleManagerViewModel.GeometryType> collection, NativeBlockZephyr* spValue);
        #endregion Define Value
        #endregion Define properties
    }
}

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Adds four dialog commands to the native manager base. They are exposed as get-only
    /// properties over private fields that only the class itself can change.
    /// </summary>
    public class DialogViewModel16 : global::ManagedUI.Interop.NativeViewModelBase14, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        #region Properties
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }
        #endregion Properties

        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths end in NativeViewModelBase14.Dispose, which releases the observer and
            // manager handles. The finally keeps that hand-off running even if the flag block
            // throws.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                        m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
        #endregion Dispose

        #region Define properties
        #region Define OKCommand
        /// <summary>
        /// The notify step comes before the dispose step, so a handler reacting to the change reads
        /// null through OKCommand rather than a command that has already been disposed.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // This method is supposed to reset the OKCommand property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            ICommand value = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
        #endregion Define OKCommand

        #region Define ApplyCommand
        private void DestroyApplyCommandProperty()
        {
            // This method is supposed to reset the ApplyCommand property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            ICommand value = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
        #endregion Define ApplyCommand

        #region Define CancelCommand
        private void DestroyCancelCommandProperty()
        {
            // This method is supposed to reset the CancelCommand property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            ICommand value = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
        #endregion Define CancelCommand

        #region Define HelpCommand
        /// <summary>
        /// A command that does not implement IDisposable yields null from the as-cast. It is simply
        /// dropped after the notification, with no Dispose call.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            // This method is supposed to reset the HelpCommand property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            ICommand value = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
        #endregion Define HelpCommand
        #endregion Define properties
    }

    /// <summary>
    /// Owns one command and four editable child view models, and each has its own destroyer that
    /// this class's Dispose calls explicitly.
    /// </summary>
    public class WireframePointSmallArcsManagerViewModel : global::ZENVEVEL.ViewModels.NamesDialogManagerViewModel
    {
        private bool m_IsDisposed;
        private ICommand m_SelectManualCommand;
        private EditableDoubleViewModel m_MaximumRadius;
        private EditableBoolViewModel m_IncludePartialArcs;
        private EditableBoolViewModel m_DeleteArcs;
        private EditableSelectionMethodViewModel m_SelectEntitiesBy;

        #region Nested types
        /// <summary>
        /// Adds only a disposal flag to its base. Its Dispose forwards to
        /// EditableSelectionMethodViewModelBase.Dispose on both the disposing and non-disposing
        /// paths.
        /// </summary>
        public class EditableSelectionMethodViewModel :
            global::ManagedUI.Interop.EditableSelectionMethodViewModelBase,
            IDisposable
        {
            private bool m_IsDisposed;

            #region Dispose
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                            m_IsDisposed = true;
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                }
                else
                    base.Dispose(disposing);
            }
            #endregion Dispose
        }

        /// <summary>
        /// The members take default numbering, Manual = 0 and AllShown = 1, so an int conversion of
        /// this enum maps by those numbers.
        /// </summary>
        public enum SelectionMethod
        {
            Manual,
            AllShown
        }
        #endregion Nested types

        #region Properties
        [DisplayName("SelectManualCommand")]
        public ICommand SelectManualCommand
        {
            get { return m_SelectManualCommand; }
        }
        #endregion Properties

        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Destroyers run in reverse of field declaration order, selection method first
                    // and command last. If one throws, the rest are skipped, but base.Dispose
                    // still runs from the finally.
                    DestroySelectEntitiesByProperty();
                    DestroyDeleteArcsProperty();
                    DestroyIncludePartialArcsProperty();
                    DestroyMaximumRadiusProperty();
                    DestroySelectManualCommandProperty();
                    if (!m_IsDisposed)
                        m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
        #endregion Dispose

        #region Define properties
        #region Define SelectManualCommand
        private void DestroySelectManualCommandProperty()
        {
            // This method is supposed to reset the SelectManualCommand property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            ICommand value = m_SelectManualCommand;
            m_SelectManualCommand = null;
            RaisePropertyChanged("SelectManualCommand");
            IDisposable disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
        #endregion Define SelectManualCommand

        #region Define MaximumRadius
        private void DestroyMaximumRadiusProperty()
        {
            // This method is supposed to reset the MaximumRadius property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            // The child view model is cast straight to IDisposable after the null check. A repeat
            // call finds the field already null, raises PropertyChanged again and disposes
            // nothing.
            EditableDoubleViewModel value = m_MaximumRadius;
            m_MaximumRadius = null;
            RaisePropertyChanged("MaximumRadius");
            if (value != null)
                ((IDisposable)value).Dispose();
        }
        #endregion Define MaximumRadius

        #region Define IncludePartialArcs
        private void DestroyIncludePartialArcsProperty()
        {
            // This method is supposed to reset the IncludePartialArcs property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_IncludePartialArcs;
            m_IncludePartialArcs = null;
            RaisePropertyChanged("IncludePartialArcs");
            if (value != null)
                ((IDisposable)value).Dispose();
        }
        #endregion Define IncludePartialArcs

        #region Define DeleteArcs
        private void DestroyDeleteArcsProperty()
        {
            // This method is supposed to reset the DeleteArcs property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_DeleteArcs;
            m_DeleteArcs = null;
            RaisePropertyChanged("DeleteArcs");
            if (value != null)
                ((IDisposable)value).Dispose();
        }
        #endregion Define DeleteArcs

        #region Define SelectEntitiesBy
        private void DestroySelectEntitiesByProperty()
        {
            // This method is supposed to reset the SelectEntitiesBy property to its default value when it is called. Default is NULL.
            m_InPropertyDestroyer = true;
            // Disposing the nested selection-method view model sets its own flag and then passes
            // through to its base class's Dispose.
            EditableSelectionMethodViewModel value = m_SelectEntitiesBy;
            m_SelectEntitiesBy = null;
            RaisePropertyChanged("SelectEntitiesBy");
            if (value != null)
                ((IDisposable)value).Dispose();
        }
        #endregion Define SelectEntitiesBy
        #endregion Define properties
    }
}
