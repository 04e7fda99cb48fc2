/*
 * Holds the state of a surface fillet dialog as editable child view models and commands for a view
 * to bind to. Every property shares one private-setter sequence. A non-null value registers a
 * destroyer callback with the base class. A changed value is stored, announced through
 * RaisePropertyChanged with the property's name, and only then is the replaced value disposed. Two
 * nested enums with editable wrappers supply the direction and original-surface choices. Each
 * Dispose(bool) override passes its flag on to its base class and records m_IsDisposed on the true
 * path.
 */
namespace ZENVEVEL.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using ManagedUI.Interop;

    /// <summary>
    /// Represents the view model of the surface fillet to curves manager.
    /// </summary>
    public class SurfaceFilletToCurvesManagerViewModel : DialogViewModelBase3 {
        #region Internal Types
        /// <summary>
        /// Description for enum DirectionMethod.
        /// </summary>
        public enum DirectionMethod {
            /// <summary>
            /// Description for editable enum value SelectedSide.
            /// </summary>
            SelectedSide = 0,
            /// <summary>
            /// Description for editable enum value OppositeSide.
            /// </summary>
            OppositeSide = 1,
        }

        /// <summary>
        /// Description for editable enum type DirectionMethod.
        /// </summary>
        public class EditableDirectionMethodViewModel : DirectionMethodBaseViewModel {
            #region Destructor
            /// <summary>
            /// Protects the default destructor from being called multiple times.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool finalize) {
                // The true path records the flag first, and the base cleanup follows in the
                // finally block.
                if (finalize) {
                    try {
                        // This is safe to call multiple times.
                        if (!m_IsDisposed) {
                            m_IsDisposed = true;
                        }
                    } finally {
                        // Being in finally, the base release still runs if anything in the try
                        // block throws, and true is passed on unchanged through the hierarchy.
                        base.Dispose(true);
                    }
                } else {
                    // The empty try places base.Dispose(false) in a finally block, the same
                    // pattern the handle classes use for their native release.
                    try {
                    } finally {
                        base.Dispose(false);
                    }
                }
            }
            #endregion

            #region Member Variables
            /// <summary>
            /// True when the instance has been disposed.
            /// </summary>
            private bool m_IsDisposed;
            #endregion
        }

        /// <summary>
        /// Description for enum OriginalSurfaceMethod.
        /// </summary>
        public enum OriginalSurfaceMethod {
            /// <summary>
            /// Description for editable enum value Delete.
            /// </summary>
            Delete = 0,
            /// <summary>
            /// Description for editable enum value Keep.
            /// </summary>
            Keep = 1,
        }

        /// <summary>
        /// Description for editable enum type OriginalSurfaceMethod.
        /// </summary>
        public class EditableOriginalSurfaceMethodViewModel : OriginalSurfaceMethodBaseViewModel {
            #region Destructor
            /// <summary>
            /// Protects the default destructor from being called multiple times.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool finalize) {
                // Same two-path disposal as the direction wrapper. The flag is set only on the
                // true path, and the false path goes straight to the base.
                if (finalize) {
                    try {
                        // This is safe to call multiple times.
                        if (!m_IsDisposed) {
                            m_IsDisposed = true;
                        }
                    } finally {
                        // The base sees the same flag value this override received, so both paths
                        // stay distinct all the way down.
                        base.Dispose(true);
                    }
                } else {
                    // No local state is touched on this path, and m_IsDisposed stays as it was.
                    try {
                    } finally {
                        base.Dispose(false);
                    }
                }
            }
            #endregion

            #region Member Variables
            /// <summary>
            /// True when the instance has been disposed.
            /// </summary>
            private bool m_IsDisposed;
            #endregion
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Protects the default destructor from being called multiple times.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool finalize) {
            // Disposal of the whole view model. On the true path m_IsDisposed is set once and
            // repeated calls leave it true. The false path only forwards to the base class.
            if (finalize) {
                try {
                    // This is safe to call multiple times.
                    if (!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                } finally {
                    // Runs in finally so the base class's cleanup is reached even if the flag step
                    // throws.
                    base.Dispose(true);
                }
            } else {
                try {
                } finally {
                    // Forwards false to the base class with no local work, inside a finally block
                    // like the other overrides.
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the EntityReferences.
        /// </summary>
        public EntityReferenceViewModelCollection EntityReferences {
            get {
                return m_EntityReferences;
            }
            // The setter is private, so only this class swaps the collection, and the
            // dispose-after-notify step below covers every replacement.
            private set {
                if (null != value) {
                    // Each non-null assignment registers a callback that writes back through this
                    // setter, so any value it later receives passes through the same swap, notify
                    // and dispose sequence.
                    RegisterCollectionPropertyDestroyer(new Action<EntityReferenceViewModelCollection>(item => EntityReferences = item));
                }
                // Reference comparison: assigning the instance already held raises nothing and
                // disposes nothing.
                if (m_EntityReferences != value) {
                    var oldValue = m_EntityReferences;
                    m_EntityReferences = value;
                    // Raised before disposal, so bound views switch to the new collection while
                    // the old one is still intact.
                    RaisePropertyChanged("EntityReferences");
                    if (oldValue != null) {
                        // The setter owns the replaced collection. After a swap from A to B, A is
                        // disposed and must not be used by any other holder.
                        oldValue.Dispose();
                    }
                }
                // Keeps this view model reachable until the setter finishes, like the native
                // handle classes do after their calls.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ChainReferences.
        /// </summary>
        public EntityReferenceViewModelCollection ChainReferences {
            get {
                return m_ChainReferences;
            }
            // Same sequence as EntityReferences, for the second reference list, with the same
            // collection registration.
            private set {
                if (null != value) {
                    RegisterCollectionPropertyDestroyer(new Action<EntityReferenceViewModelCollection>(item => ChainReferences = item));
                }
                // When both the old and new values are null, nothing is raised.
                if (m_ChainReferences != value) {
                    var oldValue = m_ChainReferences;
                    m_ChainReferences = value;
                    RaisePropertyChanged("ChainReferences");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Radius.
        /// </summary>
        public EditableDoubleViewModel Radius {
            get {
                return m_Radius;
            }
            // Example: with Radius holding A, assigning B stores B, raises "Radius", then disposes
            // A. Assigning null skips registration, raises "Radius" and disposes A, leaving the
            // property null.
            private set {
                if (null != value) {
                    // Double-valued children register through the double destroyer, which
                    // JoinTolerance also uses.
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(item => Radius = item));
                }
                if (m_Radius != value) {
                    var oldValue = m_Radius;
                    m_Radius = value;
                    RaisePropertyChanged("Radius");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the MaxRadius.
        /// </summary>
        public EditableStringViewModel MaxRadius {
            get {
                return m_MaxRadius;
            }
            // A string view model rather than a double, so it registers through the string
            // destroyer. The rest of the sequence matches Radius.
            private set {
                if (null != value) {
                    RegisterStringPropertyDestroyer(new Action<EditableStringViewModel>(item => MaxRadius = item));
                }
                // A replaced string view model is disposed right after the "MaxRadius"
                // notification.
                if (m_MaxRadius != value) {
                    var oldValue = m_MaxRadius;
                    m_MaxRadius = value;
                    RaisePropertyChanged("MaxRadius");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the DirectionAs.
        /// </summary>
        public EditableDirectionMethodViewModel DirectionAs {
            get {
                return m_DirectionAs;
            }
            // Holds the nested wrapper for DirectionMethod, whose values are 0 for SelectedSide
            // and 1 for OppositeSide.
            private set {
                if (null != value) {
                    RegisterDirectionMethodDestroyer(new Action<EditableDirectionMethodViewModel>(item => DirectionAs = item));
                }
                // When replaced, the old wrapper's Dispose(bool) override above runs through
                // oldValue.Dispose.
                if (m_DirectionAs != value) {
                    var oldValue = m_DirectionAs;
                    m_DirectionAs = value;
                    RaisePropertyChanged("DirectionAs");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the TrimSurface.
        /// </summary>
        public EditableBoolViewModel TrimSurface {
            get {
                return m_TrimSurface;
            }
            private set {
                // Registration comes before the equality check, so re-assigning the same non-null
                // instance still registers another callback.
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => TrimSurface = item));
                }
                // Boolean options from here to CreateChamfer all share this shape and the bool
                // destroyer registration.
                if (m_TrimSurface != value) {
                    var oldValue = m_TrimSurface;
                    m_TrimSurface = value;
                    RaisePropertyChanged("TrimSurface");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the TrimActionAs.
        /// </summary>
        public EditableOriginalSurfaceMethodViewModel TrimActionAs {
            get {
                return m_TrimActionAs;
            }
            private set {
                // Holds the nested wrapper for OriginalSurfaceMethod, where Delete is 0 and Keep
                // is 1.
                if (null != value) {
                    RegisterOriginalSurfaceMethodDestroyer(new Action<EditableOriginalSurfaceMethodViewModel>(item => TrimActionAs = item));
                }
                // A replaced wrapper goes through its own disposal override, which sets its flag
                // and then calls its base.
                if (m_TrimActionAs != value) {
                    var oldValue = m_TrimActionAs;
                    m_TrimActionAs = value;
                    RaisePropertyChanged("TrimActionAs");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the JoinResults.
        /// </summary>
        public EditableBoolViewModel JoinResults {
            get {
                return m_JoinResults;
            }
            // Boolean option, with the same store, notify and dispose order as TrimSurface.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => JoinResults = item));
                }
                // No notification is raised for an unchanged reference, so re-binding the same
                // instance leaves views untouched.
                if (m_JoinResults != value) {
                    var oldValue = m_JoinResults;
                    m_JoinResults = value;
                    RaisePropertyChanged("JoinResults");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the JoinTolerance.
        /// </summary>
        public EditableDoubleViewModel JoinTolerance {
            get {
                return m_JoinTolerance;
            }
            // Second double-valued child, registered the same way as Radius.
            private set {
                if (null != value) {
                    RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(item => JoinTolerance = item));
                }
                // The old tolerance view model is disposed only after "JoinTolerance" has been
                // raised.
                if (m_JoinTolerance != value) {
                    var oldValue = m_JoinTolerance;
                    m_JoinTolerance = value;
                    RaisePropertyChanged("JoinTolerance");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the AutoPreview.
        /// </summary>
        public EditableBoolViewModel AutoPreview {
            get {
                return m_AutoPreview;
            }
            // The notification name matches the property name exactly, which is what bindings on
            // this property depend on.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => AutoPreview = item));
                }
                if (m_AutoPreview != value) {
                    var oldValue = m_AutoPreview;
                    m_AutoPreview = value;
                    RaisePropertyChanged("AutoPreview");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the CreateFillet.
        /// </summary>
        public EditableBoolViewModel CreateFillet {
            get {
                return m_CreateFillet;
            }
            // Same setter sequence. A null assignment disposes the current value and leaves the
            // property null.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => CreateFillet = item));
                }
                if (m_CreateFillet != value) {
                    var oldValue = m_CreateFillet;
                    m_CreateFillet = value;
                    RaisePropertyChanged("CreateFillet");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the CreateCenter.
        /// </summary>
        public EditableBoolViewModel CreateCenter {
            get {
                return m_CreateCenter;
            }
            // Same setter sequence for another boolean option.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => CreateCenter = item));
                }
                if (m_CreateCenter != value) {
                    var oldValue = m_CreateCenter;
                    m_CreateCenter = value;
                    RaisePropertyChanged("CreateCenter");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the CreateRails.
        /// </summary>
        public EditableBoolViewModel CreateRails {
            get {
                return m_CreateRails;
            }
            // Same setter sequence for another boolean option.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => CreateRails = item));
                }
                if (m_CreateRails != value) {
                    var oldValue = m_CreateRails;
                    m_CreateRails = value;
                    RaisePropertyChanged("CreateRails");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the FindMultiples.
        /// </summary>
        public EditableBoolViewModel FindMultiples {
            get {
                return m_FindMultiples;
            }
            // Same setter sequence for another boolean option.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => FindMultiples = item));
                }
                if (m_FindMultiples != value) {
                    var oldValue = m_FindMultiples;
                    m_FindMultiples = value;
                    RaisePropertyChanged("FindMultiples");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ExtendSurfaces.
        /// </summary>
        public EditableBoolViewModel ExtendSurfaces {
            get {
                return m_ExtendSurfaces;
            }
            // Same setter sequence for another boolean option.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => ExtendSurfaces = item));
                }
                if (m_ExtendSurfaces != value) {
                    var oldValue = m_ExtendSurfaces;
                    m_ExtendSurfaces = value;
                    RaisePropertyChanged("ExtendSurfaces");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the RollOverEdges.
        /// </summary>
        public EditableBoolViewModel RollOverEdges {
            get {
                return m_RollOverEdges;
            }
            // Same setter sequence for another boolean option.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => RollOverEdges = item));
                }
                if (m_RollOverEdges != value) {
                    var oldValue = m_RollOverEdges;
                    m_RollOverEdges = value;
                    RaisePropertyChanged("RollOverEdges");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the CreateChamfer.
        /// </summary>
        public EditableBoolViewModel CreateChamfer {
            get {
                return m_CreateChamfer;
            }
            // Last boolean option in this class. After this, the command properties follow the
            // same order with one change to disposal.
            private set {
                if (null != value) {
                    RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(item => CreateChamfer = item));
                }
                if (m_CreateChamfer != value) {
                    var oldValue = m_CreateChamfer;
                    m_CreateChamfer = value;
                    RaisePropertyChanged("CreateChamfer");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the RemoveSurfaces.
        /// </summary>
        [DisplayName("RemoveSurfaces")]
        public ICommand RemoveSurfacesCommand {
            get {
                return m_RemoveSurfacesCommand;
            }
            // Commands register through the command destroyer and otherwise follow the same store
            // and notify steps as the value properties.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => RemoveSurfacesCommand = item));
                }
                // The raised name includes the Command suffix, while DisplayName carries the
                // shorter label.
                if (m_RemoveSurfacesCommand != value) {
                    var oldValue = m_RemoveSurfacesCommand;
                    m_RemoveSurfacesCommand = value;
                    RaisePropertyChanged("RemoveSurfacesCommand");
                    // ICommand does not extend IDisposable, so the old command is disposed only
                    // when its runtime type implements it, and is otherwise just dropped.
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the SelectSurfaces.
        /// </summary>
        [DisplayName("SelectSurfaces")]
        public ICommand SelectSurfacesCommand {
            get {
                return m_SelectSurfacesCommand;
            }
            // Same command pattern as RemoveSurfacesCommand.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => SelectSurfacesCommand = item));
                }
                // For a replaced command that is not IDisposable, the step after notification does
                // nothing.
                if (m_SelectSurfacesCommand != value) {
                    var oldValue = m_SelectSurfacesCommand;
                    m_SelectSurfacesCommand = value;
                    RaisePropertyChanged("SelectSurfacesCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ReselectSurfaces.
        /// </summary>
        [DisplayName("ReselectSurfaces")]
        public ICommand ReselectSurfacesCommand {
            get {
                return m_ReselectSurfacesCommand;
            }
            // Same command pattern as RemoveSurfacesCommand.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => ReselectSurfacesCommand = item));
                }
                if (m_ReselectSurfacesCommand != value) {
                    var oldValue = m_ReselectSurfacesCommand;
                    m_ReselectSurfacesCommand = value;
                    RaisePropertyChanged("ReselectSurfacesCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the RemoveChains.
        /// </summary>
        [DisplayName("RemoveChains")]
        public ICommand RemoveChainsCommand {
            get {
                return m_RemoveChainsCommand;
            }
            // Same command pattern, for the chain list rather than the surface list.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => RemoveChainsCommand = item));
                }
                if (m_RemoveChainsCommand != value) {
                    var oldValue = m_RemoveChainsCommand;
                    m_RemoveChainsCommand = value;
                    RaisePropertyChanged("RemoveChainsCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the SelectChains.
        /// </summary>
        [DisplayName("SelectChains")]
        public ICommand SelectChainsCommand {
            get {
                return m_SelectChainsCommand;
            }
            // Same command pattern, for the chain list.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => SelectChainsCommand = item));
                }
                if (m_SelectChainsCommand != value) {
                    var oldValue = m_SelectChainsCommand;
                    m_SelectChainsCommand = value;
                    RaisePropertyChanged("SelectChainsCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ReselectChains.
        /// </summary>
        [DisplayName("ReselectChains")]
        public ICommand ReselectChainsCommand {
            get {
                return m_ReselectChainsCommand;
            }
            // Same command pattern, for the chain list.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => ReselectChainsCommand = item));
                }
                if (m_ReselectChainsCommand != value) {
                    var oldValue = m_ReselectChainsCommand;
                    m_ReselectChainsCommand = value;
                    RaisePropertyChanged("ReselectChainsCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the AnalyzeRadius.
        /// </summary>
        [DisplayName("AnalyzeRadius")]
        public ICommand AnalyzeRadiusCommand {
            get {
                return m_AnalyzeRadiusCommand;
            }
            // Same command pattern as RemoveSurfacesCommand.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => AnalyzeRadiusCommand = item));
                }
                if (m_AnalyzeRadiusCommand != value) {
                    var oldValue = m_AnalyzeRadiusCommand;
                    m_AnalyzeRadiusCommand = value;
                    RaisePropertyChanged("AnalyzeRadiusCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Preview.
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand {
            get {
                return m_PreviewCommand;
            }
            // Same command pattern as RemoveSurfacesCommand.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => PreviewCommand = item));
                }
                if (m_PreviewCommand != value) {
                    var oldValue = m_PreviewCommand;
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ListGotFocus.
        /// </summary>
        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand {
            get {
                return m_ListGotFocusCommand;
            }
            // Same command pattern. This one and ListLostFocusCommand form a pair for the surface
            // list.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => ListGotFocusCommand = item));
                }
                if (m_ListGotFocusCommand != value) {
                    var oldValue = m_ListGotFocusCommand;
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ListLostFocus.
        /// </summary>
        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand {
            get {
                return m_ListLostFocusCommand;
            }
            // Counterpart of ListGotFocusCommand, with an identical setter sequence.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => ListLostFocusCommand = item));
                }
                if (m_ListLostFocusCommand != value) {
                    var oldValue = m_ListLostFocusCommand;
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ChainListGotFocus.
        /// </summary>
        [DisplayName("ChainListGotFocus")]
        public ICommand ChainListGotFocusCommand {
            get {
                return m_ChainListGotFocusCommand;
            }
            // Same command pattern. This one and ChainListLostFocusCommand form a pair for the
            // chain list.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => ChainListGotFocusCommand = item));
                }
                if (m_ChainListGotFocusCommand != value) {
                    var oldValue = m_ChainListGotFocusCommand;
                    m_ChainListGotFocusCommand = value;
                    RaisePropertyChanged("ChainListGotFocusCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ChainListLostFocus.
        /// </summary>
        [DisplayName("ChainListLostFocus")]
        public ICommand ChainListLostFocusCommand {
            get {
                return m_ChainListLostFocusCommand;
            }
            // Last command property, with the same setter sequence as the others.
            private set {
                if (null != value) {
                    RegisterCommandDestroyer(new Action<ICommand>(item => ChainListLostFocusCommand = item));
                }
                if (m_ChainListLostFocusCommand != value) {
                    var oldValue = m_ChainListLostFocusCommand;
                    m_ChainListLostFocusCommand = value;
                    RaisePropertyChanged("ChainListLostFocusCommand");
                    var disposable = oldValue as IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// True when the instance has been disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Backing fields for the value properties. Each is written only by its private setter,
        /// which disposes the value it replaces.
        /// </summary>
        private EntityReferenceViewModelCollection m_EntityReferences;
        private EntityReferenceViewModelCollection m_ChainReferences;
        private EditableDoubleViewModel m_Radius;
        private EditableStringViewModel m_MaxRadius;
        private EditableDirectionMethodViewModel m_DirectionAs;
        private EditableBoolViewModel m_TrimSurface;
        private EditableOriginalSurfaceMethodViewModel m_TrimActionAs;
        private EditableBoolViewModel m_JoinResults;
        private EditableDoubleViewModel m_JoinTolerance;
        private EditableBoolViewModel m_AutoPreview;
        private EditableBoolViewModel m_CreateFillet;
        private EditableBoolViewModel m_CreateCenter;
        private EditableBoolViewModel m_CreateRails;
        private EditableBoolViewModel m_FindMultiples;
        private EditableBoolViewModel m_ExtendSurfaces;
        private EditableBoolViewModel m_RollOverEdges;
        private EditableBoolViewModel m_CreateChamfer;
        /// <summary>
        /// Backing fields for the commands. A replaced command is disposed only if it implements
        /// IDisposable.
        /// </summary>
        private ICommand m_RemoveSurfacesCommand;
        private ICommand m_SelectSurfacesCommand;
        private ICommand m_ReselectSurfacesCommand;
        private ICommand m_RemoveChainsCommand;
        private ICommand m_SelectChainsCommand;
        private ICommand m_ReselectChainsCommand;
        private ICommand m_AnalyzeRadiusCommand;
        private ICommand m_PreviewCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;
        private ICommand m_ChainListGotFocusCommand;
        private ICommand m_ChainListLostFocusCommand;
        #endregion
    }
}
