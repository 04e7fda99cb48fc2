using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using MCCoreBase.Interop.Planes;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Implements the view model of the surface extend manager.
    /// </summary>
    public class SurfaceExtendManagerViewModel : DialogViewModelBase10
    {
        #region Fields

        /// <summary>
        /// Holds the member variable for property SelectionTarget.
        /// </summary>
        private EditableStringViewModel m_SelectionTarget;
        /// <summary>
        /// Holds the member variable for property ExtendByDistance.
        /// </summary>
        private EditableBoolViewModel m_ExtendByDistance;
        /// <summary>
        /// Holds the member variable for property IsLinear.
        /// </summary>
        private EditableBoolViewModel m_IsLinear;
        /// <summary>
        /// Holds the member variable for property KeepOriginalSurface.
        /// </summary>
        private EditableBoolViewModel m_KeepOriginalSurface;
        /// <summary>
        /// Holds the member variable for property Distance.
        /// </summary>
        private EditableDoubleViewModel m_Distance;
        /// <summary>
        /// Holds the member variable for property PlaneSelector.
        /// </summary>
        private PlaneSelectionViewModel m_PlaneSelector;
        /// <summary>
        /// Holds the member variable for property ModalContentStack.
        /// </summary>
        private ModalContentBaseViewModelStack m_ModalContentStack;
        /// <summary>
        /// Holds the member variable for property TargetCommand.
        /// </summary>
        private ICommand m_TargetCommand;

        #endregion

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe SurfaceExtendManagerViewModel(ISurfaceExtendManager* manager)
            : base(manager)
        {
            m_SelectionTarget = new EditableStringViewModel(manager->GetSelectionTarget());
            RegisterPropertyDestroyer(DestroySelectionTargetProperty);
            m_ExtendByDistance = new EditableBoolViewModel(manager->GetExtendByDistance());
            RegisterPropertyDestroyer(DestroyExtendByDistanceProperty);
            m_IsLinear = new EditableBoolViewModel(manager->GetIsLinear());
            RegisterPropertyDestroyer(DestroyIsLinearProperty);
            m_KeepOriginalSurface = new EditableBoolViewModel(manager->GetKeepOriginalSurface());
            RegisterPropertyDestroyer(DestroyKeepOriginalSurfaceProperty);
            m_Distance = new EditableDoubleViewModel(manager->GetDistance());
            RegisterPropertyDestroyer(DestroyDistanceProperty);
            m_PlaneSelector = new PlaneSelectionViewModel();
            RegisterPropertyDestroyer(DestroyPlaneSelectorProperty);
            m_ModalContentStack = new ModalContentBaseViewModelStack();
            RegisterPropertyDestroyer(DestroyModalContentStackProperty);
            m_TargetCommand = new DelegateCommand<object>(parameter => RawNativeModel->Target());
            RegisterPropertyDestroyer(DestroyTargetCommandProperty);
        }

        #region Properties

        public EditableStringViewModel SelectionTarget
        {
            get { return m_SelectionTarget; }
        }

        public EditableBoolViewModel ExtendByDistance
        {
            get { return m_ExtendByDistance; }
        }

        public EditableBoolViewModel IsLinear
        {
            get { return m_IsLinear; }
        }

        public EditableBoolViewModel KeepOriginalSurface
        {
            get { return m_KeepOriginalSurface; }
        }

        public EditableDoubleViewModel Distance
        {
            get { return m_Distance; }
        }

        public PlaneSelectionViewModel PlaneSelector
        {
            get { return m_PlaneSelector; }
        }

        /// <summary>
        /// Get the value of property ModalContentStack.
        /// </summary>
        public ModalContentBaseViewModelStack ModalContentStack
        {
            // Read-only from outside; only DestroyModalContentStackProperty changes this field,
            // and it can only set it to null.
            get { return m_ModalContentStack; }
        }

        /// <summary>
        /// Destroys the value of property ModalContentStack.
        /// </summary>
        private void DestroyModalContentStackProperty()
        {
            m_InPropertyDestroyer = true;

            // The field is cleared before notifying, so bindings see null and not a stack that has
            // been disposed.
            ModalContentBaseViewModelStack spModalContentStack = m_ModalContentStack;
            m_ModalContentStack = null;
            RaisePropertyChanged("ModalContentStack");
            // A null stack, for example one that was already destroyed, is skipped, but the change
            // event is still raised.
            if (spModalContentStack != null)
            {
                ((IDisposable) spModalContentStack).Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Destroyers

        /// <summary>
        /// Destroys the value of property SelectionTarget.
        /// </summary>
        private void DestroySelectionTargetProperty()
        {
            m_InPropertyDestroyer = true;

            // Clear the field, notify, then dispose: the same order as every other destroyer in
            // this class.
            EditableStringViewModel spSelectionTarget = m_SelectionTarget;
            m_SelectionTarget = null;
            RaisePropertyChanged("SelectionTarget");
            if (spSelectionTarget != null)
            {
                ((IDisposable) spSelectionTarget).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys the value of property ExtendByDistance.
        /// </summary>
        private void DestroyExtendByDistanceProperty()
        {
            m_InPropertyDestroyer = true;

            // Clear the field, notify, then dispose the old value if there is one.
            EditableBoolViewModel spExtendByDistance = m_ExtendByDistance;
            m_ExtendByDistance = null;
            RaisePropertyChanged("ExtendByDistance");
            if (spExtendByDistance != null)
            {
                ((IDisposable) spExtendByDistance).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys the value of property IsLinear.
        /// </summary>
        private void DestroyIsLinearProperty()
        {
            m_InPropertyDestroyer = true;

            // Clear the field, notify, then dispose the old value if there is one.
            EditableBoolViewModel spIsLinear = m_IsLinear;
            m_IsLinear = null;
            RaisePropertyChanged("IsLinear");
            if (spIsLinear != null)
            {
                ((IDisposable) spIsLinear).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys the value of property KeepOriginalSurface.
        /// </summary>
        private void DestroyKeepOriginalSurfaceProperty()
        {
            m_InPropertyDestroyer = true;

            // Clear the field, notify, then dispose the old value if there is one.
            EditableBoolViewModel spKeepOriginalSurface = m_KeepOriginalSurface;
            m_KeepOriginalSurface = null;
            RaisePropertyChanged("KeepOriginalSurface");
            if (spKeepOriginalSurface != null)
            {
                ((IDisposable) spKeepOriginalSurface).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys the value of property Distance.
        /// </summary>
        private void DestroyDistanceProperty()
        {
            m_InPropertyDestroyer = true;

            // Clear the field, notify, then dispose the old value if there is one.
            EditableDoubleViewModel spDistance = m_Distance;
            m_Distance = null;
            RaisePropertyChanged("Distance");
            if (spDistance != null)
            {
                ((IDisposable) spDistance).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys the value of property PlaneSelector.
        /// </summary>
        private void DestroyPlaneSelectorProperty()
        {
            m_InPropertyDestroyer = true;

            // Clear the field, notify, then dispose the old value if there is one.
            PlaneSelectionViewModel spPlaneSelector = m_PlaneSelector;
            m_PlaneSelector = null;
            RaisePropertyChanged("PlaneSelector");
            if (spPlaneSelector != null)
            {
                ((IDisposable) spPlaneSelector).Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region [DisplayName("TargetCommand")]

        /// <summary>
        /// Get the value of property TargetCommand.
        /// </summary>
        [DisplayName(@"TargetCommand")]
        public ICommand TargetCommand
        {
            get { return m_TargetCommand; }
        }

        /// <summary>
        /// Destroys the value of property TargetCommand.
        /// </summary>
        private void DestroyTargetCommandProperty()
        {
            m_InPropertyDestroyer = true;

            // The field is cleared before the event is raised, so bindings read null and not a
            // disposed command.
            ICommand spTargetCommand = m_TargetCommand;
            m_TargetCommand = null;
            RaisePropertyChanged("TargetCommand");
            (spTargetCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion

        #region BaseViewModel

        /// <summary>
        /// Set to true when disposed.
        /// </summary>
        private bool m_IsDisposed;

        #region Method Dispose

        /// <summary>
        /// Forwards Dispose requests.
        /// </summary>
        /// <param name="isDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            // Sets the local flag, then always forwards to DialogViewModelBase10, which in turn
            // reaches ViewModelBase9 to release the native handles.
            if (isDisposing == true)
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
                // The empty try block puts the base call inside a finally, so it cannot be
                // interrupted on the finalizer path.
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

        #endregion
    }
}
