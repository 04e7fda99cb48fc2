/*
 * Holds the child view models and commands that a dialog view binds to, plus two nested editable
 * enum view models and the enums behind them. Children sit in private fields, some exposed through
 * read-only getters. Each child has a Destroy...Property method that flags the destroyer state,
 * detaches the field, raises PropertyChanged with the property name, and only then disposes the
 * old object. Dispose(true) marks the instance through DestroyMembers and reaches the base Dispose
 * even if that step throws. The nested classes repeat this at their own level, and the enum one
 * also runs the collection base's observer teardown.
 */
namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using ManagedUI.Interop;

    #region SurfaceFilletToPlaneManager
    /// <summary>
    /// The ViewModel of the SurfaceFilletToPlaneManager
    /// </summary>
    public partial class SurfaceFilletToPlaneManagerViewModel : DialogViewModel6
    {
        #region Fields
        /// <summary>
        /// Private to this class and set by DestroyMembers; the base class and each nested class
        /// keep their own flag.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Returned by EntityReferences and nulled by DestroyEntityReferencesProperty. Each
        /// view-model field below pairs with a destroyer of the same name.
        /// </summary>
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences;
        private MCCoreBase.ViewModels.Planes.PlaneSelectionViewModel m_PlaneSelector;
        /// <summary>
        /// Typed with the nested class declared below, so disposing it runs that class's Dispose
        /// override.
        /// </summary>
        private EditableDirectionMethodViewModel m_DirectionAs;
        /// <summary>
        /// Radius, DefaultRadius and JoinTolerance use the double view model, while MaxRadius below
        /// uses the string one.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_Radius;
        private ManagedUI.Interop.EditableStringViewModel m_MaxRadius;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateVariableFillet;
        private ManagedUI.Interop.EditableDoubleViewModel m_DefaultRadius;
        private ManagedUI.Interop.EditableBoolViewModel m_TrimSurface;
        private EditableOriginalSurfaceMethodViewModel m_OriginalSurfaceUsing;
        private ManagedUI.Interop.EditableBoolViewModel m_JoinResults;
        private ManagedUI.Interop.EditableDoubleViewModel m_JoinTolerance;
        private ManagedUI.Interop.EditableBoolViewModel m_AutoPreview;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateFillet;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateCenter;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateRails;
        private ManagedUI.Interop.EditableBoolViewModel m_FindMultiples;
        private ManagedUI.Interop.EditableBoolViewModel m_RollOverEdges;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateChamfer;
        private ManagedUI.Interop.EditableBoolViewModel m_DeleteUntrimmedSurfaces;
        /// <summary>
        /// Returned by ModalContentStack; its destroyer disposes it the same way as the other view
        /// models.
        /// </summary>
        private ManagedUI.Interop.ModalContentBaseViewModelStack m_ModalContentStack;
        /// <summary>
        /// These command fields back the read-only ICommand properties below. Their destroyers
        /// dispose a command only when it implements IDisposable, whereas the view-model destroyers
        /// dispose any non-null value.
        /// </summary>
        private ICommand m_RemoveSurfacesCommand;
        private ICommand m_SelectSurfacesCommand;
        private ICommand m_ReselectSurfacesCommand;
        private ICommand m_ModifyNormalsCommand;
        private ICommand m_AnalyzeRadiusCommand;
        private ICommand m_MidpointCommand;
        private ICommand m_DynamicCommand;
        private ICommand m_ModifyCommand;
        private ICommand m_RemoveVertexCommand;
        private ICommand m_CycleCommand;
        private ICommand m_PreviewCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;
        #endregion

        #region Methods
        /// <summary>
        /// Only records disposal, and no child field is released here. The check-then-set means a
        /// second Dispose call changes nothing.
        /// </summary>
        private void DestroyMembers()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Empty, so this level has nothing extra to do in a finalization pass.
        /// </summary>
        private void FinalizeMembers()
        {
        }


        #endregion

        #region Properties
        /// <summary>
        /// Read-only; returns null once DestroyEntityReferencesProperty has run.
        /// </summary>
        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences
        {
            get
            {
                return m_EntityReferences;
            }
        }
        /// <summary>
        /// Template for every destroyer in this class. The old object is kept in a local so it can
        /// still be disposed after the field is cleared. The notification comes between those two
        /// steps, so a handler reacting to it finds the property already null but the old object
        /// not yet disposed.
        /// </summary>
        private void DestroyEntityReferencesProperty()
        {
            // Set before the notification and still set afterwards; this method never resets it.
            m_InPropertyDestroyer = true;
            MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferencesSaved = m_EntityReferences;
            m_EntityReferences = null;
            RaisePropertyChanged("EntityReferences");
            // Any non-null value is disposed through its IDisposable interface. A null field skips
            // only the disposal; the notification above is still raised.
            if (EntityReferencesSaved is not null)
            {
                (EntityReferencesSaved as IDisposable).Dispose();

            }
            // Keeps this instance reachable until this point, so the garbage collector cannot
            // finalize it while the steps above are still running.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The property name is passed as a string literal, so renaming the property does not
        /// update it, unlike with nameof.
        /// </summary>
        private void DestroyPlaneSelectorProperty()
        {
            m_InPropertyDestroyer = true;
            // The local holds the only reference this method keeps, so clearing m_PlaneSelector
            // first does not lose the object that still needs disposing.
            MCCoreBase.ViewModels.Planes.PlaneSelectionViewModel PlaneSelectorSaved = m_PlaneSelector;
            m_PlaneSelector = null;
            RaisePropertyChanged("PlaneSelector");
            if (PlaneSelectorSaved is not null)
            {
                (PlaneSelectorSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Disposing the saved DirectionAs runs EditableDirectionMethodViewModel.Dispose, which
        /// sets that object's flag before calling its own base.
        /// </summary>
        private void DestroyDirectionAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDirectionMethodViewModel DirectionAsSaved = m_DirectionAs;
            m_DirectionAs = null;
            RaisePropertyChanged("DirectionAs");
            if (DirectionAsSaved is not null)
            {
                (DirectionAsSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Radius shares its type with DefaultRadius and JoinTolerance, but each field is cleared
        /// and disposed on its own.
        /// </summary>
        private void DestroyRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel RadiusSaved = m_Radius;
            m_Radius = null;
            RaisePropertyChanged("Radius");
            if (RadiusSaved is not null)
            {
                (RadiusSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// MaxRadius holds a string view model rather than a double one, so its disposal goes
        /// through that type's IDisposable implementation.
        /// </summary>
        private void DestroyMaxRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableStringViewModel MaxRadiusSaved = m_MaxRadius;
            m_MaxRadius = null;
            RaisePropertyChanged("MaxRadius");
            if (MaxRadiusSaved is not null)
            {
                (MaxRadiusSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// CreateVariableFillet is one of the bool view models; its destroyer changes only its own
        /// field and leaves the others untouched.
        /// </summary>
        private void DestroyCreateVariableFilletProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel CreateVariableFilletSaved = m_CreateVariableFillet;
            m_CreateVariableFillet = null;
            RaisePropertyChanged("CreateVariableFillet");
            if (CreateVariableFilletSaved is not null)
            {
                (CreateVariableFilletSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// DefaultRadius is cleared independently of Radius, even though both hold a double view
        /// model.
        /// </summary>
        private void DestroyDefaultRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel DefaultRadiusSaved = m_DefaultRadius;
            m_DefaultRadius = null;
            RaisePropertyChanged("DefaultRadius");
            if (DefaultRadiusSaved is not null)
            {
                (DefaultRadiusSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        private void DestroyTrimSurfaceProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel TrimSurfaceSaved = m_TrimSurface;
            m_TrimSurface = null;
            RaisePropertyChanged("TrimSurface");
            if (TrimSurfaceSaved is not null)
            {
                (TrimSurfaceSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Disposing the saved value runs a chain of Dispose(true) calls.
        /// EditableOriginalSurfaceMethodViewModel sets its flag, and EditableEnumViewModel4 sets
        /// its own. EditableCollectionViewModelBase then destroys both native observers, passes on
        /// to its base, and finally disposes the two observer handles.
        /// </summary>
        private void DestroyOriginalSurfaceUsingProperty()
        {
            m_InPropertyDestroyer = true;
            EditableOriginalSurfaceMethodViewModel OriginalSurfaceUsingSaved = m_OriginalSurfaceUsing;
            m_OriginalSurfaceUsing = null;
            RaisePropertyChanged("OriginalSurfaceUsing");
            if (OriginalSurfaceUsingSaved is not null)
            {
                (OriginalSurfaceUsingSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// JoinResults and JoinTolerance are torn down by separate destroyers, so calling one
        /// leaves the other field and its binding unchanged.
        /// </summary>
        private void DestroyJoinResultsProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel JoinResultsSaved = m_JoinResults;
            m_JoinResults = null;
            RaisePropertyChanged("JoinResults");
            if (JoinResultsSaved is not null)
            {
                (JoinResultsSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        private void DestroyJoinToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel JoinToleranceSaved = m_JoinTolerance;
            m_JoinTolerance = null;
            RaisePropertyChanged("JoinTolerance");
            if (JoinToleranceSaved is not null)
            {
                (JoinToleranceSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// A second call does no further disposal: it saves null, skips Dispose, and only raises
        /// PropertyChanged again.
        /// </summary>
        private void DestroyAutoPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel AutoPreviewSaved = m_AutoPreview;
            m_AutoPreview = null;
            RaisePropertyChanged("AutoPreview");
            if (AutoPreviewSaved is not null)
            {
                (AutoPreviewSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// CreateFillet's saved object is disposed only if the field was non-null when this method
        /// began.
        /// </summary>
        private void DestroyCreateFilletProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel CreateFilletSaved = m_CreateFillet;
            m_CreateFillet = null;
            RaisePropertyChanged("CreateFillet");
            if (CreateFilletSaved is not null)
            {
                (CreateFilletSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        private void DestroyCreateCenterProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel CreateCenterSaved = m_CreateCenter;
            m_CreateCenter = null;
            RaisePropertyChanged("CreateCenter");
            if (CreateCenterSaved is not null)
            {
                (CreateCenterSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// CreateRails is cleared on its own; the saved local exists only for the disposal after
        /// the notification.
        /// </summary>
        private void DestroyCreateRailsProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel CreateRailsSaved = m_CreateRails;
            m_CreateRails = null;
            RaisePropertyChanged("CreateRails");
            if (CreateRailsSaved is not null)
            {
                (CreateRailsSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        private void DestroyFindMultiplesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel FindMultiplesSaved = m_FindMultiples;
            m_FindMultiples = null;
            RaisePropertyChanged("FindMultiples");
            if (FindMultiplesSaved is not null)
            {
                (FindMultiplesSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        private void DestroyRollOverEdgesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel RollOverEdgesSaved = m_RollOverEdges;
            m_RollOverEdges = null;
            RaisePropertyChanged("RollOverEdges");
            if (RollOverEdgesSaved is not null)
            {
                (RollOverEdgesSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        private void DestroyCreateChamferProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel CreateChamferSaved = m_CreateChamfer;
            m_CreateChamfer = null;
            RaisePropertyChanged("CreateChamfer");
            if (CreateChamferSaved is not null)
            {
                (CreateChamferSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Last of the bool view-model destroyers. Like the others, it does not check m_IsDisposed,
        /// so it runs the same way before or after Dispose.
        /// </summary>
        private void DestroyDeleteUntrimmedSurfacesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel DeleteUntrimmedSurfacesSaved = m_DeleteUntrimmedSurfaces;
            m_DeleteUntrimmedSurfaces = null;
            RaisePropertyChanged("DeleteUntrimmedSurfaces");
            if (DeleteUntrimmedSurfacesSaved is not null)
            {
                (DeleteUntrimmedSurfacesSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Read-only getter; returns null after DestroyModalContentStackProperty has run.
        /// </summary>
        public ManagedUI.Interop.ModalContentBaseViewModelStack ModalContentStack
        {
            get
            {
                return m_ModalContentStack;
            }
        }
        private void DestroyModalContentStackProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.ModalContentBaseViewModelStack ModalContentStackSaved = m_ModalContentStack;
            m_ModalContentStack = null;
            RaisePropertyChanged("ModalContentStack");
            if (ModalContentStackSaved is not null)
            {
                (ModalContentStackSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Each command property is read-only and carries a DisplayName matching its own name. Its
        /// value is null after its destroyer runs.
        /// </summary>
        [DisplayName("RemoveSurfacesCommand")]
        public ICommand RemoveSurfacesCommand
        {
            get
            {
                return m_RemoveSurfacesCommand;
            }
        }
        /// <summary>
        /// Command destroyer: same order as the view-model destroyers, but the IDisposable test
        /// below replaces the null test.
        /// </summary>
        private void DestroyRemoveSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand RemoveSurfacesCommandSaved = m_RemoveSurfacesCommand;
            m_RemoveSurfacesCommand = null;
            RaisePropertyChanged("RemoveSurfacesCommand");
            // A null field, or a command that does not implement IDisposable, skips disposal; for
            // example, a plain ICommand is just dropped after the notification.
            if (RemoveSurfacesCommandSaved is IDisposable)
            {
                (RemoveSurfacesCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("SelectSurfacesCommand")]
        public ICommand SelectSurfacesCommand
        {
            get
            {
                return m_SelectSurfacesCommand;
            }
        }
        /// <summary>
        /// SelectSurfacesCommand and ReselectSurfacesCommand are separate fields with separate
        /// destroyers.
        /// </summary>
        private void DestroySelectSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand SelectSurfacesCommandSaved = m_SelectSurfacesCommand;
            m_SelectSurfacesCommand = null;
            RaisePropertyChanged("SelectSurfacesCommand");
            if (SelectSurfacesCommandSaved is IDisposable)
            {
                (SelectSurfacesCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("ReselectSurfacesCommand")]
        public ICommand ReselectSurfacesCommand
        {
            get
            {
                return m_ReselectSurfacesCommand;
            }
        }
        private void DestroyReselectSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand ReselectSurfacesCommandSaved = m_ReselectSurfacesCommand;
            m_ReselectSurfacesCommand = null;
            RaisePropertyChanged("ReselectSurfacesCommand");
            if (ReselectSurfacesCommandSaved is IDisposable)
            {
                (ReselectSurfacesCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("ModifyNormalsCommand")]
        public ICommand ModifyNormalsCommand
        {
            get
            {
                return m_ModifyNormalsCommand;
            }
        }
        private void DestroyModifyNormalsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand ModifyNormalsCommandSaved = m_ModifyNormalsCommand;
            m_ModifyNormalsCommand = null;
            RaisePropertyChanged("ModifyNormalsCommand");
            if (ModifyNormalsCommandSaved is IDisposable)
            {
                (ModifyNormalsCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("AnalyzeRadiusCommand")]
        public ICommand AnalyzeRadiusCommand
        {
            get
            {
                return m_AnalyzeRadiusCommand;
            }
        }
        /// <summary>
        /// The PropertyChanged argument is the literal "AnalyzeRadiusCommand", which must stay in
        /// step with the property name above.
        /// </summary>
        private void DestroyAnalyzeRadiusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand AnalyzeRadiusCommandSaved = m_AnalyzeRadiusCommand;
            m_AnalyzeRadiusCommand = null;
            RaisePropertyChanged("AnalyzeRadiusCommand");
            if (AnalyzeRadiusCommandSaved is IDisposable)
            {
                (AnalyzeRadiusCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("MidpointCommand")]
        public ICommand MidpointCommand
        {
            get
            {
                return m_MidpointCommand;
            }
        }
        private void DestroyMidpointCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand MidpointCommandSaved = m_MidpointCommand;
            m_MidpointCommand = null;
            RaisePropertyChanged("MidpointCommand");
            if (MidpointCommandSaved is IDisposable)
            {
                (MidpointCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("DynamicCommand")]
        public ICommand DynamicCommand
        {
            get
            {
                return m_DynamicCommand;
            }
        }
        /// <summary>
        /// After this call the getter returns null, so a control bound to DynamicCommand sees no
        /// command.
        /// </summary>
        private void DestroyDynamicCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand DynamicCommandSaved = m_DynamicCommand;
            m_DynamicCommand = null;
            RaisePropertyChanged("DynamicCommand");
            if (DynamicCommandSaved is IDisposable)
            {
                (DynamicCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("ModifyCommand")]
        public ICommand ModifyCommand
        {
            get
            {
                return m_ModifyCommand;
            }
        }
        private void DestroyModifyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand ModifyCommandSaved = m_ModifyCommand;
            m_ModifyCommand = null;
            RaisePropertyChanged("ModifyCommand");
            if (ModifyCommandSaved is IDisposable)
            {
                (ModifyCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("RemoveVertexCommand")]
        public ICommand RemoveVertexCommand
        {
            get
            {
                return m_RemoveVertexCommand;
            }
        }
        private void DestroyRemoveVertexCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand RemoveVertexCommandSaved = m_RemoveVertexCommand;
            m_RemoveVertexCommand = null;
            RaisePropertyChanged("RemoveVertexCommand");
            if (RemoveVertexCommandSaved is IDisposable)
            {
                (RemoveVertexCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("CycleCommand")]
        public ICommand CycleCommand
        {
            get
            {
                return m_CycleCommand;
            }
        }
        private void DestroyCycleCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand CycleCommandSaved = m_CycleCommand;
            m_CycleCommand = null;
            RaisePropertyChanged("CycleCommand");
            if (CycleCommandSaved is IDisposable)
            {
                (CycleCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }
        /// <summary>
        /// KeepAlive is again the final step, after the detached command's Dispose.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand PreviewCommandSaved = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            if (PreviewCommandSaved is IDisposable)
            {
                (PreviewCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
        }
        /// <summary>
        /// ListGotFocusCommand and ListLostFocusCommand are cleared by separate methods, so each
        /// binding gets its own PropertyChanged.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand ListGotFocusCommandSaved = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            if (ListGotFocusCommandSaved is IDisposable)
            {
                (ListGotFocusCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
        }
        /// <summary>
        /// Last destroyer in the class; like the rest, it leaves m_InPropertyDestroyer set to true
        /// when it returns.
        /// </summary>
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand ListLostFocusCommandSaved = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            if (ListLostFocusCommandSaved is IDisposable)
            {
                (ListLostFocusCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// Marks the instance as disposed before disposing the base
        /// </summary>
        /// <param name="disposing">State-information indicating whether to dispose  all members.</param>
        protected override void Dispose(bool disposing)
        {
            // Same shape as the nested classes' overrides, except that the flag is set through
            // DestroyMembers.
            if (disposing)
            {
                try
                {
                    DestroyMembers();
                }
                finally
                {
                    // Runs even when DestroyMembers throws; the exception then propagates after
                    // the base has been disposed.
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false only the base runs, so no child object is touched on this
                // path.
                base.Dispose(false);
            }
        }

        #region EditableDirectionMethodViewModel
        /// <summary>
        /// Editable value of the direction method
        /// </summary>
        public partial class EditableDirectionMethodViewModel : ManagedUI.Interop.EditableValueBase2
        {
            #region Fields
            /// <summary>
            /// Separate from the outer class's flag of the same name; each nested instance tracks
            /// its own disposal.
            /// </summary>
            private bool m_IsDisposed;
            #endregion

            #region Methods

            /// <summary>
            /// Same check-then-set as the outer DestroyMembers; the Dispose override below sets the
            /// flag inline instead of calling this method.
            /// </summary>
            private void DestroyMembers()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            private void FinalizeMembers()
            {
            }

            #endregion


        #region Dispose
        /// <summary>
        /// Marks the instance as disposed before disposing the base
        /// </summary>
        /// <param name="disposing">State-information indicating whether to dispose  all members.</param>
        protected override void Dispose(bool disposing)
        {
            // Sets this level's flag and then hands off to EditableValueBase2's Dispose(true); the
            // false path goes straight to the base.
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
                    // Receives true even if an earlier call already set this level's flag, so
                    // every Dispose(true) call reaches the base.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion 
        } //EditableDirectionMethodViewModel
        #endregion

        #region EditableOriginalSurfaceMethodViewModel
        /// <summary>
        /// Editable value of the original surface method
        /// </summary>
        public partial class EditableOriginalSurfaceMethodViewModel : ManagedUI.Interop.EditableEnumViewModel4
        {
            #region Fields
            /// <summary>
            /// Third flag of this name in the chain: this class, EditableEnumViewModel4 and
            /// EditableCollectionViewModelBase each keep their own private m_IsDisposed.
            /// </summary>
            private bool m_IsDisposed;
            #endregion

            #region Methods

            /// <summary>
            /// Same check-then-set; Dispose below repeats the logic inline.
            /// </summary>
            private void DestroyMembers()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            private void FinalizeMembers()
            {
            }



            #endregion


        #region Dispose
        /// <summary>
        /// Marks the instance as disposed before disposing the base
        /// </summary>
        /// <param name="disposing">State-information indicating whether to dispose  all members.</param>
        protected override void Dispose(bool disposing)
        {
            // On Dispose(true), this flag is set first. base.Dispose(true) then sets
            // EditableEnumViewModel4's flag and continues into the collection base, which destroys
            // both native observers.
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
                    // Reached on every Dispose(true) call, since the flag check guards only the
                    // assignment.
                    base.Dispose(true);
                }
            }
            else
            {
                // The false path skips all flags and observer teardown. EditableEnumViewModel4
                // only forwards false, and the collection base passes it on without touching its
                // observers.
                base.Dispose(false);
            }
        }
        #endregion 
        } //EditableOriginalSurfaceMethodViewModel
        #endregion

        #region Enums
        /// <summary>
        /// Values are explicit, and 0 is also the enum's default, so an unassigned DirectionMethod
        /// reads as Defined.
        /// </summary>
        public enum DirectionMethod
        {
            Defined = 0,
            Opposite = 1,
        }

        /// <summary>
        /// Likewise, default(OriginalSurfaceMethod) is Delete. Enum.Parse on either "Keep" or "1"
        /// yields Keep.
        /// </summary>
        public enum OriginalSurfaceMethod
        {
            Delete = 0,
            Keep = 1,
        }
        #endregion

    } //SurfaceFilletToPlaneManagerViewModel
    #endregion
}
