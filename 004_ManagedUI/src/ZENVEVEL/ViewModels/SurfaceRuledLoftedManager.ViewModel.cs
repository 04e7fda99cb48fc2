/*
 * Connects a native manager to a data-bound dialog. The constructor wraps each native editable
 * value (geometry type, sync method, several flags, and the U and V flowline counts) in a managed
 * editable view model. It also creates two entity reference collections and fifteen commands whose
 * actions call straight into the native model. Each property gets a destroy method, registered
 * immediately after the property is built. A destroy method clears its field, raises
 * PropertyChanged with the property name so bindings re-read null, and only then disposes the old
 * object. Dispose(true) runs the local drag-drop cleanup before handing off to the base class, and
 * the nested wrapper types follow the same two-path Dispose shape.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
namespace ZENVEVEL.ViewModels
{
    public class SurfaceRuledLoftedManagerViewModel : DialogViewModel23
    {
        /// <summary>
        /// Surface is pinned to 0, and Sheet and Mesh follow as 1 and 2; the numeric values stay
        /// fixed only while this member order is kept.
        /// </summary>
        public enum GeometryType
        {
            Surface = 0,
            Sheet,
            Mesh,
        }
        /// <summary>
        /// EqualArcLength is 0, MinimumDistance 1 and PlanarSlice 2; inserting a member anywhere
        /// but the end would shift the values after it.
        /// </summary>
        public enum SyncMethod
        {
            EqualArcLength = 0,
            MinimumDistance,
            PlanarSlice,
        }
        #region b__Real
        private bool m_IsDisposed;
        /// <summary>
        /// With isDisposing true, the local cleanup runs first and base.Dispose(true) sits in
        /// finally, so base teardown still happens if disposing the drag-drop processor throws. The
        /// false path touches no managed fields and goes straight to base.Dispose(false).
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    Dispose_b__RealImpl();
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
        #region b__Impl
        /// <summary>
        /// Reads m_DragDropProcessor once into a local, so the null check and the Dispose call see
        /// the same reference; a null field makes this a no-op. GC.KeepAlive(this) keeps this
        /// instance reachable until the method ends.
        /// </summary>
        private void Dispose_b__RealImpl()
        {
            global::ManagedUI.Interop.DragDropProcessor dragDropProcessorLocal = m_DragDropProcessor;
            if (dragDropProcessorLocal != null)
            {
                dragDropProcessorLocal.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region b__Dtor
        /// <summary>
        /// Managed wrapper for the native editable geometry-type value; the constructor hands the
        /// pointer unchanged to the GeometryTypeValueEditor base.
        /// </summary>
        public class EditableGeometryTypeViewModel : global::ManagedUI.Interop.GeometryTypeValueEditor
        {
            private bool m_IsDisposed;
            public unsafe EditableGeometryTypeViewModel(ISurfaceRuledLoftedManager.IEditableGeometryType* value)
                : base(value)
            {
            }
            /// <summary>
            /// m_IsDisposed flips to true only on the first disposing call, but base.Dispose(true)
            /// runs on every call, so a repeated Dispose still reaches the base.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool isDisposing)
            {
                if (isDisposing)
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
        /// <summary>
        /// Same shape as EditableGeometryTypeViewModel, but over the native sync-method value and
        /// built on EnumValueModel rather than a geometry-type editor.
        /// </summary>
        public class EditableSyncMethodViewModel : global::ManagedUI.Interop.EnumValueModel
        {
            private bool m_IsDisposed;
            public unsafe EditableSyncMethodViewModel(ISurfaceRuledLoftedManager.IEditableSyncMethod* value)
                : base(value)
            {
            }
            /// <summary>
            /// Mirrors the geometry-type wrapper: the flag is set inside try and base.Dispose(true)
            /// runs in finally, so base teardown is reached whatever the try block does.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool isDisposing)
            {
                if (isDisposing)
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
        #endregion
        #region b__P
        /// <summary>
        /// Each backing field is set once in the constructor and set to null only by its matching
        /// Destroy...Property method, so a getter returns null after its destroyer has run.
        /// </summary>
        private EditableGeometryTypeViewModel m_GeometryTypeAs;
        private EditableBoolViewModel m_DynamicSync;
        private EditableSyncMethodViewModel m_SyncBy;
        private EditableBoolViewModel m_MatchSurfaceTangents;
        private EditableBoolViewModel m_UseFirstGuideCurveForSeam;
        private EditableBoolViewModel m_AlignChainDirections;
        private EditableBoolViewModel m_DisplayUFlowlines;
        private EditableBoolViewModel m_DisplayVFlowlines;
        /// <summary>
        /// The U and V flowline counts use int editors; the other editable values here are bool or
        /// enum wrappers.
        /// </summary>
        private EditableIntViewModel m_UFlowlines;
        private EditableIntViewModel m_VFlowlines;
        private EditableBoolViewModel m_IsRuled;
        /// <summary>
        /// The chain and guide-curve reference lists are created with a parameterless constructor
        /// and take no native value, unlike the editable values above.
        /// </summary>
        private global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_ChainReferences;
        private global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_GuideCurves;
        /// <summary>
        /// The command fields are typed as ICommand; a destroyer disposes one only when the
        /// concrete object also implements IDisposable.
        /// </summary>
        private ICommand m_RemoveChainsCommand;
        private ICommand m_ReverseChainsCommand;
        private ICommand m_SelectChainsCommand;
        private ICommand m_ReselectChainsCommand;
        private ICommand m_ChainListGotFocusCommand;
        private ICommand m_ChainListLostFocusCommand;
        private ICommand m_RemoveGuideCurvesCommand;
        private ICommand m_ReverseGuideCurvesCommand;
        private ICommand m_AddGuideCurvesCommand;
        private ICommand m_ReselectAllGuideCurvesCommand;
        private ICommand m_GuideCurvesListGotFocusCommand;
        private ICommand m_GuideCurvesListLostFocusCommand;
        private ICommand m_ReselectSpineCurveCommand;
        private ICommand m_MoveUpCommand;
        private ICommand m_MoveDownCommand;
        /// <summary>
        /// Disposed by Dispose_b__RealImpl when non-null.
        /// </summary>
        private DragDropProcessor m_DragDropProcessor;
        #endregion
        #region this$Constructor
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe SurfaceRuledLoftedManagerViewModel(ISurfaceRuledLoftedManager* manager)
            : base(manager)
        {
            // Each editable view model is built from the pointer the manager's getter returns, and
            // its destroyer is registered on the next line, so every property has a teardown entry
            // before the next one is made. Registration follows this construction order, not field
            // order: SyncBy is built before DynamicSync even though it is declared after it.
            m_GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryTypeAs());
            RegisterPropertyDestroyer(DestroyGeometryTypeAsProperty);
            m_SyncBy = new EditableSyncMethodViewModel(manager->GetSyncBy());
            RegisterPropertyDestroyer(DestroySyncByProperty);
            m_DynamicSync = new EditableBoolViewModel(manager->GetDynamicSync());
            RegisterPropertyDestroyer(DestroyDynamicSyncProperty);
            m_MatchSurfaceTangents = new EditableBoolViewModel(manager->GetMatchSurfaceTangents());
            RegisterPropertyDestroyer(DestroyMatchSurfaceTangentsProperty);
            m_UseFirstGuideCurveForSeam = new EditableBoolViewModel(manager->GetUseFirstGuideCurveForSeam());
            RegisterPropertyDestroyer(DestroyUseFirstGuideCurveForSeamProperty);
            m_AlignChainDirections = new EditableBoolViewModel(manager->GetAlignChainDirections());
            RegisterPropertyDestroyer(DestroyAlignChainDirectionsProperty);
            m_DisplayUFlowlines = new EditableBoolViewModel(manager->GetDisplayUFlowlines());
            RegisterPropertyDestroyer(DestroyDisplayUFlowlinesProperty);
            m_DisplayVFlowlines = new EditableBoolViewModel(manager->GetDisplayVFlowlines());
            RegisterPropertyDestroyer(DestroyDisplayVFlowlinesProperty);
            m_IsRuled = new EditableBoolViewModel(manager->GetIsRuled());
            RegisterPropertyDestroyer(DestroyIsRuledProperty);
            m_UFlowlines = new EditableIntViewModel(manager->GetUFlowlines());
            RegisterPropertyDestroyer(DestroyUFlowlinesProperty);
            m_VFlowlines = new EditableIntViewModel(manager->GetVFlowlines());
            RegisterPropertyDestroyer(DestroyVFlowlinesProperty);
            // The collections get no native pointer; they are registered for teardown the same way
            // as the editable values.
            m_ChainReferences = new EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyChainReferencesProperty);
            m_GuideCurves = new EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyGuideCurvesProperty);
            // Each command ignores its parameter and reads RawNativeModel only when it executes,
            // so the native call goes to the pointer the model holds at that moment, not one
            // captured here.
            m_RemoveChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveChains());
            RegisterPropertyDestroyer(DestroyRemoveChainsCommandProperty);
            m_ReverseChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReverseChains());
            RegisterPropertyDestroyer(DestroyReverseChainsCommandProperty);
            m_SelectChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectChains());
            RegisterPropertyDestroyer(DestroySelectChainsCommandProperty);
            m_ReselectChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectChains());
            RegisterPropertyDestroyer(DestroyReselectChainsCommandProperty);
            // The focus commands for the chain list pass focus changes through to the native model
            // and change no managed state here.
            m_ChainListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ChainListGotFocus());
            RegisterPropertyDestroyer(DestroyChainListGotFocusCommandProperty);
            m_ChainListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ChainListLostFocus());
            RegisterPropertyDestroyer(DestroyChainListLostFocusCommandProperty);
            // The guide-curve commands mirror the chain commands: each forwards exactly one native
            // call and discards the binding parameter.
            m_RemoveGuideCurvesCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveGuideCurves());
            RegisterPropertyDestroyer(DestroyRemoveGuideCurvesCommandProperty);
            m_ReverseGuideCurvesCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReverseGuideCurves());
            RegisterPropertyDestroyer(DestroyReverseGuideCurvesCommandProperty);
            m_AddGuideCurvesCommand = new DelegateCommand<object>(parameter => RawNativeModel->AddGuideCurves());
            RegisterPropertyDestroyer(DestroyAddGuideCurvesCommandProperty);
            m_ReselectAllGuideCurvesCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectAllGuideCurves());
            RegisterPropertyDestroyer(DestroyReselectAllGuideCurvesCommandProperty);
            m_GuideCurvesListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->GuideCurvesListGotFocus());
            RegisterPropertyDestroyer(DestroyGuideCurvesListGotFocusCommandProperty);
            m_GuideCurvesListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->GuideCurvesListLostFocus());
            RegisterPropertyDestroyer(DestroyGuideCurvesListLostFocusCommandProperty);
            m_ReselectSpineCurveCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSpineCurve());
            RegisterPropertyDestroyer(DestroyReselectSpineCurveCommandProperty);
            // MoveUp and MoveDown take no index or item, and the object parameter from the binding
            // is discarded, so what gets moved is decided by the native model.
            m_MoveUpCommand = new DelegateCommand<object>(parameter => RawNativeModel->MoveUp());
            RegisterPropertyDestroyer(DestroyMoveUpCommandProperty);
            m_MoveDownCommand = new DelegateCommand<object>(parameter => RawNativeModel->MoveDown());
            RegisterPropertyDestroyer(DestroyMoveDownCommandProperty);
        }

        /// <summary>
        /// Returns the field as is, which is null once DestroyGeometryTypeAsProperty has run;
        /// bindings learn of this through the PropertyChanged that method raises.
        /// </summary>
        public EditableGeometryTypeViewModel GeometryTypeAs
        {
            get
            {
                return m_GeometryTypeAs;
            }
        }

        public EditableBoolViewModel DynamicSync
        {
            get
            {
                return m_DynamicSync;
            }
        }

        public EditableSyncMethodViewModel SyncBy
        {
            get
            {
                return m_SyncBy;
            }
        }

        public EditableBoolViewModel MatchSurfaceTangents
        {
            get
            {
                return m_MatchSurfaceTangents;
            }
        }

        public EditableBoolViewModel UseFirstGuideCurveForSeam
        {
            get
            {
                return m_UseFirstGuideCurveForSeam;
            }
        }

        public EditableBoolViewModel AlignChainDirections
        {
            get
            {
                return m_AlignChainDirections;
            }
        }

        public EditableBoolViewModel DisplayUFlowlines
        {
            get
            {
                return m_DisplayUFlowlines;
            }
        }

        public EditableBoolViewModel DisplayVFlowlines
        {
            get
            {
                return m_DisplayVFlowlines;
            }
        }

        /// <summary>
        /// Hands out the int editor itself rather than its value, so a binding reaches the native
        /// count through the editor.
        /// </summary>
        public EditableIntViewModel UFlowlines
        {
            get
            {
                return m_UFlowlines;
            }
        }

        public EditableIntViewModel VFlowlines
        {
            get
            {
                return m_VFlowlines;
            }
        }

        public EditableBoolViewModel IsRuled
        {
            get
            {
                return m_IsRuled;
            }
        }
        #endregion
        #region Destroy$GeometryTypeAs
        /// <summary>
        /// The teardown order is: set m_InPropertyDestroyer, copy the field into a local, null the
        /// field, raise PropertyChanged, then dispose. Raising before Dispose means listeners that
        /// re-read the property get null rather than an object about to be disposed. If the field
        /// is already null, Dispose is skipped, so a second run only raises PropertyChanged again.
        /// </summary>
        private void DestroyGeometryTypeAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableGeometryTypeViewModel localVar = m_GeometryTypeAs;
            m_GeometryTypeAs = null;
            RaisePropertyChanged("GeometryTypeAs");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$DynamicSync
        /// <summary>
        /// Same steps as the geometry-type destroyer. The string passed to RaisePropertyChanged
        /// must match the property name exactly, or bindings on DynamicSync will not refresh.
        /// </summary>
        private void DestroyDynamicSyncProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel localVar = m_DynamicSync;
            m_DynamicSync = null;
            RaisePropertyChanged("DynamicSync");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$SyncBy
        /// <summary>
        /// Disposes the enum wrapper, whose Dispose sets its own flag and then calls
        /// EnumValueModel's Dispose(true).
        /// </summary>
        private void DestroySyncByProperty()
        {
            m_InPropertyDestroyer = true;
            EditableSyncMethodViewModel localVar = m_SyncBy;
            m_SyncBy = null;
            RaisePropertyChanged("SyncBy");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$MatchSurfaceTangents
        /// <summary>
        /// Bool editor teardown; the PropertyChanged name is the only difference from the other
        /// bool destroyers.
        /// </summary>
        private void DestroyMatchSurfaceTangentsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel localVar = m_MatchSurfaceTangents;
            m_MatchSurfaceTangents = null;
            RaisePropertyChanged("MatchSurfaceTangents");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$UseFirstGuideCurveForSeam
        private void DestroyUseFirstGuideCurveForSeamProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel localVar = m_UseFirstGuideCurveForSeam;
            m_UseFirstGuideCurveForSeam = null;
            RaisePropertyChanged("UseFirstGuideCurveForSeam");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$AlignChainDirections
        private void DestroyAlignChainDirectionsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel localVar = m_AlignChainDirections;
            m_AlignChainDirections = null;
            RaisePropertyChanged("AlignChainDirections");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$DisplayUFlowlines
        private void DestroyDisplayUFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel localVar = m_DisplayUFlowlines;
            m_DisplayUFlowlines = null;
            RaisePropertyChanged("DisplayUFlowlines");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$DisplayVFlowlines
        private void DestroyDisplayVFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel localVar = m_DisplayVFlowlines;
            m_DisplayVFlowlines = null;
            RaisePropertyChanged("DisplayVFlowlines");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$UFlowlines
        /// <summary>
        /// Int editors go through the same path; EditableIntViewModel's Dispose is called directly
        /// because the field's type is already disposable, with no IDisposable test needed.
        /// </summary>
        private void DestroyUFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel localVar = m_UFlowlines;
            m_UFlowlines = null;
            RaisePropertyChanged("UFlowlines");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$VFlowlines
        private void DestroyVFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel localVar = m_VFlowlines;
            m_VFlowlines = null;
            RaisePropertyChanged("VFlowlines");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Destroy$IsRuled
        /// <summary>
        /// Like every destroyer, this sets m_InPropertyDestroyer to true, and none of them set it
        /// back to false.
        /// </summary>
        private void DestroyIsRuledProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel localVar = m_IsRuled;
            m_IsRuled = null;
            RaisePropertyChanged("IsRuled");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region this$Getter$ChainReferences
        /// <summary>
        /// Exposes the collection object itself, so the view binds to its live contents rather than
        /// a copy.
        /// </summary>
        public global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection ChainReferences
        {
            get
            {
                return m_ChainReferences;
            }
        }
        #region Destroy$ChainReferences
        /// <summary>
        /// The field is cleared before the collection is disposed, so a list bound to
        /// ChainReferences re-reads null on the PropertyChanged before the collection's Dispose
        /// runs.
        /// </summary>
        private void DestroyChainReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection localVar = m_ChainReferences;
            m_ChainReferences = null;
            RaisePropertyChanged("ChainReferences");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$GuideCurves
        public global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection GuideCurves
        {
            get
            {
                return m_GuideCurves;
            }
        }
        #region Destroy$GuideCurves
        /// <summary>
        /// Guide-curve collection teardown: the same steps as for the chain list, keyed by the name
        /// GuideCurves.
        /// </summary>
        private void DestroyGuideCurvesProperty()
        {
            m_InPropertyDestroyer = true;
            global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection localVar = m_GuideCurves;
            m_GuideCurves = null;
            RaisePropertyChanged("GuideCurves");
            if (localVar != null)
            {
                localVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$RemoveChainsCommand
        #region ICommand$AutoGen$Description
        /// <summary>
        /// DisplayName makes property descriptors report this command under its own property name.
        /// </summary>
        [global::System.ComponentModel.DisplayName(@"RemoveChainsCommand")]
        #endregion
        public ICommand RemoveChainsCommand
        {
            get
            {
                return m_RemoveChainsCommand;
            }
        }
        #region Destroy$RemoveChainsCommand
        private void DestroyRemoveChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_RemoveChainsCommand;
            m_RemoveChainsCommand = null;
            RaisePropertyChanged("RemoveChainsCommand");
            // The as cast yields null for commands that are not IDisposable; those are simply
            // dropped after the field is cleared, with no error.
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$ReverseChainsCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"ReverseChainsCommand")]
        #endregion
        public ICommand ReverseChainsCommand
        {
            get
            {
                return m_ReverseChainsCommand;
            }
        }
        #region Destroy$ReverseChainsCommand
        private void DestroyReverseChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_ReverseChainsCommand;
            m_ReverseChainsCommand = null;
            RaisePropertyChanged("ReverseChainsCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$SelectChainsCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"SelectChainsCommand")]
        #endregion
        public ICommand SelectChainsCommand
        {
            get
            {
                return m_SelectChainsCommand;
            }
        }
        #region Destroy$SelectChainsCommand
        private void DestroySelectChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_SelectChainsCommand;
            m_SelectChainsCommand = null;
            RaisePropertyChanged("SelectChainsCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$ReselectChainsCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"ReselectChainsCommand")]
        #endregion
        public ICommand ReselectChainsCommand
        {
            get
            {
                return m_ReselectChainsCommand;
            }
        }
        #region Destroy$ReselectChainsCommand
        private void DestroyReselectChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_ReselectChainsCommand;
            m_ReselectChainsCommand = null;
            RaisePropertyChanged("ReselectChainsCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$ChainListGotFocusCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"ChainListGotFocusCommand")]
        #endregion
        public ICommand ChainListGotFocusCommand
        {
            get
            {
                return m_ChainListGotFocusCommand;
            }
        }
        #region Destroy$ChainListGotFocusCommand
        /// <summary>
        /// Focus commands are torn down like the action commands; a view holding the old command
        /// stops using it only once it reacts to the PropertyChanged raised here.
        /// </summary>
        private void DestroyChainListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_ChainListGotFocusCommand;
            m_ChainListGotFocusCommand = null;
            RaisePropertyChanged("ChainListGotFocusCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$ChainListLostFocusCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"ChainListLostFocusCommand")]
        #endregion
        public ICommand ChainListLostFocusCommand
        {
            get
            {
                return m_ChainListLostFocusCommand;
            }
        }
        #region Destroy$ChainListLostFocusCommand
        private void DestroyChainListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_ChainListLostFocusCommand;
            m_ChainListLostFocusCommand = null;
            RaisePropertyChanged("ChainListLostFocusCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$RemoveGuideCurvesCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"RemoveGuideCurvesCommand")]
        #endregion
        public ICommand RemoveGuideCurvesCommand
        {
            get
            {
                return m_RemoveGuideCurvesCommand;
            }
        }
        #region Destroy$RemoveGuideCurvesCommand
        private void DestroyRemoveGuideCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_RemoveGuideCurvesCommand;
            m_RemoveGuideCurvesCommand = null;
            RaisePropertyChanged("RemoveGuideCurvesCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$ReverseGuideCurvesCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"ReverseGuideCurvesCommand")]
        #endregion
        public ICommand ReverseGuideCurvesCommand
        {
            get
            {
                return m_ReverseGuideCurvesCommand;
            }
        }
        #region Destroy$ReverseGuideCurvesCommand
        private void DestroyReverseGuideCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_ReverseGuideCurvesCommand;
            m_ReverseGuideCurvesCommand = null;
            RaisePropertyChanged("ReverseGuideCurvesCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$AddGuideCurvesCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"AddGuideCurvesCommand")]
        #endregion
        public ICommand AddGuideCurvesCommand
        {
            get
            {
                return m_AddGuideCurvesCommand;
            }
        }
        #region Destroy$AddGuideCurvesCommand
        /// <summary>
        /// After this runs, the AddGuideCurvesCommand getter returns null, which a bound control
        /// receives through the PropertyChanged raised here.
        /// </summary>
        private void DestroyAddGuideCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_AddGuideCurvesCommand;
            m_AddGuideCurvesCommand = null;
            RaisePropertyChanged("AddGuideCurvesCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$ReselectAllGuideCurvesCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"ReselectAllGuideCurvesCommand")]
        #endregion
        public ICommand ReselectAllGuideCurvesCommand
        {
            get
            {
                return m_ReselectAllGuideCurvesCommand;
            }
        }
        #region Destroy$ReselectAllGuideCurvesCommand
        private void DestroyReselectAllGuideCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_ReselectAllGuideCurvesCommand;
            m_ReselectAllGuideCurvesCommand = null;
            RaisePropertyChanged("ReselectAllGuideCurvesCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$GuideCurvesListGotFocusCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"GuideCurvesListGotFocusCommand")]
        #endregion
        public ICommand GuideCurvesListGotFocusCommand
        {
            get
            {
                return m_GuideCurvesListGotFocusCommand;
            }
        }
        #region Destroy$GuideCurvesListGotFocusCommand
        private void DestroyGuideCurvesListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_GuideCurvesListGotFocusCommand;
            m_GuideCurvesListGotFocusCommand = null;
            RaisePropertyChanged("GuideCurvesListGotFocusCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$GuideCurvesListLostFocusCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"GuideCurvesListLostFocusCommand")]
        #endregion
        public ICommand GuideCurvesListLostFocusCommand
        {
            get
            {
                return m_GuideCurvesListLostFocusCommand;
            }
        }
        #region Destroy$GuideCurvesListLostFocusCommand
        private void DestroyGuideCurvesListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_GuideCurvesListLostFocusCommand;
            m_GuideCurvesListLostFocusCommand = null;
            RaisePropertyChanged("GuideCurvesListLostFocusCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$ReselectSpineCurveCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"ReselectSpineCurveCommand")]
        #endregion
        public ICommand ReselectSpineCurveCommand
        {
            get
            {
                return m_ReselectSpineCurveCommand;
            }
        }
        #region Destroy$ReselectSpineCurveCommand
        private void DestroyReselectSpineCurveCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_ReselectSpineCurveCommand;
            m_ReselectSpineCurveCommand = null;
            RaisePropertyChanged("ReselectSpineCurveCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$MoveUpCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"MoveUpCommand")]
        #endregion
        public ICommand MoveUpCommand
        {
            get
            {
                return m_MoveUpCommand;
            }
        }
        #region Destroy$MoveUpCommand
        /// <summary>
        /// MoveUp and MoveDown each have their own registered destroyer, so one can be cleared
        /// while the other stays bound.
        /// </summary>
        private void DestroyMoveUpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_MoveUpCommand;
            m_MoveUpCommand = null;
            RaisePropertyChanged("MoveUpCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region this$Getter$MoveDownCommand
        #region ICommand$AutoGen$Description
        [global::System.ComponentModel.DisplayName(@"MoveDownCommand")]
        #endregion
        public ICommand MoveDownCommand
        {
            get
            {
                return m_MoveDownCommand;
            }
        }
        #region Destroy$MoveDownCommand
        /// <summary>
        /// Like the other destroyers, this ends with GC.KeepAlive(this), so the instance stays
        /// reachable until the event raise and Dispose call above have finished.
        /// </summary>
        private void DestroyMoveDownCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand localVar = m_MoveDownCommand;
            m_MoveDownCommand = null;
            RaisePropertyChanged("MoveDownCommand");
            global::System.IDisposable localDisposableVar = localVar as global::System.IDisposable;
            if (localDisposableVar != null)
            {
                localDisposableVar.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
    }
}
