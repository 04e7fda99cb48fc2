/*
 * Holds the state a reflow view model exposes to its view: thirteen commands, editable values for
 * a target surface name, U and V flowline display flags and counts, a rotation angle, and two
 * entity-reference lists. Two string-driven handlers turn an enum name coming from the view into
 * the CreateResultBy and ReflowBy selections. Disposal calls one destroy helper per property. Each
 * helper sets the in-destroyer flag, clears its field, raises PropertyChanged for that property
 * name, and then disposes the old object. The base class dispose runs last, whether or not the
 * helpers succeed.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;
using ManagedUI.Interop;
using System.Runtime.InteropServices;

namespace ZENVEVEL.ViewModels
{
    public partial class SurfaceReflowUVManagerViewModel : DialogViewModel8
    {
        /// <summary>
        /// Modify is 0 and Copy is 1, so Enum.Parse also maps the strings "0" and "1" to these
        /// values.
        /// </summary>
        public enum ResultMethod
        {
            Modify,

            Copy
        }

        /// <summary>
        /// The values are RotationAngle 0, AdjacentSurfaces 1 and BoundaryCurves 2.
        /// </summary>
        public enum ReflowMethod
        {
            RotationAngle,

            AdjacentSurfaces,

            BoundaryCurves
        }

        private void OnEnumCreateResultByCommand(string value)
        {
            // Enum.Parse is case-sensitive here. "Copy" gives ResultMethod.Copy; "copy" or an
            // unknown name throws ArgumentException, and null throws ArgumentNullException. A
            // numeric string such as "7" parses to an undefined value without throwing.
            CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
        }

        private void OnEnumReflowByCommand(string value)
        {
            // Same parsing rules. For example, "BoundaryCurves" sets ReflowBy to
            // ReflowMethod.BoundaryCurves.
            ReflowBy = (ReflowMethod)Enum.Parse(typeof(ReflowMethod), value);
        }

        /// <summary>
        /// Set only after all 21 destroy helpers have completed. It guards this class's teardown,
        /// separately from any flag in the base class.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Backing field for EnumCreateResultByCommand. Its destroy helper disposes it only if it
        /// implements IDisposable.
        /// </summary>
        private ICommand m_EnumCreateResultByCommand;

        private ICommand m_ReselectTargetSurfaceCommand;

        private ICommand m_AdjacentSurfacesRemoveCommand;

        private ICommand m_AdjacentSurfacesAddSelectionCommand;

        private ICommand m_AdjacentSurfacesReselectAllCommand;

        private ICommand m_BoundaryCurvesRemoveCommand;

        private ICommand m_BoundaryCurvesAddChainCommand;

        private ICommand m_BoundaryCurvesRechainAllCommand;

        /// <summary>
        /// Focus commands for the two lists, paired as got and lost. All four are torn down in
        /// Dispose.
        /// </summary>
        private ICommand m_AdjacentSurfacesListGotFocusCommand;

        private ICommand m_AdjacentSurfacesListLostFocusCommand;

        private ICommand m_BoundaryCurvesListGotFocusCommand;

        private ICommand m_BoundaryCurvesListLostFocusCommand;

        private ICommand m_EnumReflowByCommand;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1 /*System.Boolean*/)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // If any helper throws, m_IsDisposed stays false. A later Dispose(true) then
                    // restarts from the first helper, whose field is already null, so that step
                    // raises PropertyChanged again and disposes nothing.
                    if (!m_IsDisposed)
                    {
                        // Commands are torn down first, then the editable values, then the two
                        // collections. Each step notifies before it disposes.
                        DestroyEnumCreateResultByCommandProperty();

                        DestroyReselectTargetSurfaceCommandProperty();

                        DestroyAdjacentSurfacesRemoveCommandProperty();

                        DestroyAdjacentSurfacesAddSelectionCommandProperty();

                        DestroyAdjacentSurfacesReselectAllCommandProperty();

                        DestroyBoundaryCurvesRemoveCommandProperty();

                        DestroyBoundaryCurvesAddChainCommandProperty();

                        DestroyBoundaryCurvesRechainAllCommandProperty();

                        DestroyAdjacentSurfacesListGotFocusCommandProperty();

                        DestroyAdjacentSurfacesListLostFocusCommandProperty();

                        DestroyBoundaryCurvesListGotFocusCommandProperty();

                        DestroyBoundaryCurvesListLostFocusCommandProperty();

                        DestroyEnumReflowByCommandProperty();

                        // The editable value view models are destroyed after all thirteen
                        // commands.
                        DestroyTargetSurfaceNameProperty();

                        DestroyDisplayUFlowlinesProperty();

                        DestroyDisplayVFlowlinesProperty();

                        DestroyUFlowlinesProperty();

                        DestroyVFlowlinesProperty();

                        DestroyRotationAngleProperty();

                        // The entity-reference collections are cleared last.
                        DestroyAdjacentSurfacesProperty();

                        DestroyBoundaryCurvesProperty();

                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Always reached, so the base dispose runs even when a helper throws.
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
                    // The finalizer path does no teardown here and only forwards false to the
                    // base.
                    base.Dispose(false);
                }
            }
        }

        [DisplayName("EnumCreateResultByCommand")]
        public ICommand EnumCreateResultByCommand
        {
            get { return m_EnumCreateResultByCommand; }
        }

        private void DestroyEnumCreateResultByCommandProperty()
        {
            // Every destroy helper in this class sets the flag first, so it is already true when
            // PropertyChanged handlers run.
            m_InPropertyDestroyer = true;
            ICommand command = m_EnumCreateResultByCommand;
            // Nulled before the notification, so a handler that reads EnumCreateResultByCommand
            // gets null. The old command is disposed afterwards only if it implements IDisposable;
            // otherwise it is dropped.
            m_EnumCreateResultByCommand = null;
            RaisePropertyChanged("EnumCreateResultByCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("ReselectTargetSurfaceCommand")]
        public ICommand ReselectTargetSurfaceCommand
        {
            get { return m_ReselectTargetSurfaceCommand; }
        }

        private void DestroyReselectTargetSurfaceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ReselectTargetSurfaceCommand;
            // Same set-flag, clear, notify, dispose sequence as the helper above.
            m_ReselectTargetSurfaceCommand = null;
            RaisePropertyChanged("ReselectTargetSurfaceCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("AdjacentSurfacesRemoveCommand")]
        public ICommand AdjacentSurfacesRemoveCommand
        {
            get { return m_AdjacentSurfacesRemoveCommand; }
        }

        private void DestroyAdjacentSurfacesRemoveCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AdjacentSurfacesRemoveCommand;
            m_AdjacentSurfacesRemoveCommand = null;
            RaisePropertyChanged("AdjacentSurfacesRemoveCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("AdjacentSurfacesAddSelectionCommand")]
        public ICommand AdjacentSurfacesAddSelectionCommand
        {
            get { return m_AdjacentSurfacesAddSelectionCommand; }
        }

        private void DestroyAdjacentSurfacesAddSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AdjacentSurfacesAddSelectionCommand;
            // Same sequence. A null command is skipped by the as cast and the null-conditional
            // call.
            m_AdjacentSurfacesAddSelectionCommand = null;
            RaisePropertyChanged("AdjacentSurfacesAddSelectionCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("AdjacentSurfacesReselectAllCommand")]
        public ICommand AdjacentSurfacesReselectAllCommand
        {
            get { return m_AdjacentSurfacesReselectAllCommand; }
        }

        private void DestroyAdjacentSurfacesReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AdjacentSurfacesReselectAllCommand;
            m_AdjacentSurfacesReselectAllCommand = null;
            RaisePropertyChanged("AdjacentSurfacesReselectAllCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("BoundaryCurvesRemoveCommand")]
        public ICommand BoundaryCurvesRemoveCommand
        {
            get { return m_BoundaryCurvesRemoveCommand; }
        }

        private void DestroyBoundaryCurvesRemoveCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_BoundaryCurvesRemoveCommand;
            // Same sequence for the boundary-curve remove command.
            m_BoundaryCurvesRemoveCommand = null;
            RaisePropertyChanged("BoundaryCurvesRemoveCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("BoundaryCurvesAddChainCommand")]
        public ICommand BoundaryCurvesAddChainCommand
        {
            get { return m_BoundaryCurvesAddChainCommand; }
        }

        private void DestroyBoundaryCurvesAddChainCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_BoundaryCurvesAddChainCommand;
            m_BoundaryCurvesAddChainCommand = null;
            RaisePropertyChanged("BoundaryCurvesAddChainCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("BoundaryCurvesRechainAllCommand")]
        public ICommand BoundaryCurvesRechainAllCommand
        {
            get { return m_BoundaryCurvesRechainAllCommand; }
        }

        private void DestroyBoundaryCurvesRechainAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_BoundaryCurvesRechainAllCommand;
            m_BoundaryCurvesRechainAllCommand = null;
            RaisePropertyChanged("BoundaryCurvesRechainAllCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("AdjacentSurfacesListGotFocusCommand")]
        public ICommand AdjacentSurfacesListGotFocusCommand
        {
            get { return m_AdjacentSurfacesListGotFocusCommand; }
        }

        private void DestroyAdjacentSurfacesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AdjacentSurfacesListGotFocusCommand;
            // Same sequence for the adjacent-surface list focus command.
            m_AdjacentSurfacesListGotFocusCommand = null;
            RaisePropertyChanged("AdjacentSurfacesListGotFocusCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("AdjacentSurfacesListLostFocusCommand")]
        public ICommand AdjacentSurfacesListLostFocusCommand
        {
            get { return m_AdjacentSurfacesListLostFocusCommand; }
        }

        private void DestroyAdjacentSurfacesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AdjacentSurfacesListLostFocusCommand;
            m_AdjacentSurfacesListLostFocusCommand = null;
            RaisePropertyChanged("AdjacentSurfacesListLostFocusCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("BoundaryCurvesListGotFocusCommand")]
        public ICommand BoundaryCurvesListGotFocusCommand
        {
            get { return m_BoundaryCurvesListGotFocusCommand; }
        }

        private void DestroyBoundaryCurvesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_BoundaryCurvesListGotFocusCommand;
            m_BoundaryCurvesListGotFocusCommand = null;
            RaisePropertyChanged("BoundaryCurvesListGotFocusCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("BoundaryCurvesListLostFocusCommand")]
        public ICommand BoundaryCurvesListLostFocusCommand
        {
            get { return m_BoundaryCurvesListLostFocusCommand; }
        }

        private void DestroyBoundaryCurvesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_BoundaryCurvesListLostFocusCommand;
            m_BoundaryCurvesListLostFocusCommand = null;
            RaisePropertyChanged("BoundaryCurvesListLostFocusCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("EnumReflowByCommand")]
        public ICommand EnumReflowByCommand
        {
            get { return m_EnumReflowByCommand; }
        }

        private void DestroyEnumReflowByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_EnumReflowByCommand;
            // Last command helper called by Dispose, just before the editable value helpers begin.
            m_EnumReflowByCommand = null;
            RaisePropertyChanged("EnumReflowByCommand");
            (command as IDisposable)?.Dispose();
        }

        private void DestroyTargetSurfaceNameProperty()
        {
            m_InPropertyDestroyer = true;
            // Unlike the command helpers, this uses a direct IDisposable cast. A null field is
            // skipped by the null-conditional call.
            EditableStringViewModel viewModel = m_TargetSurfaceName;
            m_TargetSurfaceName = null;
            RaisePropertyChanged("TargetSurfaceName");
            ((IDisposable)viewModel)?.Dispose();
        }

        private void DestroyDisplayUFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            // Same clear, notify, dispose sequence. PropertyChanged carries the name
            // "DisplayUFlowlines".
            EditableBoolViewModel viewModel = m_DisplayUFlowlines;
            m_DisplayUFlowlines = null;
            RaisePropertyChanged("DisplayUFlowlines");
            ((IDisposable)viewModel)?.Dispose();
        }

        private void DestroyDisplayVFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_DisplayVFlowlines;
            m_DisplayVFlowlines = null;
            RaisePropertyChanged("DisplayVFlowlines");
            ((IDisposable)viewModel)?.Dispose();
        }

        private void DestroyUFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            // Integer view model for the U flowline value, cleared and notified before it is
            // disposed.
            EditableIntViewModel viewModel = m_UFlowlines;
            m_UFlowlines = null;
            RaisePropertyChanged("UFlowlines");
            ((IDisposable)viewModel)?.Dispose();
        }

        private void DestroyVFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel viewModel = m_VFlowlines;
            m_VFlowlines = null;
            RaisePropertyChanged("VFlowlines");
            ((IDisposable)viewModel)?.Dispose();
        }

        private void DestroyRotationAngleProperty()
        {
            m_InPropertyDestroyer = true;
            // Last editable value destroyed before the collections.
            EditableDoubleViewModel viewModel = m_RotationAngle;
            m_RotationAngle = null;
            RaisePropertyChanged("RotationAngle");
            ((IDisposable)viewModel)?.Dispose();
        }

        /// <summary>
        /// Returns null once DestroyAdjacentSurfacesProperty has run.
        /// </summary>
        public EntityReferenceViewModelCollection AdjacentSurfaces
        {
            get { return m_AdjacentSurfaces; }
        }

        private void DestroyAdjacentSurfacesProperty()
        {
            m_InPropertyDestroyer = true;
            // The collection is detached and its PropertyChanged raised before it is disposed, so
            // a handler never receives a disposed collection through this property.
            EntityReferenceViewModelCollection collection = m_AdjacentSurfaces;
            m_AdjacentSurfaces = null;
            RaisePropertyChanged("AdjacentSurfaces");
            ((IDisposable)collection)?.Dispose();
        }

        /// <summary>
        /// Returns null once DestroyBoundaryCurvesProperty has run.
        /// </summary>
        public EntityReferenceViewModelCollection BoundaryCurves
        {
            get { return m_BoundaryCurves; }
        }

        private void DestroyBoundaryCurvesProperty()
        {
            m_InPropertyDestroyer = true;
            // Same detach, notify, dispose order as for AdjacentSurfaces.
            EntityReferenceViewModelCollection collection = m_BoundaryCurves;
            m_BoundaryCurves = null;
            RaisePropertyChanged("BoundaryCurves");
            ((IDisposable)collection)?.Dispose();
        }

        /// <summary>
        /// Backing fields for the editable values. Each one is disposed only through its own
        /// destroy helper during Dispose(true).
        /// </summary>
        private EditableStringViewModel m_TargetSurfaceName;

        private EditableBoolViewModel m_DisplayUFlowlines;

        private EditableBoolViewModel m_DisplayVFlowlines;

        private EditableIntViewModel m_UFlowlines;

        private EditableIntViewModel m_VFlowlines;

        private EditableDoubleViewModel m_RotationAngle;

        /// <summary>
        /// Backing fields for AdjacentSurfaces and BoundaryCurves. Both are set to null during
        /// disposal.
        /// </summary>
        private EntityReferenceViewModelCollection m_AdjacentSurfaces;

        private EntityReferenceViewModelCollection m_BoundaryCurves;
    }
}
