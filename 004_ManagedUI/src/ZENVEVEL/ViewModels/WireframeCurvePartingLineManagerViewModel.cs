/*
 * View model for the parting-line dialog. The constructor wires commands that call straight into
 * the native manager and wraps its chord height, distance and angle in editable view models. It
 * also observes the manager's method model so that its changes raise PropertyChanged for Method,
 * and pairs every field it fills with a destroyer. EnumMethodCommand turns a string parameter into
 * a SubDivisionMethod. Dispose(true) deletes the method observer before the base runs
 * ReleaseManagedState and disposes its observer and manager handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeCurvePartingLineManagerViewModel : PartingLineDialogViewModelBase
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// The entity list starts empty. Each property's destroyer releases it at Dispose.
        /// </summary>
        public unsafe WireframeCurvePartingLineManagerViewModel(IWireframeCurvePartingLineManager* manager)
            : base(manager)
        {
            // DelegateCommand<string> hands its string parameter to OnEnumMethodCommand, so a
            // caller passes a SubDivisionMethod name as the command parameter.
            m_EnumMethodCommand = new DelegateCommand<string>(OnEnumMethodCommand);
            // These lambdas ignore their parameter and read RawNativeModel at execution time, so
            // each call goes through the manager handle rather than the constructor's manager
            // argument.
            m_AddSelectionCommand = new DelegateCommand<object>(parameter => RawNativeModel->AddSelection());
            m_RemoveSelectionCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveSelection());
            m_ReselectAllCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectAll());
            m_ListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ListGotFocus());
            m_ListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ListLostFocus());
            m_ChordHeight = new EditableDoubleViewModel(manager->GetChordHeight());
            m_Distance = new EditableDoubleViewModel(manager->GetDistance());
            m_Angle = new EditableDoubleViewModel(manager->GetAngle());
            m_EntityReferences = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
            // Watches the Model of the manager's method object, not the manager's own Model, which
            // the base already observes. Its callback raises PropertyChanged for Method only.
            m_pMethodObserver = Module1.ObserveModel(&manager->GetMethod()->Model, () => RaisePropertyChanged("Method"));
            // Each destroyer is a distinct method, so the duplicate check in
            // RegisterPropertyDestroyer keeps all ten. Registration comes after the fields are
            // assigned.
            RegisterPropertyDestroyer(DestroyEnumMethodCommandProperty);
            RegisterPropertyDestroyer(DestroyAddSelectionCommandProperty);
            RegisterPropertyDestroyer(DestroyRemoveSelectionCommandProperty);
            RegisterPropertyDestroyer(DestroyReselectAllCommandProperty);
            RegisterPropertyDestroyer(DestroyListGotFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyListLostFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyChordHeightProperty);
            RegisterPropertyDestroyer(DestroyDistanceProperty);
            RegisterPropertyDestroyer(DestroyAngleProperty);
            RegisterPropertyDestroyer(DestroyEntityReferencesProperty);
        }

        #region Commands
        private bool m_IsDisposed;
        private ICommand m_EnumMethodCommand;
        private ICommand m_AddSelectionCommand;
        private ICommand m_RemoveSelectionCommand;
        private ICommand m_ReselectAllCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;

        [DisplayName("EnumMethodCommand")]
        public ICommand EnumMethodCommand
        {
            get { return m_EnumMethodCommand; }
        }

        /// <summary>
        /// Every destroyer here follows the same order: set the flag, copy to a local, null the
        /// field, notify, then dispose the old value if it is IDisposable. The notification reaches
        /// bindings while the old command is still alive.
        /// </summary>
        private void DestroyEnumMethodCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_EnumMethodCommand;
            m_EnumMethodCommand = null;
            RaisePropertyChanged("EnumMethodCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("AddSelectionCommand")]
        public ICommand AddSelectionCommand
        {
            get { return m_AddSelectionCommand; }
        }

        private void DestroyAddSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("RemoveSelectionCommand")]
        public ICommand RemoveSelectionCommand
        {
            get { return m_RemoveSelectionCommand; }
        }

        private void DestroyRemoveSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_RemoveSelectionCommand;
            m_RemoveSelectionCommand = null;
            RaisePropertyChanged("RemoveSelectionCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("ReselectAllCommand")]
        public ICommand ReselectAllCommand
        {
            get { return m_ReselectAllCommand; }
        }

        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get { return m_ListGotFocusCommand; }
        }

        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get { return m_ListLostFocusCommand; }
        }

        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            (command as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Enum.Parse matches names case-sensitively and also accepts numeric strings: "Distance"
        /// gives 1 and "2" gives Angle. A number outside 0 to 2, such as "7", still parses, while
        /// an unknown name throws ArgumentException and null throws ArgumentNullException.
        /// </summary>
        private void OnEnumMethodCommand(string value)
        {
            Method = (SubDivisionMethod)Enum.Parse(typeof(SubDivisionMethod), value);
        }

        #endregion // Commands

        #region Data Members and Properties
        private EditableDoubleViewModel m_ChordHeight;
        private EditableDoubleViewModel m_Distance;
        private EditableDoubleViewModel m_Angle;
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences;

        public EditableDoubleViewModel ChordHeight
        {
            get { return m_ChordHeight; }
        }

        public EditableDoubleViewModel Distance
        {
            get { return m_Distance; }
        }

        public EditableDoubleViewModel Angle
        {
            get { return m_Angle; }
        }

        /// <summary>
        /// Same order as the command destroyers: the editable view model is disposed after bindings
        /// on ChordHeight have been told it is null.
        /// </summary>
        private void DestroyChordHeightProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel chordHeight = m_ChordHeight;
            m_ChordHeight = null;
            RaisePropertyChanged("ChordHeight");
            (chordHeight as IDisposable)?.Dispose();
        }

        private void DestroyDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel distance = m_Distance;
            m_Distance = null;
            RaisePropertyChanged("Distance");
            (distance as IDisposable)?.Dispose();
        }

        private void DestroyAngleProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel angle = m_Angle;
            m_Angle = null;
            RaisePropertyChanged("Angle");
            (angle as IDisposable)?.Dispose();
        }

        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences
        {
            get { return m_EntityReferences; }
        }

        /// <summary>
        /// The collection is disposed only if it implements IDisposable; otherwise the field is
        /// just cleared and the change raised.
        /// </summary>
        private void DestroyEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection entityReferences = m_EntityReferences;
            m_EntityReferences = null;
            RaisePropertyChanged("EntityReferences");
            (entityReferences as IDisposable)?.Dispose();
        }

        #endregion // Data Members and Properties

        #region Tear Down
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The method observer was created on the manager's method model, so it is
                    // deleted while the base still holds the manager handle; the pointer is nulled
                    // after deletion.
                    Module1.DeleteObserver(m_pMethodObserver);
                    m_pMethodObserver = null;
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // base.Dispose(true) runs in finally, so the parting-line base still disposes
                    // its observer and manager handle if DeleteObserver throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion // Tear Down

        /// <summary>
        /// OnEnumMethodCommand maps the strings ChordHeight, Distance and Angle to 0, 1 and 2; the
        /// names match the three editable properties.
        /// </summary>
        public enum SubDivisionMethod
        {
            ChordHeight = 0,
            Distance = 1,
            Angle = 2,
        }
    }
}
