/*
 * Extends DialogViewModel12 with the state of a slicing dialog: two editable doubles, three
 * editable booleans, an entity reference collection, a plane selector, a modal content stack and
 * fourteen ICommand fields. Bindings get read access to each command and to EntityReferences and
 * ModalContentStack. Each of these values has a private destroyer that sets m_InPropertyDestroyer,
 * nulls the field, raises PropertyChanged under the property's name and then disposes the old
 * value. Dispose(bool) sets this class's own flag and always passes the call on to
 * DialogViewModel12, whose chain ends in NativeModelViewModel5 releasing the native handles.
 */
namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using MCCoreBase.ViewModels.Entity;
    using MCCoreBase.ViewModels.Planes;
    using ManagedUI.Interop;
    
    public class WireframeCurveSliceManagerViewModel : ZENVEVEL.ViewModels.DialogViewModel12
    {
        
        /// <summary>
        /// This override sits at the top of the Dispose chain: the inherited public Dispose() calls
        /// Dispose(true) virtually, lands here first, then goes to DialogViewModel12, then to the
        /// native release.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Touches only this class's private m_IsDisposed, which is separate from the
                    // base classes' private fields of the same name; a repeated call keeps it true
                    // and still reaches the base.
                    if ((this.m_IsDisposed == false))
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    // The finally guarantees that DialogViewModel12's Dispose(true), and the
                    // native release below it, run even if the flag update throws.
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
                    // With false the whole chain does no cleanup, since NativeModelViewModel5 only
                    // releases resources on true.
                    base.Dispose(false);
                }
            }
        }
        
        private bool m_IsDisposed = false;
        
        /// <summary>
        /// Editable number announced as Spacing; DestroySpacingProperty releases it through a
        /// direct IDisposable cast.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_Spacing;
        
        /// <summary>
        /// Editable number announced as Offset and released by DestroyOffsetProperty.
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_Offset;
        
        /// <summary>
        /// Collection exposed by EntityReferences; DestroyEntityReferencesProperty nulls and
        /// disposes it.
        /// </summary>
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences;
        
        /// <summary>
        /// This and the two boolean fields after it are announced as JoinCurvesIntoEntity,
        /// CreatePlaneAtSlice and FindMultipleSolutions, each with its own destroyer.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_JoinCurvesIntoEntity;
        
        private ManagedUI.Interop.EditableBoolViewModel m_CreatePlaneAtSlice;
        
        private ManagedUI.Interop.EditableBoolViewModel m_FindMultipleSolutions;
        
        /// <summary>
        /// Plane selection view model, cleared and disposed by DestroyPlaneSelectorProperty.
        /// </summary>
        private MCCoreBase.ViewModels.Planes.PlaneSelectionViewModel m_PlaneSelector;
        
        /// <summary>
        /// Stack exposed by ModalContentStack and released by DestroyModalContentStackProperty.
        /// </summary>
        private ManagedUI.Interop.ModalContentBaseViewModelStack m_ModalContentStack;
        
        /// <summary>
        /// Fourteen command fields follow; each has a read-only property whose DisplayName equals
        /// its name and a destroyer that nulls it and, if it is disposable, disposes it.
        /// </summary>
        private System.Windows.Input.ICommand m_PlaneNameGotFocusCommand;
        
        private System.Windows.Input.ICommand m_PlaneNameLostFocusCommand;
        
        private System.Windows.Input.ICommand m_SelectGeometryCommand;
        
        private System.Windows.Input.ICommand m_ReselectGeometryCommand;
        
        private System.Windows.Input.ICommand m_RemoveGeometryCommand;
        
        private System.Windows.Input.ICommand m_ListGotFocusCommand;
        
        private System.Windows.Input.ICommand m_ListLostFocusCommand;
        
        private System.Windows.Input.ICommand m_AlongAxisCommand;
        
        private System.Windows.Input.ICommand m_DynamicCommand;
        
        private System.Windows.Input.ICommand m_LineCommand;
        
        private System.Windows.Input.ICommand m_ThreePointsCommand;
        
        private System.Windows.Input.ICommand m_EntitiesCommand;
        
        private System.Windows.Input.ICommand m_NormalCommand;
        
        private System.Windows.Input.ICommand m_ListCommand;
        
        /// <summary>
        /// DisplayName gives the label a property grid shows; it matches the string the destroyer
        /// passes to RaisePropertyChanged.
        /// </summary>
        [System.ComponentModel.DisplayNameAttribute("PlaneNameGotFocusCommand")]
        public System.Windows.Input.ICommand PlaneNameGotFocusCommand
        {
            get
            {
                // Null until assigned, and null again after
                // DestroyPlaneNameGotFocusCommandProperty runs.
                return this.m_PlaneNameGotFocusCommand;
            }
        }
        
        private void DestroyPlaneNameGotFocusCommandProperty()
        {
            // Set before the notification below, so any handler that reads m_InPropertyDestroyer
            // during the raise already sees true.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_PlaneNameGotFocusCommand;
            this.m_PlaneNameGotFocusCommand = null;
            // Raising before disposal lets bound controls drop their reference to the old command
            // while it is still usable.
            this.RaisePropertyChanged("PlaneNameGotFocusCommand");
            // A command that is not IDisposable yields null here; clearing the field is then its
            // only release.
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            // KeepAlive keeps this view model reachable until the teardown, including the Dispose
            // call above, has finished.
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("PlaneNameLostFocusCommand")]
        public System.Windows.Input.ICommand PlaneNameLostFocusCommand
        {
            get
            {
                // Returns the backing field directly, with no lazy creation.
                return this.m_PlaneNameLostFocusCommand;
            }
        }
        
        private void DestroyPlaneNameLostFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_PlaneNameLostFocusCommand;
            // Clearing the field before the raise means a listener that re-reads
            // PlaneNameLostFocusCommand during the event gets null.
            this.m_PlaneNameLostFocusCommand = null;
            this.RaisePropertyChanged("PlaneNameLostFocusCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("SelectGeometryCommand")]
        public System.Windows.Input.ICommand SelectGeometryCommand
        {
            get
            {
                return this.m_SelectGeometryCommand;
            }
        }
        
        /// <summary>
        /// Calling this twice is harmless: the second run finds the field null, raises
        /// PropertyChanged again, and skips disposal because null as IDisposable is null.
        /// </summary>
        private void DestroySelectGeometryCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_SelectGeometryCommand;
            this.m_SelectGeometryCommand = null;
            this.RaisePropertyChanged("SelectGeometryCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                // Disposal comes last, after listeners have already moved off the old command.
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("ReselectGeometryCommand")]
        public System.Windows.Input.ICommand ReselectGeometryCommand
        {
            get
            {
                // Null until assigned and after its destroyer has run.
                return this.m_ReselectGeometryCommand;
            }
        }
        
        private void DestroyReselectGeometryCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_ReselectGeometryCommand;
            this.m_ReselectGeometryCommand = null;
            this.RaisePropertyChanged("ReselectGeometryCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("RemoveGeometryCommand")]
        public System.Windows.Input.ICommand RemoveGeometryCommand
        {
            get
            {
                return this.m_RemoveGeometryCommand;
            }
        }
        
        private void DestroyRemoveGeometryCommandProperty()
        {
            // Follows the same flag, clear, notify, dispose sequence as the other command
            // destroyers.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_RemoveGeometryCommand;
            this.m_RemoveGeometryCommand = null;
            this.RaisePropertyChanged("RemoveGeometryCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("ListGotFocusCommand")]
        public System.Windows.Input.ICommand ListGotFocusCommand
        {
            get
            {
                return this.m_ListGotFocusCommand;
            }
        }
        
        private void DestroyListGotFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_ListGotFocusCommand;
            this.m_ListGotFocusCommand = null;
            // The property name string must match the ListGotFocusCommand property exactly, or
            // bindings will not refresh.
            this.RaisePropertyChanged("ListGotFocusCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("ListLostFocusCommand")]
        public System.Windows.Input.ICommand ListLostFocusCommand
        {
            get
            {
                return this.m_ListLostFocusCommand;
            }
        }
        
        private void DestroyListLostFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_ListLostFocusCommand;
            this.m_ListLostFocusCommand = null;
            // Notification precedes disposal so no binding is left holding a disposed command.
            this.RaisePropertyChanged("ListLostFocusCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("AlongAxisCommand")]
        public System.Windows.Input.ICommand AlongAxisCommand
        {
            get
            {
                return this.m_AlongAxisCommand;
            }
        }
        
        private void DestroyAlongAxisCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_AlongAxisCommand;
            this.m_AlongAxisCommand = null;
            // Listeners read AlongAxisCommand as null during this event.
            this.RaisePropertyChanged("AlongAxisCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("DynamicCommand")]
        public System.Windows.Input.ICommand DynamicCommand
        {
            get
            {
                return this.m_DynamicCommand;
            }
        }
        
        private void DestroyDynamicCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_DynamicCommand;
            this.m_DynamicCommand = null;
            // Only a command that implements IDisposable is disposed; any other command is just
            // dropped from the field.
            this.RaisePropertyChanged("DynamicCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("LineCommand")]
        public System.Windows.Input.ICommand LineCommand
        {
            get
            {
                return this.m_LineCommand;
            }
        }
        
        private void DestroyLineCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_LineCommand;
            this.m_LineCommand = null;
            // Sender is this view model, supplied by the base RaisePropertyChanged.
            this.RaisePropertyChanged("LineCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("ThreePointsCommand")]
        public System.Windows.Input.ICommand ThreePointsCommand
        {
            get
            {
                return this.m_ThreePointsCommand;
            }
        }
        
        private void DestroyThreePointsCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_ThreePointsCommand;
            this.m_ThreePointsCommand = null;
            // Same teardown order as the other command destroyers, so changing one order means
            // changing them all consistently.
            this.RaisePropertyChanged("ThreePointsCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("EntitiesCommand")]
        public System.Windows.Input.ICommand EntitiesCommand
        {
            get
            {
                return this.m_EntitiesCommand;
            }
        }
        
        private void DestroyEntitiesCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_EntitiesCommand;
            this.m_EntitiesCommand = null;
            // Bindings to EntitiesCommand see null before the old command's Dispose runs.
            this.RaisePropertyChanged("EntitiesCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("NormalCommand")]
        public System.Windows.Input.ICommand NormalCommand
        {
            get
            {
                return this.m_NormalCommand;
            }
        }
        
        private void DestroyNormalCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_NormalCommand;
            this.m_NormalCommand = null;
            // After this call NormalCommand stays null; nothing in this class sets it again.
            this.RaisePropertyChanged("NormalCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayNameAttribute("ListCommand")]
        public System.Windows.Input.ICommand ListCommand
        {
            get
            {
                return this.m_ListCommand;
            }
        }
        
        private void DestroyListCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = this.m_ListCommand;
            this.m_ListCommand = null;
            // The string must equal the ListCommand property name for the binding to refresh.
            this.RaisePropertyChanged("ListCommand");
            System.IDisposable oldValueAsDisposable = (oldValue as System.IDisposable);
            if ((oldValueAsDisposable != null))
            {
                oldValueAsDisposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Unlike the command destroyers, this uses a direct cast, so it relies on
        /// EditableDoubleViewModel implementing IDisposable; a value that did not would throw
        /// InvalidCastException at the cast.
        /// </summary>
        private void DestroySpacingProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_Spacing;
            this.m_Spacing = null;
            // Spacing is announced through the base RaisePropertyChanged with this view model as
            // sender.
            this.RaisePropertyChanged("Spacing");
            // The null check takes the place of the as-cast: when the field was already null, only
            // the notification is sent.
            if ((oldValue != null))
            {
                ((System.IDisposable)(oldValue)).Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        private void DestroyOffsetProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_Offset;
            this.m_Offset = null;
            // Notifies under the name Offset before the old editable value is disposed.
            this.RaisePropertyChanged("Offset");
            if ((oldValue != null))
            {
                ((System.IDisposable)(oldValue)).Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences
        {
            get
            {
                // Becomes null after DestroyEntityReferencesProperty has run.
                return this.m_EntityReferences;
            }
        }
        
        private void DestroyEntityReferencesProperty()
        {
            this.m_InPropertyDestroyer = true;
            MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue = this.m_EntityReferences;
            this.m_EntityReferences = null;
            // Bindings to EntityReferences get null before the collection is disposed.
            this.RaisePropertyChanged("EntityReferences");
            if ((oldValue != null))
            {
                ((System.IDisposable)(oldValue)).Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        private void DestroyJoinCurvesIntoEntityProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_JoinCurvesIntoEntity;
            this.m_JoinCurvesIntoEntity = null;
            this.RaisePropertyChanged("JoinCurvesIntoEntity");
            // When JoinCurvesIntoEntity was already null, the method only raises the notification.
            if ((oldValue != null))
            {
                ((System.IDisposable)(oldValue)).Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        private void DestroyCreatePlaneAtSliceProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_CreatePlaneAtSlice;
            this.m_CreatePlaneAtSlice = null;
            // Same order as the other destroyers: set the flag, clear, notify, then dispose
            // through a direct cast.
            this.RaisePropertyChanged("CreatePlaneAtSlice");
            if ((oldValue != null))
            {
                ((System.IDisposable)(oldValue)).Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        private void DestroyFindMultipleSolutionsProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_FindMultipleSolutions;
            this.m_FindMultipleSolutions = null;
            // Listeners see FindMultipleSolutions as null while the old value is still undisposed.
            this.RaisePropertyChanged("FindMultipleSolutions");
            if ((oldValue != null))
            {
                ((System.IDisposable)(oldValue)).Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        private void DestroyPlaneSelectorProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The old selector is held in a local until after the notification, then disposed.
            MCCoreBase.ViewModels.Planes.PlaneSelectionViewModel oldValue = this.m_PlaneSelector;
            this.m_PlaneSelector = null;
            this.RaisePropertyChanged("PlaneSelector");
            if ((oldValue != null))
            {
                ((System.IDisposable)(oldValue)).Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        public ManagedUI.Interop.ModalContentBaseViewModelStack ModalContentStack
        {
            get
            {
                // Returns the field as is; null after DestroyModalContentStackProperty.
                return this.m_ModalContentStack;
            }
        }
        
        private void DestroyModalContentStackProperty()
        {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.ModalContentBaseViewModelStack oldValue = this.m_ModalContentStack;
            this.m_ModalContentStack = null;
            // Raised before the stack is disposed, so views bound to ModalContentStack release it
            // first.
            this.RaisePropertyChanged("ModalContentStack");
            if ((oldValue != null))
            {
                ((System.IDisposable)(oldValue)).Dispose();
            }
            System.GC.KeepAlive(this);
        }
    }
}
