/*
 * Bridges a native fillet-to-curves manager to data-bound dialog views. The dialog view model
 * reads each option of the manager into an editable view model, wraps each manager action in a
 * command, and exposes them all through get-only properties. The enum view model turns a string
 * command parameter into an OriginalSurfaceMethod and writes it through the native value. Each
 * field-backed property has a paired destroyer that sets m_InPropertyDestroyer, nulls its field,
 * raises PropertyChanged, and only then disposes the old value if it is disposable. Each derived
 * Dispose(bool) runs its own step and then its base's in a finally, and ViewModelBase4 releases
 * the observer handle and then the native model pointer.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    public partial class EditableEnumViewModel3 : OriginalSurfaceMethodViewModel
    {
        /// <summary>
        /// Becomes true on the first disposing pass through InvokeEmitFinalize, so that method's
        /// body runs once however often Dispose(true) is called.
        /// </summary>
        private bool m_IsDisposed = false;
        /// <summary>
        /// Created in the constructor and set to null by DestroyAssignValueCommandProperty; after
        /// that, the AssignValueCommand getter returns null.
        /// </summary>
        private ICommand m_AssignValueCommand = null;

        #region Construction

        /// <summary>
        /// Hands the native editable value to the base, then builds the assign command and
        /// registers its destroyer right after, so the command and its teardown are paired from
        /// construction on.
        /// </summary>
        protected unsafe EditableEnumViewModel3(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* value)
            : base(value)
        {
            // The string type argument means the command parameter reaches OnAssignValueCommand as
            // a string, which is then parsed as an enum member name or number.
            m_AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        #endregion Construction

        #region Destruction

        /// <summary>
        /// Runs only on the disposing path and only flips the flag; this class releases no other
        /// managed state of its own here.
        /// </summary>
        private void InvokeEmitFinalize()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            };
        }

        /// <summary>
        /// Empty finalizer-path step, so Dispose(false) has the same shape as the disposing path;
        /// base.Dispose still runs after it.
        /// </summary>
        private void InvokeEmitInternalFinalize()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Browsable(false) hides the command from property grids that honour System.ComponentModel
        /// attributes, while bindings can still read it by name.
        /// </summary>
        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return (m_AssignValueCommand);
            }
        }
        /// <summary>
        /// Tears the command down in a fixed order. The field is nulled first, so handlers of the
        /// change notification read null rather than a command about to be disposed, and the old
        /// command is disposed only after they have run.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // Set before the field changes, so it is already true while the PropertyChanged
            // handlers below run; this method does not clear it.
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            (oldValue as IDisposable)?.Dispose();
            // Keeps this instance reachable until the teardown has finished.
            GC.KeepAlive(this);
            return;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Read and set on the host's value; its change comes back through the observer.
        /// </summary>
        public override unsafe ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod Value
        {
            get
            {
                // The native value is cast to the enum, so 0 reads as Delete and 1 as Keep; the
                // cast itself does not check that the number names a member.
                return (ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod)RawNativeModel->Value.GetValue();
            }
            set
            {
                // Writes the member's underlying number, so assigning Keep stores 1 and Delete
                // stores 0.
                RawNativeModel->Value.SetValue((int)value);
            }
        }
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse takes its type from the Delete member, so it parses against
            // OriginalSurfaceMethod: "Keep" and "1" both give Keep, which is stored as 1. Matching
            // is case-sensitive, and an unknown name throws ArgumentException and null throws
            // ArgumentNullException before Value is touched. A numeric string such as "7" parses
            // without error and is passed on as 7.
            Value = (ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod)(Enum.Parse((ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod.Delete).GetType(), value));
            // Keeps this instance alive until the native write above has returned.
            GC.KeepAlive(this);
            return;
        }

        #endregion Methods

        #region IDisposable Members


        /// <summary>
        /// Release managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> if this instance was disposed.
        /// <c>false</c> if this instance is being finalized.
        /// </param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The disposing path runs InvokeEmitFinalize and the finalizer path runs the empty
            // internal step. Either way base.Dispose runs in a finally, so a throw from this
            // class's step still lets the base release its resources.
            if (disposing)
            {
                try
                {
                    InvokeEmitFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    InvokeEmitInternalFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion IDisposable Members
    }
} // namespace ManagedUI.Interop
namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Dialog view model for the fillet-to-curves manager. Its state lives in the editable view
    /// models and commands built in the constructor, all exposed through get-only properties.
    /// </summary>
    public class SurfaceFilletToCurvesManagerViewModel : DialogViewModel5
    {
        /// <summary>
        /// Private to this level of the hierarchy; each class in the chain keeps its own copy, so
        /// setting it here leaves the base classes' flags unchanged.
        /// </summary>
        private bool m_IsDisposed = false;
        /// <summary>
        /// Surface references; the field is replaced only by its destroyer, which leaves it null.
        /// </summary>
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences = null;
        /// <summary>
        /// Chain references, kept apart from the surface list so each list has its own select,
        /// reselect, remove and focus commands.
        /// </summary>
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_ChainReferences = null;
        /// <summary>
        /// Option editors, each built in the constructor from one native getter result and released
        /// by its own destroyer.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_Radius = null;
        private ManagedUI.Interop.EditableStringViewModel m_MaxRadius = null;
        private SurfaceFilletToCurvesManagerViewModel.EditableDirectionMethodViewModel m_DirectionAs = null;
        private ManagedUI.Interop.EditableBoolViewModel m_TrimSurface = null;
        /// <summary>
        /// Holds the OriginalSurfaceMethod editor; its AssignValueCommand comes from
        /// EditableEnumViewModel3 and sets Delete or Keep from a string.
        /// </summary>
        private SurfaceFilletToCurvesManagerViewModel.EditableOriginalSurfaceMethodViewModel m_TrimActionAs = null;
        private ManagedUI.Interop.EditableBoolViewModel m_JoinResults = null;
        private ManagedUI.Interop.EditableDoubleViewModel m_JoinTolerance = null;
        private ManagedUI.Interop.EditableBoolViewModel m_AutoPreview = null;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateFillet = null;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateCenter = null;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateRails = null;
        private ManagedUI.Interop.EditableBoolViewModel m_FindMultiples = null;
        private ManagedUI.Interop.EditableBoolViewModel m_ExtendSurfaces = null;
        private ManagedUI.Interop.EditableBoolViewModel m_RollOverEdges = null;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateChamfer = null;
        /// <summary>
        /// Commands that forward to parameterless native manager calls; the command parameter is
        /// accepted and ignored.
        /// </summary>
        private ICommand m_RemoveSurfacesCommand = null;
        private ICommand m_SelectSurfacesCommand = null;
        private ICommand m_ReselectSurfacesCommand = null;
        private ICommand m_RemoveChainsCommand = null;
        private ICommand m_SelectChainsCommand = null;
        private ICommand m_ReselectChainsCommand = null;
        private ICommand m_AnalyzeRadiusCommand = null;
        private ICommand m_PreviewCommand = null;
        private ICommand m_ListGotFocusCommand = null;
        private ICommand m_ListLostFocusCommand = null;
        private ICommand m_ChainListGotFocusCommand = null;
        private ICommand m_ChainListLostFocusCommand = null;
        public enum DirectionMethod
        {
            SelectedSide = 0,
            OppositeSide = 1
        }
        /// <summary>
        /// The Value setter of EditableEnumViewModel3 stores these numbers through an int cast, so
        /// Delete is written as 0 and Keep as 1; renumbering a member changes what the native side
        /// receives.
        /// </summary>
        public enum OriginalSurfaceMethod
        {
            Delete = 0,
            Keep = 1
        }

        #region Construction

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each command asks the manager for a selection or an action. Each registers the
        /// destroyer that releases it at Dispose; the surface and chain lists start empty.
        /// </summary>
        public unsafe SurfaceFilletToCurvesManagerViewModel(ISurfaceFilletToCurvesManager* manager)
            : base(manager)
        {
            // The two reference collections are created here rather than read from the manager,
            // unlike the option editors below.
            m_EntityReferences = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyEntityReferencesProperty);
            m_ChainReferences = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
            RegisterPropertyDestroyer(DestroyChainReferencesProperty);
            // Most option editors read from manager->Options; DirectionAs, TrimActionAs and
            // ExtendSurfaces read from getters on the manager itself.
            m_Radius = new ManagedUI.Interop.EditableDoubleViewModel(manager->Options.GetRadius());
            RegisterPropertyDestroyer(DestroyRadiusProperty);
            // MaxRadius is wrapped as a string editor while Radius uses a double editor, so its
            // text is not converted to a number here.
            m_MaxRadius = new ManagedUI.Interop.EditableStringViewModel(manager->Options.GetMaxRadius());
            RegisterPropertyDestroyer(DestroyMaxRadiusProperty);
            m_DirectionAs = new EditableDirectionMethodViewModel(manager->GetDirectionMethod());
            RegisterPropertyDestroyer(DestroyDirectionAsProperty);
            m_TrimSurface = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetTrimSurface());
            RegisterPropertyDestroyer(DestroyTrimSurfaceProperty);
            m_TrimActionAs = new EditableOriginalSurfaceMethodViewModel(manager->GetOriginalSurfaceMethod());
            RegisterPropertyDestroyer(DestroyTrimActionAsProperty);
            m_JoinResults = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetJoinResults());
            RegisterPropertyDestroyer(DestroyJoinResultsProperty);
            m_JoinTolerance = new ManagedUI.Interop.EditableDoubleViewModel(manager->Options.GetJoinTolerance());
            RegisterPropertyDestroyer(DestroyJoinToleranceProperty);
            m_AutoPreview = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetAutoPreview());
            RegisterPropertyDestroyer(DestroyAutoPreviewProperty);
            m_CreateFillet = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetCreateFillet());
            RegisterPropertyDestroyer(DestroyCreateFilletProperty);
            m_CreateCenter = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetCreateCenter());
            RegisterPropertyDestroyer(DestroyCreateCenterProperty);
            m_CreateRails = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetCreateRails());
            RegisterPropertyDestroyer(DestroyCreateRailsProperty);
            m_FindMultiples = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetFindMultiples());
            RegisterPropertyDestroyer(DestroyFindMultiplesProperty);
            m_ExtendSurfaces = new ManagedUI.Interop.EditableBoolViewModel(manager->GetExtendSurfaces());
            RegisterPropertyDestroyer(DestroyExtendSurfacesProperty);
            m_RollOverEdges = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetRollOverEdges());
            RegisterPropertyDestroyer(DestroyRollOverEdgesProperty);
            m_CreateChamfer = new ManagedUI.Interop.EditableBoolViewModel(manager->Options.GetCreateChamfer());
            RegisterPropertyDestroyer(DestroyCreateChamferProperty);
            // Each lambda ignores its parameter and reads RawNativeModel when the command
            // executes, not the manager pointer passed to this constructor.
            m_RemoveSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveSurfaces());
            RegisterPropertyDestroyer(DestroyRemoveSurfacesCommandProperty);
            m_SelectSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectSurfaces());
            RegisterPropertyDestroyer(DestroySelectSurfacesCommandProperty);
            m_ReselectSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurfaces());
            RegisterPropertyDestroyer(DestroyReselectSurfacesCommandProperty);
            m_RemoveChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveChains());
            RegisterPropertyDestroyer(DestroyRemoveChainsCommandProperty);
            m_SelectChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectChains());
            RegisterPropertyDestroyer(DestroySelectChainsCommandProperty);
            m_ReselectChainsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectChains());
            RegisterPropertyDestroyer(DestroyReselectChainsCommandProperty);
            m_AnalyzeRadiusCommand = new DelegateCommand<object>(parameter => RawNativeModel->AnalyzeRadius());
            RegisterPropertyDestroyer(DestroyAnalyzeRadiusCommandProperty);
            m_PreviewCommand = new DelegateCommand<object>(parameter => RawNativeModel->Preview());
            RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
            // The focus commands let the view report when the surface list gains or loses focus;
            // the chain list has its own pair below.
            m_ListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ListGotFocus());
            RegisterPropertyDestroyer(DestroyListGotFocusCommandProperty);
            m_ListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ListLostFocus());
            RegisterPropertyDestroyer(DestroyListLostFocusCommandProperty);
            m_ChainListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ChainListGotFocus());
            RegisterPropertyDestroyer(DestroyChainListGotFocusCommandProperty);
            m_ChainListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ChainListLostFocus());
            RegisterPropertyDestroyer(DestroyChainListLostFocusCommandProperty);
        }

        #endregion Construction

        #region Destruction
        /// <summary>
        /// Same one-shot flag pattern as the enum view model: only the first disposing pass flips
        /// it.
        /// </summary>
        private void InvokeEmitFinalize()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            };
        }

        /// <summary>
        /// Empty step for the finalizer path; the base Dispose still runs after it in a finally.
        /// </summary>
        private void InvokeEmitInternalFinalize()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Get-only, so the reference changes only when DestroyEntityReferencesProperty sets it to
        /// null; its contents can still change through the collection itself.
        /// </summary>
        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences
        {
            get
            {
                return (m_EntityReferences);
            }
        }
        /// <summary>
        /// Same order as the other destroyers: null the field, notify under the getter's name, then
        /// dispose the old collection if it implements IDisposable.
        /// </summary>
        private void DestroyEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue = m_EntityReferences;
            m_EntityReferences = null;
            RaisePropertyChanged("EntityReferences");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// Chain counterpart of EntityReferences, with the same lifetime and teardown.
        /// </summary>
        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection ChainReferences
        {
            get
            {
                return (m_ChainReferences);
            }
        }
        private void DestroyChainReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue = m_ChainReferences;
            m_ChainReferences = null;
            RaisePropertyChanged("ChainReferences");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// Returns the editor built in the constructor, or null once DestroyRadiusProperty has run.
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel Radius
        {
            get
            {
                return (m_Radius);
            }
        }
        /// <summary>
        /// Radius, MaxRadius and the other option destroyers raise change notifications under the
        /// property names their getters bind.
        /// </summary>
        private void DestroyRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel oldValue = m_Radius;
            m_Radius = null;
            RaisePropertyChanged("Radius");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// Returns null after DestroyMaxRadiusProperty has run, so bindings must tolerate a null
        /// editor.
        /// </summary>
        public ManagedUI.Interop.EditableStringViewModel MaxRadius
        {
            get
            {
                return (m_MaxRadius);
            }
        }
        private void DestroyMaxRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableStringViewModel oldValue = m_MaxRadius;
            m_MaxRadius = null;
            RaisePropertyChanged("MaxRadius");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// Typed as the nested editor, so callers get EditableDirectionMethodViewModel rather than
        /// its base.
        /// </summary>
        public SurfaceFilletToCurvesManagerViewModel.EditableDirectionMethodViewModel DirectionAs
        {
            get
            {
                return (m_DirectionAs);
            }
        }
        private void DestroyDirectionAsProperty()
        {
            m_InPropertyDestroyer = true;
            SurfaceFilletToCurvesManagerViewModel.EditableDirectionMethodViewModel oldValue = m_DirectionAs;
            m_DirectionAs = null;
            RaisePropertyChanged("DirectionAs");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel TrimSurface
        {
            get
            {
                return (m_TrimSurface);
            }
        }
        private void DestroyTrimSurfaceProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_TrimSurface;
            m_TrimSurface = null;
            RaisePropertyChanged("TrimSurface");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// The property name differs from the enum it edits: TrimActionAs holds an
        /// OriginalSurfaceMethod editor, whose members are Delete and Keep.
        /// </summary>
        public SurfaceFilletToCurvesManagerViewModel.EditableOriginalSurfaceMethodViewModel TrimActionAs
        {
            get
            {
                return (m_TrimActionAs);
            }
        }
        private void DestroyTrimActionAsProperty()
        {
            m_InPropertyDestroyer = true;
            SurfaceFilletToCurvesManagerViewModel.EditableOriginalSurfaceMethodViewModel oldValue = m_TrimActionAs;
            m_TrimActionAs = null;
            RaisePropertyChanged("TrimActionAs");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel JoinResults
        {
            get
            {
                return (m_JoinResults);
            }
        }
        private void DestroyJoinResultsProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_JoinResults;
            m_JoinResults = null;
            RaisePropertyChanged("JoinResults");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableDoubleViewModel JoinTolerance
        {
            get
            {
                return (m_JoinTolerance);
            }
        }
        private void DestroyJoinToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel oldValue = m_JoinTolerance;
            m_JoinTolerance = null;
            RaisePropertyChanged("JoinTolerance");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel AutoPreview
        {
            get
            {
                return (m_AutoPreview);
            }
        }
        private void DestroyAutoPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_AutoPreview;
            m_AutoPreview = null;
            RaisePropertyChanged("AutoPreview");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel CreateFillet
        {
            get
            {
                return (m_CreateFillet);
            }
        }
        private void DestroyCreateFilletProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_CreateFillet;
            m_CreateFillet = null;
            RaisePropertyChanged("CreateFillet");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel CreateCenter
        {
            get
            {
                return (m_CreateCenter);
            }
        }
        private void DestroyCreateCenterProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_CreateCenter;
            m_CreateCenter = null;
            RaisePropertyChanged("CreateCenter");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel CreateRails
        {
            get
            {
                return (m_CreateRails);
            }
        }
        private void DestroyCreateRailsProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_CreateRails;
            m_CreateRails = null;
            RaisePropertyChanged("CreateRails");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel FindMultiples
        {
            get
            {
                return (m_FindMultiples);
            }
        }
        private void DestroyFindMultiplesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_FindMultiples;
            m_FindMultiples = null;
            RaisePropertyChanged("FindMultiples");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// ExtendSurfaces is read from the manager itself, not from Options, yet it is exposed and
        /// torn down like the other bool options.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel ExtendSurfaces
        {
            get
            {
                return (m_ExtendSurfaces);
            }
        }
        private void DestroyExtendSurfacesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_ExtendSurfaces;
            m_ExtendSurfaces = null;
            RaisePropertyChanged("ExtendSurfaces");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel RollOverEdges
        {
            get
            {
                return (m_RollOverEdges);
            }
        }
        private void DestroyRollOverEdgesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_RollOverEdges;
            m_RollOverEdges = null;
            RaisePropertyChanged("RollOverEdges");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        public ManagedUI.Interop.EditableBoolViewModel CreateChamfer
        {
            get
            {
                return (m_CreateChamfer);
            }
        }
        private void DestroyCreateChamferProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_CreateChamfer;
            m_CreateChamfer = null;
            RaisePropertyChanged("CreateChamfer");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// DisplayName repeats the property name, so property grids show the command under its own
        /// name.
        /// </summary>
        [DisplayName("RemoveSurfacesCommand")]
        public ICommand RemoveSurfacesCommand
        {
            get
            {
                return (m_RemoveSurfacesCommand);
            }
        }
        private void DestroyRemoveSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_RemoveSurfacesCommand;
            m_RemoveSurfacesCommand = null;
            RaisePropertyChanged("RemoveSurfacesCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("SelectSurfacesCommand")]
        public ICommand SelectSurfacesCommand
        {
            get
            {
                return (m_SelectSurfacesCommand);
            }
        }
        private void DestroySelectSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SelectSurfacesCommand;
            m_SelectSurfacesCommand = null;
            RaisePropertyChanged("SelectSurfacesCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("ReselectSurfacesCommand")]
        public ICommand ReselectSurfacesCommand
        {
            get
            {
                return (m_ReselectSurfacesCommand);
            }
        }
        private void DestroyReselectSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ReselectSurfacesCommand;
            m_ReselectSurfacesCommand = null;
            RaisePropertyChanged("ReselectSurfacesCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("RemoveChainsCommand")]
        public ICommand RemoveChainsCommand
        {
            get
            {
                return (m_RemoveChainsCommand);
            }
        }
        private void DestroyRemoveChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_RemoveChainsCommand;
            m_RemoveChainsCommand = null;
            RaisePropertyChanged("RemoveChainsCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("SelectChainsCommand")]
        public ICommand SelectChainsCommand
        {
            get
            {
                return (m_SelectChainsCommand);
            }
        }
        private void DestroySelectChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SelectChainsCommand;
            m_SelectChainsCommand = null;
            RaisePropertyChanged("SelectChainsCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("ReselectChainsCommand")]
        public ICommand ReselectChainsCommand
        {
            get
            {
                return (m_ReselectChainsCommand);
            }
        }
        private void DestroyReselectChainsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ReselectChainsCommand;
            m_ReselectChainsCommand = null;
            RaisePropertyChanged("ReselectChainsCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("AnalyzeRadiusCommand")]
        public ICommand AnalyzeRadiusCommand
        {
            get
            {
                return (m_AnalyzeRadiusCommand);
            }
        }
        private void DestroyAnalyzeRadiusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_AnalyzeRadiusCommand;
            m_AnalyzeRadiusCommand = null;
            RaisePropertyChanged("AnalyzeRadiusCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// Runs RawNativeModel-&gt;Preview with no argument; the AutoPreview option is a separate
        /// property and is not read by this command.
        /// </summary>
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                return (m_PreviewCommand);
            }
        }
        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return (m_ListGotFocusCommand);
            }
        }
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return (m_ListLostFocusCommand);
            }
        }
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("ChainListGotFocusCommand")]
        public ICommand ChainListGotFocusCommand
        {
            get
            {
                return (m_ChainListGotFocusCommand);
            }
        }
        private void DestroyChainListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ChainListGotFocusCommand;
            m_ChainListGotFocusCommand = null;
            RaisePropertyChanged("ChainListGotFocusCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("ChainListLostFocusCommand")]
        public ICommand ChainListLostFocusCommand
        {
            get
            {
                return (m_ChainListLostFocusCommand);
            }
        }
        private void DestroyChainListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ChainListLostFocusCommand;
            m_ChainListLostFocusCommand = null;
            RaisePropertyChanged("ChainListLostFocusCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }

        #endregion Properties

        #region IDisposable Members


        /// <summary>
        /// Release managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> if this instance was disposed.
        /// <c>false</c> if this instance is being finalized.
        /// </param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Same two-branch pattern as the enum view model; base.Dispose in the finally passes
            // disposal on to DialogViewModel5 even if this class's step throws.
            if (disposing)
            {
                try
                {
                    InvokeEmitFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    InvokeEmitInternalFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion IDisposable Members
        /// <summary>
        /// Adds only its own dispose steps; its editing behaviour comes from
        /// AssignableDirectionMethodViewModel.
        /// </summary>
        public class EditableDirectionMethodViewModel : ManagedUI.Interop.AssignableDirectionMethodViewModel
        {
            private bool m_IsDisposed = false;

            #region Construction

            /// <summary>
            /// Passes the native editable pointer straight to the base and registers no destroyers
            /// of its own.
            /// </summary>
            public unsafe EditableDirectionMethodViewModel(ISurfaceFilletToCurvesManager.IEditableDirectionMethod* value)
                : base(value)
            {
            }

            #endregion Construction

            #region Destruction

            /// <summary>
            /// Sets this level's private flag on the first disposing pass; the base classes' flags
            /// are set by their own steps.
            /// </summary>
            private void InvokeEmitFinalize()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                };
            }

            private void InvokeEmitInternalFinalize()
            {
            }
            #endregion
            #region Properties

            #endregion Properties

            #region IDisposable Members


            /// <summary>
            /// Release managed and unmanaged resources.
            /// </summary>
            /// <param name="disposing">
            /// <c>true</c> if this instance was disposed.
            /// <c>false</c> if this instance is being finalized.
            /// </param>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // The finally carries disposal on to AssignableDirectionMethodViewModel whichever
                // branch runs.
                if (disposing)
                {
                    try
                    {
                        InvokeEmitFinalize();
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                }
                else
                {
                    try
                    {
                        InvokeEmitInternalFinalize();
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                }
            }

            #endregion IDisposable Members
        }
        /// <summary>
        /// Adds only dispose steps to EditableEnumViewModel3, so its Value and AssignValueCommand
        /// are the ones defined there.
        /// </summary>
        public class EditableOriginalSurfaceMethodViewModel : ManagedUI.Interop.EditableEnumViewModel3
        {
            private bool m_IsDisposed = false;

            #region Construction

            /// <summary>
            /// Passes the pointer to EditableEnumViewModel3, whose constructor builds
            /// AssignValueCommand and registers its destroyer.
            /// </summary>
            public unsafe EditableOriginalSurfaceMethodViewModel(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* value)
                : base(value)
            {
            }

            #endregion Construction

            #region Destruction

            /// <summary>
            /// Flag private to this nested class; EditableEnumViewModel3 flips its own flag when
            /// its Dispose runs next.
            /// </summary>
            private void InvokeEmitFinalize()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                };
            }

            private void InvokeEmitInternalFinalize()
            {
            }
            #endregion
            #region Properties
            #endregion Properties

            #region IDisposable Members


            /// <summary>
            /// Release managed and unmanaged resources.
            /// </summary>
            /// <param name="disposing">
            /// <c>true</c> if this instance was disposed.
            /// <c>false</c> if this instance is being finalized.
            /// </param>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // The finally passes on to EditableEnumViewModel3.Dispose, which runs its own step
                // and then its base's, so the flags are set in order from the most derived class
                // to the base.
                if (disposing)
                {
                    try
                    {
                        InvokeEmitFinalize();
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                }
                else
                {
                    try
                    {
                        InvokeEmitInternalFinalize();
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                }
            }

            #endregion IDisposable Members
        }
    }
} // namespace ZENVEVEL.ViewModels

namespace ManagedUI.Interop
{
    using global::ManagedUI.Interop;
    using global::ZENVEVEL.ViewModels;

    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Windows.Data;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;

    using global::CNCSoftware.MVVM;
    using global::MCCoreBase.ViewModels.Entity;
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase4 : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Static and not readonly, so one value is shared by every view model, and an assignment
        /// anywhere changes it for all of them.
        /// </summary>
        public static string IsInvalidPropertyName = "IsInvalid";
        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";

        /// <summary>
        /// Readonly wrapper around the native model; RawNativeModel dereferences through it, and
        /// Dispose(true) releases it last.
        /// </summary>
        protected readonly NativeModelPointer m_spNativeModel;
        /// <summary>
        /// A raw pointer rather than a disposable wrapper, so the Dispose method here does not
        /// release it.
        /// </summary>
        protected unsafe IObservableModelProxy *m_pModelProxy;
        /// <summary>
        /// The destroyers set this to true before changing their fields.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;

        #region Construction
        #endregion Construction

        #region Destruction
        /// <summary>
        /// The finalizer path releases nothing here: m_spModelObserver and m_spNativeModel are
        /// managed objects with their own Dispose(false) paths, and they are left to those.
        /// </summary>
        private void InvokeEmitInternalFinalize()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Nested try/finally blocks keep the releases independent: if InvokeEmitFinalize
            // throws, the observer is still disposed, and if that throws, the model pointer is
            // still disposed. The observer goes first, while the model pointer is still held.
            if (disposing)
            {
                try
                {
                    InvokeEmitFinalize();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
            else
            {
                InvokeEmitInternalFinalize();
            }
        }

        /// <summary>
        /// Dispose(true) starts at the most derived override and runs the whole chain.
        /// SuppressFinalize then stops a later finalizer from running Dispose(false), and KeepAlive
        /// keeps the object reachable until both calls return.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion Destruction

        #region IDisposable members

        /// <summary>
        /// Virtual so derived classes can override the event; raising reads the handler once
        /// through ?.Invoke, so with no subscribers nothing happens.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) { PropertyChanged?.Invoke(sender, args); }
        /// <summary>
        /// Builds fresh event args naming the property and passes this as the sender; destroyers
        /// call it with the getter's name, such as "Radius".
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) { ErrorsChanged?.Invoke(sender, args); }
        /// <summary>
        /// Same pattern as RaisePropertyChanged, but for ErrorsChanged, and not virtual, unlike
        /// RaisePropertyChanged.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads the model pointer from m_spNativeModel on every access, with no cached copy;
        /// Browsable(false) keeps the raw pointer out of property grids.
        /// </summary>
        [Browsable(false)]
        public unsafe ISurfaceFilletToPlaneManager* RawNativeModel
        {
            get
            {
                return (this.m_spNativeModel.GetModel());
            }
        }

        #endregion IDisposable members

        /// <summary>
        /// Multicast delegate holding the registered destroyers in registration order.
        /// </summary>
        private Action m_PropertyDestroyer;
        /// <summary>
        /// Adds a destroyer only once: a delegate equal by target and method is found in the
        /// invocation list and skipped. Registering A, B and then A again leaves [A, B]. A null
        /// destroyer leaves the list as it was, since += with null changes nothing.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Before the first registration there is no invocation list to search, so the new
            // delegate is added directly.
            if (null != m_PropertyDestroyer)
            {
                if(System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) != -1)
                {
                    return;
                }
            }
            m_PropertyDestroyer += destroyer;
        }

        /// <summary>
        /// Observer handle, disposed before the model pointer in Dispose(true).
        /// </summary>
        private readonly NativeObserverHandle3 m_spModelObserver;
        private bool m_IsDisposed = false;
    }
} // namespace ManagedUI.Interop
namespace ZENVEVEL.ViewModels
{

    using global::ManagedUI.Interop;
    using global::MCCoreBase.ViewModels.Entity;
    using global::ZENVEVEL.ViewModels;

    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Windows.Data;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;

    using global::CNCSoftware.MVVM;

    /// <summary>
    /// Adds OK, Apply, Cancel and Help command properties to ViewModelBase4, each with a destroyer
    /// that nulls, notifies and disposes in the same order as the ones above.
    /// </summary>
    public class DialogViewModel6 : ManagedUI.Interop.ViewModelBase4, IDisposable
    {
        /// <summary>
        /// Private to this level, like the flags in the derived classes.
        /// </summary>
        private bool m_IsDisposed = false;
        private ICommand m_OKCommand = null;
        private ICommand m_ApplyCommand = null;
        private ICommand m_CancelCommand = null;
        private ICommand m_HelpCommand = null;

        #region Construction

        #endregion Construction

        #region Destruction

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Calls ViewModelBase4.Dispose in both branches, so the observer and the model pointer
            // are released after this class's own step.
            if (disposing)
            {
                try
                {
                    InvokeEmitFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    InvokeEmitInternalFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        /// <summary>
        /// Flips only this level's flag; the observer and the model pointer are released by the
        /// base afterwards.
        /// </summary>
        private void InvokeEmitFinalize()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            };
        }

        private void InvokeEmitInternalFinalize()
        {
        }
        #endregion
        #region Properties
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return (m_OKCommand);
            }
        }
        /// <summary>
        /// If the field is already null, oldValue is null and only the notification is raised.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return (m_ApplyCommand);
            }
        }
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return (m_CancelCommand);
            }
        }
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return (m_HelpCommand);
            }
        }
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
            return;
        }
        #endregion Properties
    }
} // namespace ZENVEVEL.ViewModels
