/*
 * View model for a shortest-path curve tool built on ViewModelBase. It holds seven commands,
 * editable value view models, a spacing-option view model and a target-surface collection. Each
 * field has a private destroy method that sets m_InPropertyDestroyer, nulls the field, raises
 * PropertyChanged under the property's name and then disposes the old value. Dispose(bool) flags
 * this level as disposed and always hands over to ViewModelBase.Dispose. A nested enum-backed view
 * model and a two-value enum are declared inside the class.
 */
namespace ZENVEVEL.ViewModels
{
    using ManagedUI.Interop;
    using MCCoreBase.ViewModels.Entity;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public class WireframeCurveShortestPathManagerViewModel : ViewModelBase
    {
        /// <summary>
        /// This class's own disposed flag, set on the first Dispose(true) and separate from
        /// anything in ViewModelBase.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// The seven command fields are exposed through get-only properties and return null after
        /// their destroy methods run.
        /// </summary>
        private ICommand m_StartPointCommand;
        private ICommand m_EndPointCommand;
        private ICommand m_AddTargetSurfacesCommand;
        private ICommand m_RemoveTargetSurfacesCommand;
        private ICommand m_ReselectAllTargetSurfacesCommand;
        private ICommand m_TargetSurfacesListGotFocusCommand;
        private ICommand m_TargetSurfacesListLostFocusCommand;
        /// <summary>
        /// Editable value view models. Each is cleared and disposed by its own Destroy...Property
        /// method.
        /// </summary>
        private EditableDoubleViewModel m_MaximumDeviationTolerance;
        private EditableDoubleViewModel m_PathLength;
        /// <summary>
        /// Typed as the nested EditableCurvatureCombTeethSpacingOptionViewModel declared at the end
        /// of this class.
        /// </summary>
        private EditableCurvatureCombTeethSpacingOptionViewModel m_SpaceCurvatureCombTeethBy;
        private EditableBoolViewModel m_DisplayCurvatureComb;
        private EditableDoubleViewModel m_CurvatureCombScale;
        private EditableDoubleViewModel m_ChordHeightTol;
        private EditableIntViewModel m_NumberOfTeeth;
        /// <summary>
        /// Exposed through TargetSurfaces and disposed by DestroyTargetSurfacesProperty.
        /// </summary>
        private EntityReferenceViewModelCollection m_TargetSurfaces;

        /// <summary>
        /// In both branches base.Dispose sits in a finally, so ViewModelBase cleanup runs even if
        /// the local step throws. With false the try is empty and only the base call happens.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            else
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Read-only. It returns null after DestroyStartPointCommandProperty has cleared the field.
        /// </summary>
        [DisplayName("StartPointCommand")]
        public ICommand StartPointCommand
        {
            get
            {
                return this.m_StartPointCommand;
            }
        }

        /// <summary>
        /// Sets the inherited m_InPropertyDestroyer flag, then clears the field before notifying,
        /// so bindings re-reading StartPointCommand get null. The old command is disposed
        /// afterwards, and only if the as cast finds IDisposable.
        /// </summary>
        private void DestroyStartPointCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_StartPointCommand;
            this.m_StartPointCommand = null;
            this.RaisePropertyChanged("StartPointCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("EndPointCommand")]
        public ICommand EndPointCommand
        {
            get
            {
                return this.m_EndPointCommand;
            }
        }

        /// <summary>
        /// Same order for EndPointCommand: flag, clear, notify, then dispose the old value when it
        /// is disposable.
        /// </summary>
        private void DestroyEndPointCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_EndPointCommand;
            this.m_EndPointCommand = null;
            this.RaisePropertyChanged("EndPointCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("AddTargetSurfacesCommand")]
        public ICommand AddTargetSurfacesCommand
        {
            get
            {
                return this.m_AddTargetSurfacesCommand;
            }
        }

        /// <summary>
        /// Tears down AddTargetSurfacesCommand: bindings see null first, and the previous command
        /// is disposed after the notice.
        /// </summary>
        private void DestroyAddTargetSurfacesCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_AddTargetSurfacesCommand;
            this.m_AddTargetSurfacesCommand = null;
            this.RaisePropertyChanged("AddTargetSurfacesCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveTargetSurfacesCommand")]
        public ICommand RemoveTargetSurfacesCommand
        {
            get
            {
                return this.m_RemoveTargetSurfacesCommand;
            }
        }

        /// <summary>
        /// RemoveTargetSurfacesCommand counterpart. A non-disposable command is simply dropped.
        /// </summary>
        private void DestroyRemoveTargetSurfacesCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_RemoveTargetSurfacesCommand;
            this.m_RemoveTargetSurfacesCommand = null;
            this.RaisePropertyChanged("RemoveTargetSurfacesCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectAllTargetSurfacesCommand")]
        public ICommand ReselectAllTargetSurfacesCommand
        {
            get
            {
                return this.m_ReselectAllTargetSurfacesCommand;
            }
        }

        /// <summary>
        /// Clears ReselectAllTargetSurfacesCommand, raises the change under that name, then
        /// disposes the old command if possible.
        /// </summary>
        private void DestroyReselectAllTargetSurfacesCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_ReselectAllTargetSurfacesCommand;
            this.m_ReselectAllTargetSurfacesCommand = null;
            this.RaisePropertyChanged("ReselectAllTargetSurfacesCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("TargetSurfacesListGotFocusCommand")]
        public ICommand TargetSurfacesListGotFocusCommand
        {
            get
            {
                return this.m_TargetSurfacesListGotFocusCommand;
            }
        }

        /// <summary>
        /// TargetSurfacesListGotFocusCommand teardown, following the same clear, notify, dispose
        /// order.
        /// </summary>
        private void DestroyTargetSurfacesListGotFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_TargetSurfacesListGotFocusCommand;
            this.m_TargetSurfacesListGotFocusCommand = null;
            this.RaisePropertyChanged("TargetSurfacesListGotFocusCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("TargetSurfacesListLostFocusCommand")]
        public ICommand TargetSurfacesListLostFocusCommand
        {
            get
            {
                return this.m_TargetSurfacesListLostFocusCommand;
            }
        }

        /// <summary>
        /// TargetSurfacesListLostFocusCommand teardown. A second call finds null and only raises
        /// the event again.
        /// </summary>
        private void DestroyTargetSurfacesListLostFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand disposable = this.m_TargetSurfacesListLostFocusCommand;
            this.m_TargetSurfacesListLostFocusCommand = null;
            this.RaisePropertyChanged("TargetSurfacesListLostFocusCommand");
            IDisposable disposable2 = disposable as IDisposable;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Uses a direct IDisposable cast rather than as, so a value whose runtime type lacked
        /// IDisposable would throw InvalidCastException instead of being skipped. The null test
        /// covers a field that was never set or was already destroyed, in which case only the event
        /// is raised.
        /// </summary>
        private void DestroyMaximumDeviationToleranceProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableDoubleViewModel disposable = this.m_MaximumDeviationTolerance;
            this.m_MaximumDeviationTolerance = null;
            this.RaisePropertyChanged("MaximumDeviationTolerance");
            if (disposable != null)
            {
                ((IDisposable)disposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// PathLength teardown: flag, null the field, notify "PathLength", then dispose the old
        /// view model.
        /// </summary>
        private void DestroyPathLengthProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableDoubleViewModel disposable = this.m_PathLength;
            this.m_PathLength = null;
            this.RaisePropertyChanged("PathLength");
            if (disposable != null)
            {
                ((IDisposable)disposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the spacing-option view model and raises "SpaceCurvatureCombTeethBy" before
        /// disposing the previous instance.
        /// </summary>
        private void DestroySpaceCurvatureCombTeethByProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableCurvatureCombTeethSpacingOptionViewModel disposable = this.m_SpaceCurvatureCombTeethBy;
            this.m_SpaceCurvatureCombTeethBy = null;
            this.RaisePropertyChanged("SpaceCurvatureCombTeethBy");
            if (disposable != null)
            {
                ((IDisposable)disposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// DisplayCurvatureComb counterpart for the boolean view model.
        /// </summary>
        private void DestroyDisplayCurvatureCombProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel disposable = this.m_DisplayCurvatureComb;
            this.m_DisplayCurvatureComb = null;
            this.RaisePropertyChanged("DisplayCurvatureComb");
            if (disposable != null)
            {
                ((IDisposable)disposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// CurvatureCombScale teardown in the same clear, notify, dispose order.
        /// </summary>
        private void DestroyCurvatureCombScaleProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableDoubleViewModel disposable = this.m_CurvatureCombScale;
            this.m_CurvatureCombScale = null;
            this.RaisePropertyChanged("CurvatureCombScale");
            if (disposable != null)
            {
                ((IDisposable)disposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears ChordHeightTol and raises its change before the old view model is disposed.
        /// </summary>
        private void DestroyChordHeightTolProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableDoubleViewModel disposable = this.m_ChordHeightTol;
            this.m_ChordHeightTol = null;
            this.RaisePropertyChanged("ChordHeightTol");
            if (disposable != null)
            {
                ((IDisposable)disposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// NumberOfTeeth teardown. The int view model is disposed after bindings have been told the
        /// property changed.
        /// </summary>
        private void DestroyNumberOfTeethProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableIntViewModel disposable = this.m_NumberOfTeeth;
            this.m_NumberOfTeeth = null;
            this.RaisePropertyChanged("NumberOfTeeth");
            if (disposable != null)
            {
                ((IDisposable)disposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns null once DestroyTargetSurfacesProperty has run.
        /// </summary>
        public EntityReferenceViewModelCollection TargetSurfaces
        {
            get
            {
                return this.m_TargetSurfaces;
            }
        }

        /// <summary>
        /// Notifies "TargetSurfaces" with the field already null, then disposes the old collection
        /// through IDisposable.
        /// </summary>
        private void DestroyTargetSurfacesProperty()
        {
            this.m_InPropertyDestroyer = true;
            EntityReferenceViewModelCollection disposable = this.m_TargetSurfaces;
            this.m_TargetSurfaces = null;
            this.RaisePropertyChanged("TargetSurfaces");
            if (disposable != null)
            {
                ((IDisposable)disposable).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Nested view model over EditableEnumViewModelBase3 that adds only its own disposal step.
        /// </summary>
        public class EditableCurvatureCombTeethSpacingOptionViewModel : EditableEnumViewModelBase3
        {
            private bool m_IsDisposed;

            /// <summary>
            /// The disposed flag is set once on Dispose(true). Both branches end in base.Dispose
            /// inside a finally, so the enum base cleanup runs even if the local step throws.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (!disposing)
                {
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
                else
                {
                    try
                    {
                        if (!this.m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
            }
        }
        /// <summary>
        /// Declaration order gives ChordHeightTol the value 0 and NumberOfTeeth the value 1. The
        /// member names match the ChordHeightTol and NumberOfTeeth properties destroyed above.
        /// </summary>
        public enum CurvatureCombTeethSpacingOption
        {
            ChordHeightTol,
            NumberOfTeeth
        }
    }
}
