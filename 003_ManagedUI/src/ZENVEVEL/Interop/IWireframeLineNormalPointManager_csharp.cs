/*
 * Two view-model layers sit over a native line-normal-point manager.
 * LineNormalPointDialogViewModel adds the OK, Apply, Cancel and Help command slots.
 * WireframeLineNormalPointManagerViewModel wraps the manager's bool and double values as editable
 * view models and its CurrentlyEditing and Direction values as enum properties. Reads and writes
 * go straight to the manager through RawNativeModel, and named observers created in the
 * constructor carry changes back to bindings. Disposal runs derived first, freeing the editable
 * values and observers, then lets the base release its observer and model handles.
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
    public class LineNormalPointDialogViewModel : WireframeLineNormalPointManagerBase, IDisposable
    {
        public LineNormalPointDialogViewModel()
            : base()
        {
        }

        protected unsafe LineNormalPointDialogViewModel(global::IWireframeLineNormalPointManager* manager)
            : base(manager)
        {
        }

        #region Implementation of IDisposable

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] 
    bool disposing)
        {
            // The empty try leaves the finally to forward the same disposing flag to the base on
            // both paths.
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
        /// None of the four commands is assigned in this class, so each stays null until set from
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

    public partial class WireframeLineNormalPointManagerViewModel : LineNormalPointDialogViewModel
    {
        /// <summary>
        /// Holds the pointer returned by Module1.ObserveModel in the constructor; it is passed to
        /// Module1.DeleteObserver and then nulled on dispose.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;

        private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and an observer of each enum value raises its change here.
        /// </summary>
        public unsafe WireframeLineNormalPointManagerViewModel(global::IWireframeLineNormalPointManager* manager)
            : base(manager)
        {
            // Each editable view model is built from the manager's own getter and is disposed
            // together with this view model.
            ContactPoint = new EditableBoolViewModel(manager->GetContactPoint());
            EndPoint = new EditableBoolViewModel(manager->GetEndPoint());
            Modify = new EditableBoolViewModel(manager->GetModify());
            Length = new EditableDoubleViewModel(manager->GetLength());
            // Each lambda raises its own property name, so only bindings to CurrentlyEditing or
            // Direction refresh, not every property as with the base's empty-name notice.
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
            SetCurrentlyEditingCommand = new DelegateCommand<string>(OnSetCurrentlyEditingCommand);
            FlipCommand = new DelegateCommand<string>(OnFlipCommand);
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Frees the editable values and the enum values' observers.
        /// </summary>
        private unsafe void DestroyDataMembers()
        {
            // Null-conditional calls skip any editable value that has been set to null; each
            // observer pointer is cleared after it is deleted.
            ContactPoint?.Dispose();
            EndPoint?.Dispose();
            Modify?.Dispose();
            Length?.Dispose();
            Module1.DeleteObserver(m_pCurrentlyEditingObserver);
            m_pCurrentlyEditingObserver = null;
            Module1.DeleteObserver(m_pDirectionObserver);
            m_pDirectionObserver = null;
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

        System.Windows.Input.ICommand m_FlipCommand;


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

        public System.Windows.Input.ICommand FlipCommand
        {
            get
            {
                return m_FlipCommand;
            }
            set
            {
                m_FlipCommand = value;
            }
        }

        public EditableBoolViewModel ContactPoint
        {
            get;
            set;
        }

        public EditableBoolViewModel EndPoint
        {
            get;
            set;
        }

        public EditableBoolViewModel Modify
        {
            get;
            set;
        }

        public EditableDoubleViewModel Length
        {
            get;
            set;
        }

        /// <summary>
        /// This field is separate from the base's private m_IsDisposed of the same name; the base
        /// sets its own flag in its own DestroyDataMembers.
        /// </summary>
        private bool m_IsDisposed;

        public override void RaisePropertyChanged(string propertyName)
        { 
            base.RaisePropertyChanged(propertyName);
            // A "NumberSelected" change also announces "EnableReselect"; the base observer's empty
            // name does not match, so nothing is chained for it.
            if(propertyName == "NumberSelected")
            {
                base.RaisePropertyChanged("EnableReselect");
            }
        }

        private void OnSetCurrentlyEditingCommand(string value)
        {
            if (value != null)
            {
                var newValue = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
                // The command toggles. With CurrentlyEditing at Point, the value "Point" sets
                // None; at None, "Point" sets Point and "None" leaves None. A null value is
                // ignored, and a name that is not a PointToEdit member throws from Enum.Parse.
                CurrentlyEditing = newValue == (PointToEdit)CurrentlyEditing ? PointToEdit.None : newValue;
            }
        }
        private void OnFlipCommand(string value)
        {
            // No toggle here: "ReverseNormal" sets Direction to ReverseNormal, written to the
            // manager as 1. A null or unknown name throws from Enum.Parse.
            var newValue = (OffsetDirection)Enum.Parse(typeof(OffsetDirection), value);
            this.Direction = newValue;
        }

        /// <summary>
        /// The CurrentlyEditing setter writes members by position, Point as 0 and None as 1, so
        /// their order sets the numbers the manager receives.
        /// </summary>
        public enum PointToEdit
        {
            Point,
            None
        }

        /// <summary>
        /// The Direction setter casts to int, so Normal, ReverseNormal and Both reach the manager
        /// as 0, 1 and 2.
        /// </summary>
        public enum OffsetDirection
        {
            Normal,
            ReverseNormal,
            Both
        }

        #endregion Handlers

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe PointToEdit CurrentlyEditing
        {
            get
            {
                // Read fresh from the manager on every get. The int is cast without a range check,
                // so a value other than 0 or 1 gives a PointToEdit with no named member.
                return (PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }

        public unsafe OffsetDirection Direction
        {
            get
            {
                return (OffsetDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                // The setter itself raises no PropertyChanged.
                RawNativeModel->GetDirection()->SetValue((int)value);
            }
        }
    }
}
