/*
 * View models over a native point-dynamic manager. PointDynamicDialogViewModel adds the OK, Apply,
 * Cancel and Help command slots. WireframePointDynamicManagerViewModel wraps the manager's
 * along-distance value as an editable double and its CurrentlyEditing value as an enum property
 * that is read and written through RawNativeModel. An observer created in the constructor raises
 * "CurrentlyEditing" when the manager's value changes. On dispose, the derived class frees its
 * editable value and observer before the base releases its handles.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using System.Security;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    public class PointDynamicDialogViewModel : WireframePointDynamicManagerBase, IDisposable
    {
        public PointDynamicDialogViewModel()
            : base()
        {
        }

        protected unsafe PointDynamicDialogViewModel(global::IWireframePointDynamicManager* manager)
            : base(manager)
        {
        }

        #region Implementation of IDisposable

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] 
    bool disposing)
        {
            // The try is empty; the finally exists to hand the same disposing flag to the base on
            // either path.
            if (disposing)
            {
                try
                {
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

        #endregion

        /// <summary>
        /// None of these command slots is assigned in this class; each remains null until set from
        /// outside.
        /// </summary>
        public System.Windows.Input.ICommand OKCommand
        {
            get;
            set;
        }

        public System.Windows.Input.ICommand ApplyCommand
        {
            get;
            set;
        }

        public System.Windows.Input.ICommand CancelCommand
        {
            get;
            set;
        }

        public System.Windows.Input.ICommand HelpCommand
        {
            get;
            set;
        }
    }

    public partial class WireframePointDynamicManagerViewModel : PointDynamicDialogViewModel
    {
        /// <summary>
        /// Set from Module1.ObserveModel in the constructor, handed to Module1.DeleteObserver on
        /// dispose, then cleared.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;

        /// <summary>
        /// The dialog's values are the manager's own: the editable view model reads and sets one,
        /// and an observer of the enum value raises its change here.
        /// </summary>
        public unsafe WireframePointDynamicManagerViewModel(global::IWireframePointDynamicManager* manager)
            : base(manager)
        {
            // The editable value wraps what the manager's GetAlongDistance returns and is disposed
            // with this view model.
            AlongDistance = new EditableDoubleViewModel(manager->GetAlongDistance());
            // The callback raises "CurrentlyEditing" by name, so only bindings to that property
            // refresh.
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            SetCurrentlyEditingCommand = new DelegateCommand<string>(OnSetCurrentlyEditingCommand);
        }

        #region Implementation of IDisposable

        private unsafe void DestroyDataMembers()
        {
            AlongDistance?.Dispose();
            Module1.DeleteObserver(m_pCurrentlyEditingObserver);
            m_pCurrentlyEditingObserver = null;
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] 
    bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyDataMembers();
                }
                finally
                {
                    // In a finally so the base still releases its observer and model handles if
                    // freeing the derived members throws.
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

        #endregion

        #region Command object creation and destruction

        System.Windows.Input.ICommand m_SetCurrentlyEditingCommand;


        #endregion Command object creation and destruction

        #region Handlers

        public System.Windows.Input.ICommand SetCurrentlyEditingCommand
        {
            get
            {
                return m_SetCurrentlyEditingCommand;
            }
            set
            {
                m_SetCurrentlyEditingCommand = value;
            }
        }

        public EditableDoubleViewModel AlongDistance
        {
            get;
            set;
        }

        /// <summary>
        /// This field is distinct from the base's private flag of the same name, which the base
        /// sets itself.
        /// </summary>
        private bool m_IsDisposed;

        public override void RaisePropertyChanged(string propertyName)
        { 
            base.RaisePropertyChanged(propertyName);
            // "NumberSelected" also triggers "EnableReselect"; the empty name from the base
            // observer chains nothing.
            if(propertyName == "NumberSelected")
            {
                base.RaisePropertyChanged("EnableReselect");
            }
        }

        private void OnSetCurrentlyEditingCommand(string value)
        {
            // Unlike the line-normal-point view model, this handler has no null check, so a null
            // value throws from Enum.Parse, as does an unknown name. Choosing the value that is
            // already current sets None; for example, "Point" at Point gives None.
            var newValue = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
            CurrentlyEditing = newValue == (PointToEdit)CurrentlyEditing ? PointToEdit.None : newValue;
        }

        /// <summary>
        /// Members are written to the manager by position, Point as 0 and None as 1.
        /// </summary>
        public enum PointToEdit
        {
            Point,
            None
        }

        #endregion Handlers

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe PointToEdit CurrentlyEditing
        {
            get
            {
                // Read from the manager on each get; an int outside 0 and 1 becomes a PointToEdit
                // with no named member.
                return (PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }
    }
}
