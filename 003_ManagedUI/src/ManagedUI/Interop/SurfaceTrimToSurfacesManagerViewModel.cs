using System;
using System.Runtime.InteropServices;
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Input;
    using System;
    using System.Runtime.InteropServices;
    using ManagedUI.Interop;
    using System.Windows.Input;
    using System.ComponentModel;

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Exposes two surface lists, the trim side option, four boolean options and twelve commands.
    /// Each child property follows the same rule: registering a destroyer on a non-null assignment,
    /// and disposing the replaced value after notification.
    /// </summary>
    public class SurfaceTrimToSurfacesManagerViewModel : TrimSurfacesDialogViewModel {
        
        public class EditableTrimMethodViewModel : ManagedUI.Interop.EnumValueViewModel {
            
            private bool m_IsDisposed;
            
            /// <summary>
            /// Only marks this instance disposed. All native release happens in the base classes.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
                if (A_0) {
                    try {
                        if ((this.m_IsDisposed == false)) {
                            this.m_IsDisposed = true;
                        }
                    }
                    finally {
                        base.Dispose(true);
                    }
                }
                else {
                    try {
                    }
                    finally {
                        base.Dispose(false);
                    }
                }
            }
        }
        
        private System.Windows.Input.ICommand m_RemoveSurfaces1Command;
        
        private System.Windows.Input.ICommand m_KeepSideSurfaces1Command;
        
        private System.Windows.Input.ICommand m_SelectSurfaces1Command;
        
        private System.Windows.Input.ICommand m_ReselectSurfaces1Command;
        
        private System.Windows.Input.ICommand m_RemoveSurfaces2Command;
        
        private System.Windows.Input.ICommand m_KeepSideSurfaces2Command;
        
        private System.Windows.Input.ICommand m_SelectSurfaces2Command;
        
        private System.Windows.Input.ICommand m_ReselectSurfaces2Command;
        
        private System.Windows.Input.ICommand m_List1GotFocusCommand;
        
        private System.Windows.Input.ICommand m_List1LostFocusCommand;
        
        private System.Windows.Input.ICommand m_List2GotFocusCommand;
        
        private System.Windows.Input.ICommand m_List2LostFocusCommand;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Both surface sets are owned by this view model. Replacing either one disposes the
        /// previous collection.
        /// </summary>
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_SurfaceSet1;
        
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_SurfaceSet2;
        
        private ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel m_TrimOptionAs;
        private ManagedUI.Interop.EditableBoolViewModel m_ExtendCurvesToEdge;
        
        private ManagedUI.Interop.EditableBoolViewModel m_SplitModel;
        
        private ManagedUI.Interop.EditableBoolViewModel m_UseCurrentAttributes;
        
        private ManagedUI.Interop.EditableBoolViewModel m_KeepOriginalSurface;
        
        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection SurfaceSet1 {
            get {
                return this.m_SurfaceSet1;
            }
            // Uses RegisterEntityReferencesDestroyer rather than the command list, so at release
            // this is reset to null through the base class's property destroyer list, not through
            // the command chain.
            private set {
                if ((((object)(value)) != null)) {
                    this.RegisterEntityReferencesDestroyer(new System.Action<MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection>(collection => this.SurfaceSet1 = collection));
                }
                MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValueDisposable_1;
                // Compared by reference with object casts, so any user-defined equality on the
                // collection type is bypassed.
                if ((((object)(this.m_SurfaceSet1)) != ((object)(value)))) {
                    MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue_1 = this.m_SurfaceSet1;
                    this.m_SurfaceSet1 = value;
                    this.RaisePropertyChanged("SurfaceSet1");
                    oldValueDisposable_1 = oldValue_1;
                    if ((((object)(oldValueDisposable_1)) != null)) {
                        ((System.IDisposable)(oldValueDisposable_1)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection SurfaceSet2 {
            get {
                return this.m_SurfaceSet2;
            }
            private set {
                if ((((object)(value)) != null)) {
                    this.RegisterEntityReferencesDestroyer(new System.Action<MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection>(collection => this.SurfaceSet2 = collection));
                }
                MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValueDisposable_1;
                if ((((object)(this.m_SurfaceSet2)) != ((object)(value)))) {
                    MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue_1 = this.m_SurfaceSet2;
                    this.m_SurfaceSet2 = value;
                    this.RaisePropertyChanged("SurfaceSet2");
                    oldValueDisposable_1 = oldValue_1;
                    if ((((object)(oldValueDisposable_1)) != null)) {
                        ((System.IDisposable)(oldValueDisposable_1)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel TrimOptionAs {
            get {
                return this.m_TrimOptionAs;
            }
            // A non-null assignment registers a destroyer, so at release this is reset to null and
            // the old trim method view model is disposed after PropertyChanged.
            private set {
                if ((value != null)) {
                    this.RegisterTrimMethodDestroyer(new System.Action<EditableTrimMethodViewModel>(viewModel => this.TrimOptionAs = viewModel));
                }
                ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel oldValueDisposable_1;
                if ((((object)(this.m_TrimOptionAs)) != ((object)(value)))) {
                    ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.EditableTrimMethodViewModel oldValue_1 = this.m_TrimOptionAs;
                    this.m_TrimOptionAs = value;
                    this.RaisePropertyChanged("TrimOptionAs");
                    oldValueDisposable_1 = oldValue_1;
                    if ((oldValueDisposable_1 != null)) {
                        ((System.IDisposable)(oldValueDisposable_1)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel ExtendCurvesToEdge {
            get {
                return this.m_ExtendCurvesToEdge;
            }
            // Each boolean option follows the same ownership rule. The replaced
            // EditableBoolViewModel is disposed after listeners are notified.
            private set {
                if ((((object)(value)) != null)) {
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.ExtendCurvesToEdge = viewModel));
                }
                ManagedUI.Interop.EditableBoolViewModel oldValueDisposable_1;
                if ((((object)(this.m_ExtendCurvesToEdge)) != ((object)(value)))) {
                    ManagedUI.Interop.EditableBoolViewModel oldValue_1 = this.m_ExtendCurvesToEdge;
                    this.m_ExtendCurvesToEdge = value;
                    this.RaisePropertyChanged("ExtendCurvesToEdge");
                    oldValueDisposable_1 = oldValue_1;
                    if ((((object)(oldValueDisposable_1)) != null)) {
                        ((System.IDisposable)(oldValueDisposable_1)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel SplitModel {
            get {
                return this.m_SplitModel;
            }
            private set {
                if ((((object)(value)) != null)) {
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.SplitModel = viewModel));
                }
                ManagedUI.Interop.EditableBoolViewModel oldValueDisposable_1;
                if ((((object)(this.m_SplitModel)) != ((object)(value)))) {
                    ManagedUI.Interop.EditableBoolViewModel oldValue_1 = this.m_SplitModel;
                    this.m_SplitModel = value;
                    this.RaisePropertyChanged("SplitModel");
                    oldValueDisposable_1 = oldValue_1;
                    if ((((object)(oldValueDisposable_1)) != null)) {
                        ((System.IDisposable)(oldValueDisposable_1)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel UseCurrentAttributes {
            get {
                return this.m_UseCurrentAttributes;
            }
            private set {
                if ((((object)(value)) != null)) {
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.UseCurrentAttributes = viewModel));
                }
                ManagedUI.Interop.EditableBoolViewModel oldValueDisposable_1;
                if ((((object)(this.m_UseCurrentAttributes)) != ((object)(value)))) {
                    ManagedUI.Interop.EditableBoolViewModel oldValue_1 = this.m_UseCurrentAttributes;
                    this.m_UseCurrentAttributes = value;
                    this.RaisePropertyChanged("UseCurrentAttributes");
                    oldValueDisposable_1 = oldValue_1;
                    if ((((object)(oldValueDisposable_1)) != null)) {
                        ((System.IDisposable)(oldValueDisposable_1)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel KeepOriginalSurface {
            get {
                return this.m_KeepOriginalSurface;
            }
            private set {
                if ((((object)(value)) != null)) {
                    this.RegisterBoolPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.KeepOriginalSurface = viewModel));
                }
                ManagedUI.Interop.EditableBoolViewModel oldValueDisposable_1;
                if ((((object)(this.m_KeepOriginalSurface)) != ((object)(value)))) {
                    ManagedUI.Interop.EditableBoolViewModel oldValue_1 = this.m_KeepOriginalSurface;
                    this.m_KeepOriginalSurface = value;
                    this.RaisePropertyChanged("KeepOriginalSurface");
                    oldValueDisposable_1 = oldValue_1;
                    if ((((object)(oldValueDisposable_1)) != null)) {
                        ((System.IDisposable)(oldValueDisposable_1)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("RemoveSurfaces1")]
        public System.Windows.Input.ICommand RemoveSurfaces1Command {
            get {
                return this.m_RemoveSurfaces1Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.RemoveSurfaces1Command = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_RemoveSurfaces1Command != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_RemoveSurfaces1Command;
                    this.m_RemoveSurfaces1Command = value;
                    this.RaisePropertyChanged("RemoveSurfaces1Command");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("KeepSideSurfaces1")]
        public System.Windows.Input.ICommand KeepSideSurfaces1Command {
            get {
                return this.m_KeepSideSurfaces1Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.KeepSideSurfaces1Command = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_KeepSideSurfaces1Command != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_KeepSideSurfaces1Command;
                    this.m_KeepSideSurfaces1Command = value;
                    this.RaisePropertyChanged("KeepSideSurfaces1Command");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("SelectSurfaces1")]
        public System.Windows.Input.ICommand SelectSurfaces1Command {
            get {
                return this.m_SelectSurfaces1Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.SelectSurfaces1Command = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_SelectSurfaces1Command != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_SelectSurfaces1Command;
                    this.m_SelectSurfaces1Command = value;
                    this.RaisePropertyChanged("SelectSurfaces1Command");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("ReselectSurfaces1")]
        public System.Windows.Input.ICommand ReselectSurfaces1Command {
            get {
                return this.m_ReselectSurfaces1Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.ReselectSurfaces1Command = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_ReselectSurfaces1Command != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_ReselectSurfaces1Command;
                    this.m_ReselectSurfaces1Command = value;
                    this.RaisePropertyChanged("ReselectSurfaces1Command");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("RemoveSurfaces2")]
        public System.Windows.Input.ICommand RemoveSurfaces2Command {
            get {
                return this.m_RemoveSurfaces2Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.RemoveSurfaces2Command = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_RemoveSurfaces2Command != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_RemoveSurfaces2Command;
                    this.m_RemoveSurfaces2Command = value;
                    this.RaisePropertyChanged("RemoveSurfaces2Command");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("KeepSideSurfaces2")]
        public System.Windows.Input.ICommand KeepSideSurfaces2Command {
            get {
                return this.m_KeepSideSurfaces2Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.KeepSideSurfaces2Command = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_KeepSideSurfaces2Command != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_KeepSideSurfaces2Command;
                    this.m_KeepSideSurfaces2Command = value;
                    this.RaisePropertyChanged("KeepSideSurfaces2Command");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("SelectSurfaces2")]
        public System.Windows.Input.ICommand SelectSurfaces2Command {
            get {
                return this.m_SelectSurfaces2Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.SelectSurfaces2Command = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_SelectSurfaces2Command != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_SelectSurfaces2Command;
                    this.m_SelectSurfaces2Command = value;
                    this.RaisePropertyChanged("SelectSurfaces2Command");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("ReselectSurfaces2")]
        public System.Windows.Input.ICommand ReselectSurfaces2Command {
            get {
                return this.m_ReselectSurfaces2Command;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.ReselectSurfaces2Command = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_ReselectSurfaces2Command != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_ReselectSurfaces2Command;
                    this.m_ReselectSurfaces2Command = value;
                    this.RaisePropertyChanged("ReselectSurfaces2Command");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("List1GotFocus")]
        public System.Windows.Input.ICommand List1GotFocusCommand {
            get {
                return this.m_List1GotFocusCommand;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.List1GotFocusCommand = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_List1GotFocusCommand != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_List1GotFocusCommand;
                    this.m_List1GotFocusCommand = value;
                    this.RaisePropertyChanged("List1GotFocusCommand");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("List1LostFocus")]
        public System.Windows.Input.ICommand List1LostFocusCommand {
            get {
                return this.m_List1LostFocusCommand;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.List1LostFocusCommand = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_List1LostFocusCommand != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_List1LostFocusCommand;
                    this.m_List1LostFocusCommand = value;
                    this.RaisePropertyChanged("List1LostFocusCommand");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("List2GotFocus")]
        public System.Windows.Input.ICommand List2GotFocusCommand {
            get {
                return this.m_List2GotFocusCommand;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.List2GotFocusCommand = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_List2GotFocusCommand != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_List2GotFocusCommand;
                    this.m_List2GotFocusCommand = value;
                    this.RaisePropertyChanged("List2GotFocusCommand");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [DisplayName("List2LostFocus")]
        public System.Windows.Input.ICommand List2LostFocusCommand {
            get {
                return this.m_List2LostFocusCommand;
            }
            private set {
                if ((value != null)) {
                    this.RegisterCommandDestroyer(new System.Action<ICommand>(command => this.List2LostFocusCommand = command));
                }
                System.IDisposable oldValueDisposable_1;
                if ((this.m_List2LostFocusCommand != value)) {
                    System.Windows.Input.ICommand oldValue_1 = this.m_List2LostFocusCommand;
                    this.m_List2LostFocusCommand = value;
                    this.RaisePropertyChanged("List2LostFocusCommand");
                    oldValueDisposable_1 = (oldValue_1 as System.IDisposable);
                    if ((oldValueDisposable_1 != null)) {
                        oldValueDisposable_1.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Sets only the flag, then lets the base dispose the children. Children are cleared
        /// through the registered destroyers, so any new child property needs its own register call
        /// in its setter, or it will not be released.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                try {
                    if ((this.m_IsDisposed == false)) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
        
        /// <summary>
        /// Which group of surfaces the trim applies to. The numeric values must stay as they are,
        /// because OnAssignValueCommand also accepts numeric strings.
        /// </summary>
        public enum TrimMethod : int {
            Both = 0,
            First = 1,
            Second = 2,
        }
    }
}
