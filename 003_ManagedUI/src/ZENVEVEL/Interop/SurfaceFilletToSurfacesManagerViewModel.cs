/*
 * Wraps a native fillet-to-surfaces manager, reached through a raw pointer, in a bindable view
 * model. The constructor reads each option from the manager into an editable view model. It also
 * wraps each manager action in a command whose body calls the matching native method when
 * executed. Every value and command sits behind a private setter that registers a reassignment
 * callback with the base class, stores the new instance, raises a change notification and then
 * disposes the replaced instance. Two nested classes adapt the manager's trim enums, and teardown
 * runs through Dispose(bool), which sets a flag and forwards to the base class on both branches.
 */
namespace ZENVEVEL.Interop
{
    #region Using directives

    using ManagedUI.Interop;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Security.Permissions;
    using System.Windows;
    using System.Windows.Input;
    using CNCSoftware.MVVM.Commands;
    using MCCoreBase.ViewModels.Entity;

    #endregion

    /// <summary>
    /// This is the view model for the surface fillet to surfaces command.
    /// </summary>
    public partial class SurfaceFilletToSurfacesManagerViewModel : FilletToSurfacesViewModelBase
    {
        #region Nested Classes

        /// <summary>
        /// OriginalSurfaceMethod specifies how to trim unmatched surfaces when trimming two surface sets.
        /// </summary>
        public enum OriginalSurfaceMethod
        {
            /// <summary>
            /// Delete the extra surfaces from a surface set.
            /// </summary>
            Delete,
            /// <summary>
            /// Keep the extra surfaces from a surface set when a match cannot be found.
            /// </summary>
            Keep
        }

        /// <summary>
        /// TrimSurfacesMethod specifies which surface sets to trim.
        /// </summary>
        public enum TrimSurfacesMethod
        {
            /// <summary>
            /// Trim matching surfaces from both sets.
            /// </summary>
            Both,
            /// <summary>
            /// Trim matching surfaces from first set only.
            /// </summary>
            First,
            /// <summary>
            /// Trim matching surfaces from second set only.
            /// </summary>
            Second
        }

        /// <summary>
        /// This is a view model for the OriginalSurfaceMethod enum property.
        /// </summary>
        public class EditableOriginalSurfaceMethodViewModel : SurfaceMethodViewModelBase
        {
            /// <summary>
            /// Records that a disposing call has reached this class; nothing in the class reads it
            /// back, so it does not stop repeated calls from reaching the base.
            /// </summary>
            private Boolean m_IsDisposed;

            /// <summary>
            /// The pointer goes unchanged to the base class. It must stay valid for as long as the
            /// base uses it, because a raw pointer does not keep the memory it points to alive.
            /// </summary>
            public unsafe EditableOriginalSurfaceMethodViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            /// <inheritdoc />
            protected override void Dispose(Boolean disposing)
            {
                // True when called from an explicit dispose, false on the finalizer path; both
                // paths end in a base call, and only this one touches the managed flag.
                if (disposing)
                {
                    try
                    {
                        // The flag flips only on the first disposing call; a second call finds it
                        // set and skips straight to the finally block.
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // Sits in finally so the base releases its state even if the try block
                        // throws; because it is outside the flag check, it runs on every disposing
                        // call, not only the first.
                        base.Dispose(true);
                    }
                }
                else
                {
                    // The finalizer path leaves the flag alone and hands straight to the base with
                    // false, so managed members are not touched from a finalizer thread.
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// This is a view model for the TrimSurfacesMethod enum property.
        /// </summary>
        public class EditableTrimSurfacesMethodViewModel : TrimMethodViewModelBase
        {
            /// <summary>
            /// Same one-way flag as the other nested class: set on the first disposing call, never
            /// cleared, never consulted elsewhere in the shown code.
            /// </summary>
            private Boolean m_IsDisposed;

            /// <summary>
            /// Takes the address of the trim-surfaces enum value and passes it to the base
            /// unchanged. The editable view model therefore works on the manager's storage rather
            /// than on a separate value.
            /// </summary>
            public unsafe EditableTrimSurfacesMethodViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            /// <inheritdoc />
            protected override void Dispose(Boolean disposing)
            {
                // Mirrors the other nested class exactly: the managed flag is handled only when
                // disposing is true.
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
                        // Runs whether or not the flag was already set, so the base sees each
                        // disposing call and must tolerate repeats itself.
                        base.Dispose(true);
                    }
                }
                else
                {
                    // Finalizer path: no managed work here, only the base call with false.
                    base.Dispose(false);
                }
            }
        }

        #endregion


        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each command asks the manager for a selection or an action; the surface sets start
        /// empty.
        /// </summary>
        public unsafe SurfaceFilletToSurfacesManagerViewModel(ISurfaceFilletToSurfacesManager* manager)
            : base(manager)
        {
            // Both surface sets start as new, empty collections. Going through the private setters
            // registers reassignment callbacks for them before any option view model exists.
            SurfaceSet1 = new EntityReferenceViewModelCollection();
            SurfaceSet2 = new EntityReferenceViewModelCollection();
            // Radius, like most options, is read through manager->Options. The few read straight
            // from the manager are CreateVariableFillet, DefaultRadius, FilletBothSides,
            // ExtendSurfaces and the two enum values.
            Radius = new EditableDoubleViewModel(manager->Options.GetRadius());
            // MaxRadius is wrapped as a string view model, not a double, so whatever text the
            // manager supplies is what binds to the view.
            MaxRadius = new EditableStringViewModel(manager->Options.GetMaxRadius());
            // Read from the manager itself rather than from Options, so this value and
            // DefaultRadius below come from a different source than Radius.
            CreateVariableFillet = new EditableBoolViewModel(manager->GetCreateVariableFillet());
            DefaultRadius = new EditableDoubleViewModel(manager->GetDefaultRadius());
            TrimSurface = new EditableBoolViewModel(manager->Options.GetTrimSurface());
            // GetOriginalSurfaceMethod returns a pointer, and the address of its Value member is
            // passed on. The nested view model therefore points into that object and depends on it
            // outliving this view model.
            TrimActionAs = new EditableOriginalSurfaceMethodViewModel(&manager->GetOriginalSurfaceMethod()->Value);
            // Same pattern for the trim-surfaces enum: the address of Value, not a copy, goes to
            // the nested view model.
            TrimOptionAs = new EditableTrimSurfacesMethodViewModel(&manager->GetTrimSurfacesMethod()->Value);
            // JoinResults and JoinTolerance come as a pair from Options, one as a bool and one as
            // a double.
            JoinResults = new EditableBoolViewModel(manager->Options.GetJoinResults());
            JoinTolerance = new EditableDoubleViewModel(manager->Options.GetJoinTolerance());
            AutoPreview = new EditableBoolViewModel(manager->Options.GetAutoPreview());
            // CreateFillet, CreateCenter, CreateRails and FindMultiples all come from Options, one
            // editable bool each.
            CreateFillet = new EditableBoolViewModel(manager->Options.GetCreateFillet());
            CreateCenter = new EditableBoolViewModel(manager->Options.GetCreateCenter());
            CreateRails = new EditableBoolViewModel(manager->Options.GetCreateRails());
            FindMultiples = new EditableBoolViewModel(manager->Options.GetFindMultiples());
            // FilletBothSides and ExtendSurfaces are read directly from the manager, like
            // CreateVariableFillet.
            FilletBothSides = new EditableBoolViewModel(manager->GetFilletBothSides());
            ExtendSurfaces = new EditableBoolViewModel(manager->GetExtendSurfaces());
            RollOverEdges = new EditableBoolViewModel(manager->Options.GetRollOverEdges());
            // CreateChamfer is the last option wrapped; all option view models are in place before
            // any command is built.
            CreateChamfer = new EditableBoolViewModel(manager->Options.GetCreateChamfer());
            // Every command ignores its parameter and dereferences RawNativeModel only when it
            // executes, not here. A command run after that pointer stops being valid would call
            // through a stale pointer.
            RemoveSurfaces1Command = new DelegateCommand<object>(parameter => RawNativeModel->RemoveSurfaces1());
            SelectSurfaces1Command = new DelegateCommand<object>(parameter => RawNativeModel->SelectSurfaces1());
            ReselectSurfaces1Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurfaces1());
            // The second surface set gets the same remove, select and reselect trio as the first,
            // each calling the set-2 method on the manager.
            RemoveSurfaces2Command = new DelegateCommand<object>(parameter => RawNativeModel->RemoveSurfaces2());
            SelectSurfaces2Command = new DelegateCommand<object>(parameter => RawNativeModel->SelectSurfaces2());
            ReselectSurfaces2Command = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurfaces2());
            // ModifyNormals through Preview forward one-to-one to the manager method of the same
            // name, with no argument and no result used.
            ModifyNormalsCommand = new DelegateCommand<object>(parameter => RawNativeModel->ModifyNormals());
            AnalyzeRadiusCommand = new DelegateCommand<object>(parameter => RawNativeModel->AnalyzeRadius());
            MidpointCommand = new DelegateCommand<object>(parameter => RawNativeModel->Midpoint());
            DynamicCommand = new DelegateCommand<object>(parameter => RawNativeModel->Dynamic());
            ModifyCommand = new DelegateCommand<object>(parameter => RawNativeModel->Modify());
            RemoveVertexCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveVertex());
            CycleCommand = new DelegateCommand<object>(parameter => RawNativeModel->Cycle());
            PreviewCommand = new DelegateCommand<object>(parameter => RawNativeModel->Preview());
            // The four focus commands report when list 1 or list 2 gains or loses focus, each
            // calling the matching manager method.
            List1GotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->List1GotFocus());
            List1LostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->List1LostFocus());
            List2GotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->List2GotFocus());
            List2LostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->List2LostFocus());
        }

        #region Disposing Implementations

        /// <summary>
        /// Outer class flag, separate from the nested classes' flags; it is set once and only this
        /// Dispose reads it.
        /// </summary>
        private Boolean m_IsDisposed;

        /// <inheritdoc />
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)  // Call Dispose on your object.
            {
                try
                {
                    // The first disposing call sets the flag; later calls skip it, and none of the
                    // properties here are disposed by this method.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Reached on every disposing call through finally, so the base class runs its
                    // own teardown even when this is a repeat call.
                    base.Dispose(true);  // Call Dispose on your base class.
                }
            }
            else
            {
                // The try block is empty, so the finally always runs; the structure matches the
                // disposing branch but has no managed state to touch on the finalizer path.
                try
                {
                    // No explicit resources to release; but would release here if present.
                }
                finally
                {
                    // Finalizer path: forwards false so the base skips its managed cleanup.
                    base.Dispose(false); // Call Dispose on your base class.
                }
            }
        }

        #endregion

        #region Data Properties

        /// <summary>
        /// Backing fields are written only by their private setters, so each change passes through
        /// callback registration, notification and disposal of the old value.
        /// </summary>
        private EntityReferenceViewModelCollection m_SurfaceSet1;

        private EntityReferenceViewModelCollection m_SurfaceSet2;

        private EditableDoubleViewModel m_Radius;

        private EditableStringViewModel m_MaxRadius;

        private EditableBoolViewModel m_CreateVariableFillet;

        private EditableDoubleViewModel m_DefaultRadius;

        private EditableBoolViewModel m_TrimSurface;

        private EditableOriginalSurfaceMethodViewModel m_TrimActionAs;

        private EditableTrimSurfacesMethodViewModel m_TrimOptionAs;

        private EditableBoolViewModel m_JoinResults;

        private EditableDoubleViewModel m_JoinTolerance;

        private EditableBoolViewModel m_AutoPreview;

        private EditableBoolViewModel m_CreateFillet;

        private EditableBoolViewModel m_CreateCenter;

        private EditableBoolViewModel m_CreateRails;

        private EditableBoolViewModel m_FindMultiples;

        private EditableBoolViewModel m_FilletBothSides;

        private EditableBoolViewModel m_ExtendSurfaces;

        private EditableBoolViewModel m_RollOverEdges;

        /// <summary>
        /// The last option field; its setter follows the same pattern as the others above.
        /// </summary>
        private EditableBoolViewModel m_CreateChamfer;

        /// <summary>
        /// Gets a list of surfaces. These are trimmed if trim option is enabled.
        /// </summary>
        public EntityReferenceViewModelCollection SurfaceSet1
        {
            // Returns whatever the setter last stored; null is possible if a registered callback
            // was invoked with null.
            get { return m_SurfaceSet1; }
            // Private: only the constructor and the registered callback below can replace the
            // collection.
            private set
            {
                // Registration happens only for a non-null value and before the reference check.
                // Re-assigning the same instance therefore registers again without notifying or
                // disposing anything.
                if (value != null)
                {
                    // The callback routes any collection it receives back through this same
                    // setter. Invoking it with null clears the property and disposes the current
                    // set.
                    RegisterEntityCollectionDestroyer(delegate(EntityReferenceViewModelCollection viewModel)
                    {
                        SurfaceSet1 = viewModel;
                    });
                }

                // Captured before the field is overwritten so the replaced collection can still be
                // disposed after listeners have moved on.
                var oldValue = m_SurfaceSet1;
                // Reference equality, not Equals: a different but equal collection still counts as
                // a change and the old one is disposed.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_SurfaceSet1 = value;
                    // Raised after the field is updated and before the old collection is disposed.
                    // Listeners reading the property during the notification get the new instance
                    // while the old one is still usable.
                    RaisePropertyChanged("SurfaceSet1");

                    if (oldValue != null)
                    {
                        // This view model owns the collection it held: once replaced, the old one
                        // is disposed here, so no one else should keep using it.
                        oldValue.Dispose();
                    }
                }
                // Keeps this view model reachable until the setter finishes, so the collector
                // cannot finalize it while it is still in use.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets a list of surfaces. These are trimmed if trim option is enabled.
        /// </summary>
        public EntityReferenceViewModelCollection SurfaceSet2
        {
            get { return m_SurfaceSet2; }
            private set
            {
                // Same rule as SurfaceSet1: only non-null values register a callback, and they
                // register on every assignment.
                if (value != null)
                {
                    // A call to this callback with a new collection swaps set 2 through the normal
                    // path: notify, then dispose the previous collection.
                    RegisterEntityCollectionDestroyer(delegate(EntityReferenceViewModelCollection viewModel)
                    {
                        SurfaceSet2 = viewModel;
                    });
                }

                var oldValue = m_SurfaceSet2;
                // Example: on construction the field is null and the new collection differs, so it
                // is stored, announced, and nothing is disposed because oldValue is null.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_SurfaceSet2 = value;
                    RaisePropertyChanged("SurfaceSet2");

                    if (oldValue != null)
                    {
                        // Disposes the replaced set-2 collection after notification; the set-1
                        // collection is untouched by this setter.
                        oldValue.Dispose();
                    }
                }
                // As in the other setters, this ends the reachability guarantee for the view model
                // at the end of the assignment.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets a radius value. CreateVariableFillet disabled.
        /// </summary>
        public EditableDoubleViewModel Radius
        {
            get { return m_Radius; }
            // Private setter; the constructor's call is the first assignment and the only one
            // shown.
            private set
            {
                if (value != null)
                {
                    // RegisterDoubleDestroyer is used for each double-typed option, while bools,
                    // strings, enums and commands each use their own register method.
                    RegisterDoubleDestroyer(delegate(EditableDoubleViewModel viewModel)
                    {
                        Radius = viewModel;
                    });
                }

                var oldValue = m_Radius;
                // If the callback hands back the instance already held, the reference check fails
                // and nothing is raised or disposed.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_Radius = value;
                    RaisePropertyChanged("Radius");

                    if (oldValue != null)
                    {
                        // The old radius view model is disposed only after the new one is stored
                        // and announced.
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets the maximum radius value. This is the largest value calculated and used for variable radii fillets.
        /// </summary>
        public EditableStringViewModel MaxRadius
        {
            get { return m_MaxRadius; }
            private set
            {
                if (value != null)
                {
                    // The string option is the only one using RegisterStringDestroyer; its
                    // callback funnels back into this setter like the others.
                    RegisterStringDestroyer(delegate(EditableStringViewModel viewModel)
                    {
                        MaxRadius = viewModel;
                    });
                }

                var oldValue = m_MaxRadius;
                // A first assignment sees a null old value, so only the store and notification
                // happen.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_MaxRadius = value;
                    RaisePropertyChanged("MaxRadius");

                    if (oldValue != null)
                    {
                        // Disposing the old string view model follows the notification, so
                        // bindings have already switched.
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Enables creating a variable fillet that varies based on fillet distance.
        /// </summary>
        public EditableBoolViewModel CreateVariableFillet
        {
            get { return m_CreateVariableFillet; }
            private set
            {
                if (value != null)
                {
                    // Bool options all register through RegisterBoolDestroyer with a callback that
                    // reassigns this property.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        CreateVariableFillet = viewModel;
                    });
                }

                var oldValue = m_CreateVariableFillet;
                // Reassignment with a different instance replaces the field, raises
                // CreateVariableFillet and disposes the old one, in that order.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_CreateVariableFillet = value;
                    RaisePropertyChanged("CreateVariableFillet");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets a radius value. This is the default value used to draw a fillet.
        /// </summary>
        public EditableDoubleViewModel DefaultRadius
        {
            get { return m_DefaultRadius; }
            private set
            {
                if (value != null)
                {
                    // DefaultRadius registers through the same double callback type as Radius but
                    // with its own delegate, so each property is reassigned independently.
                    RegisterDoubleDestroyer(delegate(EditableDoubleViewModel viewModel)
                    {
                        DefaultRadius = viewModel;
                    });
                }

                var oldValue = m_DefaultRadius;
                // A null value passing this check clears the property and disposes the previous
                // default-radius view model.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_DefaultRadius = value;
                    RaisePropertyChanged("DefaultRadius");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Perform trimming of surfaces.
        /// </summary>
        public EditableBoolViewModel TrimSurface
        {
            get { return m_TrimSurface; }
            private set
            {
                if (value != null)
                {
                    // TrimSurface follows the bool pattern; nothing in this setter ties it to
                    // TrimActionAs or TrimOptionAs.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        TrimSurface = viewModel;
                    });
                }

                var oldValue = m_TrimSurface;
                // Only a change of reference leads to notification and disposal.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_TrimSurface = value;
                    RaisePropertyChanged("TrimSurface");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets the control of unmatched surfaces in a set. Where surface sets has a different surface count the extras are either deleted or kept.
        /// </summary>
        public EditableOriginalSurfaceMethodViewModel TrimActionAs
        {
            get { return m_TrimActionAs; }
            private set
            {
                if (value != null)
                {
                    // The enum view model type gets its own register method, and its callback
                    // accepts only EditableOriginalSurfaceMethodViewModel instances.
                    RegisterOriginalSurfaceMethodDestroyer(delegate(EditableOriginalSurfaceMethodViewModel viewModel)
                    {
                        TrimActionAs = viewModel;
                    });
                }

                var oldValue = m_TrimActionAs;
                // Replacing TrimActionAs disposes the old nested view model, which runs the nested
                // class's Dispose(true) and its base call.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_TrimActionAs = value;
                    RaisePropertyChanged("TrimActionAs");

                    if (oldValue != null)
                    {
                        // The disposed instance held a pointer into the manager's enum storage.
                        // Disposing it does not free that storage from this side, since nothing
                        // shown here releases it.
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets the control for trimmed surfaces to indicate which set should be trimmed.
        /// </summary>
        public EditableTrimSurfacesMethodViewModel TrimOptionAs
        {
            get { return m_TrimOptionAs; }
            private set
            {
                if (value != null)
                {
                    // Registers with the trim-surfaces method's own register call, so the two enum
                    // properties are reassigned through separate callbacks.
                    RegisterTrimSurfacesMethodDestroyer(delegate(EditableTrimSurfacesMethodViewModel viewModel)
                    {
                        TrimOptionAs = viewModel;
                    });
                }

                var oldValue = m_TrimOptionAs;
                // Reference check as elsewhere; an identical instance changes nothing but is
                // registered again above.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_TrimOptionAs = value;
                    RaisePropertyChanged("TrimOptionAs");

                    if (oldValue != null)
                    {
                        // The old trim-option view model is disposed after listeners learn of the
                        // new one.
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Join new surfaces into actual surfaces. If no surfaces exist one will be added to the part.
        /// </summary>
        public EditableBoolViewModel JoinResults
        {
            get { return m_JoinResults; }
            private set
            {
                if (value != null)
                {
                    // JoinResults registers a bool callback; the setter has no link to
                    // JoinTolerance even though both are read from Options.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        JoinResults = viewModel;
                    });
                }

                var oldValue = m_JoinResults;
                // On a change the field is stored, announced under the name JoinResults, then the
                // old instance is disposed.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_JoinResults = value;
                    RaisePropertyChanged("JoinResults");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets a join quality (i.e. tolerance) value. Default tolerance used.
        /// </summary>
        public EditableDoubleViewModel JoinTolerance
        {
            get { return m_JoinTolerance; }
            private set
            {
                if (value != null)
                {
                    // JoinTolerance is the third double option, registered the same way as Radius
                    // and DefaultRadius.
                    RegisterDoubleDestroyer(delegate(EditableDoubleViewModel viewModel)
                    {
                        JoinTolerance = viewModel;
                    });
                }

                var oldValue = m_JoinTolerance;
                // Passing null clears the tolerance view model and disposes the old one, with no
                // replacement created here.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_JoinTolerance = value;
                    RaisePropertyChanged("JoinTolerance");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Generates a preview of results instead of immediately adding to direct curves/surfaces. This occurs on mouse over changes for force chamfer. Keyboard accelerator default binding w/alt.
        /// </summary>
        public EditableBoolViewModel AutoPreview
        {
            get { return m_AutoPreview; }
            private set
            {
                if (value != null)
                {
                    // AutoPreview registers like the other bools; executing PreviewCommand does
                    // not read this property in the shown code.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        AutoPreview = viewModel;
                    });
                }

                var oldValue = m_AutoPreview;
                // Only a new reference triggers the notify-then-dispose sequence.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_AutoPreview = value;
                    RaisePropertyChanged("AutoPreview");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Create Fillet
        /// </summary>
        public EditableBoolViewModel CreateFillet
        {
            get { return m_CreateFillet; }
            private set
            {
                if (value != null)
                {
                    // CreateFillet, CreateCenter and CreateRails each have their own callback and
                    // backing field despite identical setter bodies.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        CreateFillet = viewModel;
                    });
                }

                var oldValue = m_CreateFillet;
                // The name passed to RaisePropertyChanged must match the property name exactly or
                // bound views will not refresh.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_CreateFillet = value;
                    RaisePropertyChanged("CreateFillet");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Create Center
        /// </summary>
        public EditableBoolViewModel CreateCenter
        {
            get { return m_CreateCenter; }
            private set
            {
                if (value != null)
                {
                    // Same bool registration; the callback reassigns CreateCenter only.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        CreateCenter = viewModel;
                    });
                }

                var oldValue = m_CreateCenter;
                // On a null assignment the field clears, listeners are notified, and the previous
                // CreateCenter view model is disposed.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_CreateCenter = value;
                    RaisePropertyChanged("CreateCenter");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Create Rails
        /// </summary>
        public EditableBoolViewModel CreateRails
        {
            get { return m_CreateRails; }
            private set
            {
                if (value != null)
                {
                    // CreateRails registers its own reassignment callback on every non-null
                    // assignment.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        CreateRails = viewModel;
                    });
                }

                var oldValue = m_CreateRails;
                // No change, no event: identical references leave both the field and the old
                // instance alone.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_CreateRails = value;
                    RaisePropertyChanged("CreateRails");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Find multiple surfaces sharing same edge at additional intersections.
        /// </summary>
        public EditableBoolViewModel FindMultiples
        {
            get { return m_FindMultiples; }
            private set
            {
                if (value != null)
                {
                    // FindMultiples uses the bool callback like its siblings read from Options.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        FindMultiples = viewModel;
                    });
                }

                var oldValue = m_FindMultiples;
                // As elsewhere, the check guards both the notification and the disposal.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_FindMultiples = value;
                    RaisePropertyChanged("FindMultiples");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Fillet shared edges both sides at once. One side onlys fillets the second surfaces selection edges.
        /// </summary>
        public EditableBoolViewModel FilletBothSides
        {
            get { return m_FilletBothSides; }
            private set
            {
                if (value != null)
                {
                    // FilletBothSides is read from the manager directly, but its setter is
                    // identical to those of Options-based bools.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        FilletBothSides = viewModel;
                    });
                }

                var oldValue = m_FilletBothSides;
                // A replacement with a new instance disposes the old one after the change
                // notification.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_FilletBothSides = value;
                    RaisePropertyChanged("FilletBothSides");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Extend fillet beyond standard curve lengths.
        /// </summary>
        public EditableBoolViewModel ExtendSurfaces
        {
            get { return m_ExtendSurfaces; }
            private set
            {
                if (value != null)
                {
                    // ExtendSurfaces registers a callback that sends any received view model back
                    // through this setter.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        ExtendSurfaces = viewModel;
                    });
                }

                var oldValue = m_ExtendSurfaces;
                // Only a different reference is stored; the string passed to the notification
                // matches the property name.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_ExtendSurfaces = value;
                    RaisePropertyChanged("ExtendSurfaces");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Fillet across shared vertices or terminal edges ot end of surfaces boundaries.
        /// </summary>
        public EditableBoolViewModel RollOverEdges
        {
            get { return m_RollOverEdges; }
            private set
            {
                if (value != null)
                {
                    // RollOverEdges follows the bool pattern; registration precedes the equality
                    // check.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        RollOverEdges = viewModel;
                    });
                }

                var oldValue = m_RollOverEdges;
                // A first assignment from the constructor finds null here, so nothing is disposed.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_RollOverEdges = value;
                    RaisePropertyChanged("RollOverEdges");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Generate chamfer rather than fillet. Double click will break and discard preview handles to fillet the chamfer instead. Keyboard accelerator default binding ctrl+alt.
        /// </summary>
        public EditableBoolViewModel CreateChamfer
        {
            get { return m_CreateChamfer; }
            private set
            {
                if (value != null)
                {
                    // CreateChamfer is the last data property; its callback reassigns only
                    // CreateChamfer.
                    RegisterBoolDestroyer(delegate(EditableBoolViewModel viewModel)
                    {
                        CreateChamfer = viewModel;
                    });
                }

                var oldValue = m_CreateChamfer;
                // Store, notify, then dispose: the same order every data property keeps.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    m_CreateChamfer = value;
                    RaisePropertyChanged("CreateChamfer");

                    if (oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        #endregion // Data Properties

        #region Operation Commands

        /// <summary>
        /// Command backing fields are typed as ICommand, so whether an old command can be disposed
        /// is decided at run time in each setter.
        /// </summary>
        private ICommand m_RemoveSurfaces1Command;

        private ICommand m_SelectSurfaces1Command;

        private ICommand m_ReselectSurfaces1Command;

        private ICommand m_RemoveSurfaces2Command;

        private ICommand m_SelectSurfaces2Command;

        private ICommand m_ReselectSurfaces2Command;

        private ICommand m_ModifyNormalsCommand;

        private ICommand m_AnalyzeRadiusCommand;

        private ICommand m_MidpointCommand;

        private ICommand m_DynamicCommand;

        private ICommand m_ModifyCommand;

        private ICommand m_RemoveVertexCommand;

        private ICommand m_CycleCommand;

        private ICommand m_PreviewCommand;

        private ICommand m_List1GotFocusCommand;

        private ICommand m_List1LostFocusCommand;

        private ICommand m_List2GotFocusCommand;

        private ICommand m_List2LostFocusCommand;

        /// <summary>
        /// Remove Surfaces 1
        /// </summary>
        [DisplayName("RemoveSurfaces1")]
        public ICommand RemoveSurfaces1Command
        {
            // Returns the DelegateCommand the constructor built unless a registered callback has
            // replaced it.
            get { return m_RemoveSurfaces1Command; }
            private set
            {
                if (value != null)
                {
                    // Commands register through RegisterCommandDestroyer with a callback that
                    // reassigns this property, mirroring the data properties.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        RemoveSurfaces1Command = command;
                    });
                }

                var oldValue = m_RemoveSurfaces1Command;
                // As with data properties, only a change of reference reaches notification and
                // disposal.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    // Holds the old command in a second local before the field is overwritten; it
                    // is the same reference as oldValue.
                    var oldCommandInstance_ = oldValue;
                    m_RemoveSurfaces1Command = value;
                    RaisePropertyChanged("RemoveSurfaces1Command");
                    // ICommand does not extend IDisposable, so the old command is disposed only if
                    // its runtime type implements it; otherwise it is simply dropped.
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                // Keeps the view model reachable until the command assignment completes.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Select Surfaces 1
        /// </summary>
        [DisplayName("SelectSurfaces1")]
        public ICommand SelectSurfaces1Command
        {
            get { return m_SelectSurfaces1Command; }
            private set
            {
                if (value != null)
                {
                    // Select commands register exactly like remove commands; the callback
                    // reassigns SelectSurfaces1Command.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        SelectSurfaces1Command = command;
                    });
                }

                var oldValue = m_SelectSurfaces1Command;
                // Example: at construction the field is null, so the new command is stored,
                // announced, and the null-checked cast skips disposal.
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_SelectSurfaces1Command = value;
                    RaisePropertyChanged("SelectSurfaces1Command");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// ReselectSurfaces 1
        /// </summary>
        [DisplayName("ReselectSurfaces1")]
        public ICommand ReselectSurfaces1Command
        {
            get { return m_ReselectSurfaces1Command; }
            private set
            {
                if (value != null)
                {
                    // Reselect for set 1 registers its own callback on each non-null assignment.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        ReselectSurfaces1Command = command;
                    });
                }

                var oldValue = m_ReselectSurfaces1Command;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_ReselectSurfaces1Command = value;
                    RaisePropertyChanged("ReselectSurfaces1Command");
                    // A replaced command not implementing IDisposable leaves this variable null
                    // and the branch below is skipped.
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Remove Surfaces 2
        /// </summary>
        [DisplayName("RemoveSurfaces2")]
        public ICommand RemoveSurfaces2Command
        {
            get { return m_RemoveSurfaces2Command; }
            private set
            {
                if (value != null)
                {
                    // Remove for set 2 follows the same register, compare, notify and
                    // dispose-if-possible steps.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        RemoveSurfaces2Command = command;
                    });
                }

                var oldValue = m_RemoveSurfaces2Command;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_RemoveSurfaces2Command = value;
                    RaisePropertyChanged("RemoveSurfaces2Command");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Select Surfaces 2
        /// </summary>
        [DisplayName("SelectSurfaces2")]
        public ICommand SelectSurfaces2Command
        {
            get { return m_SelectSurfaces2Command; }
            private set
            {
                if (value != null)
                {
                    // Registering happens before the check, so reassigning the same select command
                    // still adds a callback.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        SelectSurfaces2Command = command;
                    });
                }

                var oldValue = m_SelectSurfaces2Command;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_SelectSurfaces2Command = value;
                    RaisePropertyChanged("SelectSurfaces2Command");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reselect Surfaces 2
        /// </summary>
        [DisplayName("ReselectSurfaces2")]
        public ICommand ReselectSurfaces2Command
        {
            get { return m_ReselectSurfaces2Command; }
            private set
            {
                if (value != null)
                {
                    // Reselect for set 2 uses its own callback and backing field.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        ReselectSurfaces2Command = command;
                    });
                }

                var oldValue = m_ReselectSurfaces2Command;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_ReselectSurfaces2Command = value;
                    RaisePropertyChanged("ReselectSurfaces2Command");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Modify Normals
        /// </summary>
        [DisplayName("ModifyNormals")]
        public ICommand ModifyNormalsCommand
        {
            get { return m_ModifyNormalsCommand; }
            private set
            {
                if (value != null)
                {
                    // ModifyNormalsCommand registers like every other command; executing it
                    // ignores its parameter.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        ModifyNormalsCommand = command;
                    });
                }

                var oldValue = m_ModifyNormalsCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_ModifyNormalsCommand = value;
                    // The notification uses the property's full name, including the Command
                    // suffix, not the DisplayName value.
                    RaisePropertyChanged("ModifyNormalsCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Analyze Radius
        /// </summary>
        [DisplayName("AnalyzeRadius")]
        public ICommand AnalyzeRadiusCommand
        {
            get { return m_AnalyzeRadiusCommand; }
            private set
            {
                if (value != null)
                {
                    // AnalyzeRadiusCommand registers through the shared command register method.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        AnalyzeRadiusCommand = command;
                    });
                }

                var oldValue = m_AnalyzeRadiusCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_AnalyzeRadiusCommand = value;
                    RaisePropertyChanged("AnalyzeRadiusCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Midpoint
        /// </summary>
        [DisplayName("Midpoint")]
        public ICommand MidpointCommand
        {
            get { return m_MidpointCommand; }
            private set
            {
                if (value != null)
                {
                    // MidpointCommand follows the same setter; replacing it disposes the old
                    // command only when it is disposable.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        MidpointCommand = command;
                    });
                }

                var oldValue = m_MidpointCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_MidpointCommand = value;
                    RaisePropertyChanged("MidpointCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Dynamic
        /// </summary>
        [DisplayName("Dynamic")]
        public ICommand DynamicCommand
        {
            get { return m_DynamicCommand; }
            private set
            {
                if (value != null)
                {
                    // DynamicCommand registers a reassignment callback on each non-null
                    // assignment.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        DynamicCommand = command;
                    });
                }

                var oldValue = m_DynamicCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_DynamicCommand = value;
                    RaisePropertyChanged("DynamicCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Modify
        /// </summary>
        [DisplayName("Modify")]
        public ICommand ModifyCommand
        {
            get { return m_ModifyCommand; }
            private set
            {
                if (value != null)
                {
                    // ModifyCommand is distinct from ModifyNormalsCommand, with its own field,
                    // callback and notification name.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        ModifyCommand = command;
                    });
                }

                var oldValue = m_ModifyCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_ModifyCommand = value;
                    RaisePropertyChanged("ModifyCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Remove Vertex
        /// </summary>
        [DisplayName("RemoveVertex")]
        public ICommand RemoveVertexCommand
        {
            get { return m_RemoveVertexCommand; }
            private set
            {
                if (value != null)
                {
                    // RemoveVertexCommand uses the same register, compare, notify and
                    // dispose-if-possible sequence.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        RemoveVertexCommand = command;
                    });
                }

                var oldValue = m_RemoveVertexCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_RemoveVertexCommand = value;
                    RaisePropertyChanged("RemoveVertexCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Cycle
        /// </summary>
        [DisplayName("Cycle")]
        public ICommand CycleCommand
        {
            get { return m_CycleCommand; }
            private set
            {
                if (value != null)
                {
                    // CycleCommand's callback reassigns only CycleCommand.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        CycleCommand = command;
                    });
                }

                var oldValue = m_CycleCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_CycleCommand = value;
                    RaisePropertyChanged("CycleCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Preview
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get { return m_PreviewCommand; }
            private set
            {
                if (value != null)
                {
                    // PreviewCommand follows the shared command setter; it does not check
                    // AutoPreview.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        PreviewCommand = command;
                    });
                }

                var oldValue = m_PreviewCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// List 1 GotFocus
        /// </summary>
        [DisplayName("List1GotFocus")]
        public ICommand List1GotFocusCommand
        {
            get { return m_List1GotFocusCommand; }
            private set
            {
                if (value != null)
                {
                    // The focus commands register like the action commands; each list has a
                    // separate got-focus and lost-focus command.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        List1GotFocusCommand = command;
                    });
                }

                var oldValue = m_List1GotFocusCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_List1GotFocusCommand = value;
                    RaisePropertyChanged("List1GotFocusCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// List 1 LostFocus
        /// </summary>
        [DisplayName("List1LostFocus")]
        public ICommand List1LostFocusCommand
        {
            get { return m_List1LostFocusCommand; }
            private set
            {
                if (value != null)
                {
                    // List 1's lost-focus command pairs with List1GotFocusCommand but shares no
                    // state with it here.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        List1LostFocusCommand = command;
                    });
                }

                var oldValue = m_List1LostFocusCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_List1LostFocusCommand = value;
                    RaisePropertyChanged("List1LostFocusCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// List 2 GotFocus
        /// </summary>
        [DisplayName("List2GotFocus")]
        public ICommand List2GotFocusCommand
        {
            get { return m_List2GotFocusCommand; }
            private set
            {
                if (value != null)
                {
                    // List 2's got-focus command registers its own callback.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        List2GotFocusCommand = command;
                    });
                }

                var oldValue = m_List2GotFocusCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_List2GotFocusCommand = value;
                    RaisePropertyChanged("List2GotFocusCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// List 2 LostFocus
        /// </summary>
        [DisplayName("List2LostFocus")]
        public ICommand List2LostFocusCommand
        {
            get { return m_List2LostFocusCommand; }
            private set
            {
                if (value != null)
                {
                    // Last command; its setter ends, like all others, with the reachability guard.
                    RegisterCommandDestroyer(delegate(ICommand command)
                    {
                        List2LostFocusCommand = command;
                    });
                }

                var oldValue = m_List2LostFocusCommand;
                if (!Object.ReferenceEquals(oldValue, value))
                {
                    var oldCommandInstance_ = oldValue;
                    m_List2LostFocusCommand = value;
                    RaisePropertyChanged("List2LostFocusCommand");
                    var oldValueAsDisposable = oldCommandInstance_ as IDisposable;
                    if (oldValueAsDisposable != null)
                    {
                        oldValueAsDisposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        #endregion // Operation Commands
    }
}
