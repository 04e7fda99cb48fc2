/*
 * Backs a mesh-from-entities dialog with a native IMeshFromEntitiesManager. The constructor stores
 * the raw manager pointer and registers an observer on its model that raises PropertyChanged with
 * an empty name. It then wraps each editable manager value in a child view model, creates an empty
 * entity-reference collection and modal-content stack, and builds commands that call manager
 * methods when run. Every child and command property has a private setter that hands a setter
 * lambda to a Register...Destroyer method when given a non-null value, raises a change when the
 * reference differs and disposes the value it replaces. Dispose(true) deletes the observer and
 * marks the instance disposed before the base disposes.
 */
using CNCSoftware.MVVM;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;


namespace ZENVEVEL.Interop
{
    
    
    public class MeshFromEntitiesManagerViewModel : global::BaseViewModel
    {
        
        /// <summary>
        /// Set by Dispose(true) and by UninitializeComponent; each checks it only to avoid setting
        /// it twice.
        /// </summary>
        private bool m_IsDisposed ;
        
        /// <summary>
        /// Child view models for the manager's editable values, each owned by its property:
        /// replacing one disposes the old instance.
        /// </summary>
        private global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableOriginalEntityMethodViewModel m_OriginalEntity ;
        
        private global::ManagedUI.Interop.EditableBoolViewModel m_CombineEntities ;
        
        private global::ManagedUI.Interop.EditableDoubleViewModel m_MeshTolerance ;
        
        private global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences ;
        
        private global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableSelectionTypeViewModel m_SelectionTypeAs ;
        
        private global::ManagedUI.Interop.ModalContentBaseViewModelStack m_ModalContentStack ;
        
        private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeLevel ;
        
        private global::ManagedUI.Interop.EditableBoolViewModel m_UseNewAttributeColor ;
        
        private global::ManagedUI.Interop.EditableIntViewModel m_Level ;
        
        /// <summary>
        /// Commands built in the constructor; each calls one manager method through RawNativeModel
        /// when executed.
        /// </summary>
        private global::System.Windows.Input.ICommand m_SelectColorCommand ;
        
        private global::System.Windows.Input.ICommand m_SelectLevelCommand ;
        
        private global::System.Windows.Input.ICommand m_SelectGeometryCommand ;
        
        private global::System.Windows.Input.ICommand m_ReselectGeometryCommand ;
        
        private global::System.Windows.Input.ICommand m_RemoveGeometryCommand ;
        
        private global::System.Windows.Input.ICommand m_ListGotFocusCommand ;
        
        private global::System.Windows.Input.ICommand m_ListLostFocusCommand ;
        
        /// <summary>
        /// Raw manager pointer, stored as given; this class does not release it and Dispose does
        /// not clear it.
        /// </summary>
        private unsafe global::IMeshFromEntitiesManager* m_pNativeModel ;
        
        /// <summary>
        /// Observer of the manager's model; Dispose(true) deletes it and sets the field to null.
        /// </summary>
        private unsafe global::NativeLayouts.ManagedObserver* m_pModelObserver ;
        
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// each command calls the manager, and an observer of the manager's model reports its
        /// changes here.
        /// </summary>
        public unsafe MeshFromEntitiesManagerViewModel(global::IMeshFromEntitiesManager* manager)
        {
            this.m_pNativeModel = manager;
            // The callback raises PropertyChanged with an empty name, so any change in the
            // manager's model refreshes every binding on this view model.
            this.m_pModelObserver = global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty));
            // Each assignment goes through the private setter, so every child's setter lambda is
            // handed to its registration method as the child is created.
            this.OriginalEntity = new global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableOriginalEntityMethodViewModel(manager->GetOriginalEntity());
            this.CombineEntities = new global::ManagedUI.Interop.EditableBoolViewModel(manager->GetCombineEntities());
            this.MeshTolerance = new global::ManagedUI.Interop.EditableDoubleViewModel(manager->GetMeshTolerance());
            // Unlike the editable values, the entity-reference collection and the modal-content
            // stack start empty and take nothing from the manager.
            this.EntityReferences = new global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
            this.SelectionTypeAs = new global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableSelectionTypeViewModel(manager->GetSelectionTypeAs());
            this.ModalContentStack = new global::ManagedUI.Interop.ModalContentBaseViewModelStack();
            this.UseNewAttributeLevel = new global::ManagedUI.Interop.EditableBoolViewModel(manager->GetUseNewAttributeLevel());
            this.UseNewAttributeColor = new global::ManagedUI.Interop.EditableBoolViewModel(manager->GetUseNewAttributeColor());
            this.Level = new global::ManagedUI.Interop.EditableIntViewModel(manager->GetLevel());
            // The command parameter is ignored, and RawNativeModel is read when the command runs,
            // not when it is built.
            this.SelectColorCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->SelectColor());
            this.SelectLevelCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->SelectLevel());
            this.SelectGeometryCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->SelectGeometry());
            this.ReselectGeometryCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->ReselectGeometry());
            this.RemoveGeometryCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->RemoveGeometry());
            this.ListGotFocusCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->ListGotFocus());
            this.ListLostFocusCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => this.RawNativeModel->ListLostFocus());
        }
        
        /// <summary>
        /// Returns the stored pointer unchanged, with no handle in between.
        /// </summary>
        public unsafe global::IMeshFromEntitiesManager* RawNativeModel
        {
            get
            {
                return this.m_pNativeModel;
            }
        }
        
        private void InitializeComponent()
        {
        }
        
        /// <summary>
        /// Marks the instance disposed on the first call; later calls return without change.
        /// </summary>
        private void UninitializeComponent()
        {
            if ((this.m_IsDisposed == false))
            {
                this.m_IsDisposed = true;
                return;
            }
        }
        
        public global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableOriginalEntityMethodViewModel OriginalEntity
        {
            get
            {
                return this.m_OriginalEntity;
            }
            // Every child property's private setter has this shape. A non-null value first
            // registers a lambda that sets this property, so calling that lambda with null later
            // clears and disposes the child. One registration is added for each non-null
            // assignment, including one equal to the current value.
            private set
            {
                if ((value != null))
                {
                    this.RegisterOriginalEntityMethodPropertyDestroyer(v => this.OriginalEntity = v);
                }
                global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableOriginalEntityMethodViewModel oldValue = this.m_OriginalEntity;
                // Reference comparison: assigning the current instance again raises no event and
                // disposes nothing.
                if ((oldValue != value))
                {
                    this.m_OriginalEntity = value;
                    // Listeners are notified before the old child is disposed, and by then the
                    // property already returns the new value.
                    this.RaisePropertyChanged("OriginalEntity");
                    if ((oldValue != null))
                    {
                        // The property owns the child it holds, so a replaced child is disposed.
                        // Setting null disposes the current child and registers nothing.
                        oldValue.Dispose();
                    }
                }
                // Keeps this instance reachable until the setter finishes.
                GC.KeepAlive(this);
                return;
            }
        }
        
        public global::ManagedUI.Interop.EditableBoolViewModel CombineEntities
        {
            get
            {
                return this.m_CombineEntities;
            }
            private set
            {
                // Same setter pattern as OriginalEntity, registered through
                // RegisterBoolPropertyDestroyer; UseNewAttributeLevel and UseNewAttributeColor use
                // the same method.
                if ((value != null))
                {
                    this.RegisterBoolPropertyDestroyer(v => this.CombineEntities = v);
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_CombineEntities;
                if ((oldValue != value))
                {
                    this.m_CombineEntities = value;
                    this.RaisePropertyChanged("CombineEntities");
                    if ((oldValue != null))
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        public global::ManagedUI.Interop.EditableDoubleViewModel MeshTolerance
        {
            get
            {
                return this.m_MeshTolerance;
            }
            private set
            {
                // Registered through the double-typed registration method; otherwise the
                // OriginalEntity pattern.
                if ((value != null))
                {
                    this.RegisterDoublePropertyDestroyer(v => this.MeshTolerance = v);
                }
                global::ManagedUI.Interop.EditableDoubleViewModel oldValue = this.m_MeshTolerance;
                if ((oldValue != value))
                {
                    this.m_MeshTolerance = value;
                    this.RaisePropertyChanged("MeshTolerance");
                    if ((oldValue != null))
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        public global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences
        {
            get
            {
                return this.m_EntityReferences;
            }
            private set
            {
                // Registered through RegisterEntityCollectionDestroyer, and a replaced collection
                // is disposed like the other children.
                if ((value != null))
                {
                    this.RegisterEntityCollectionDestroyer(v => this.EntityReferences = v);
                }
                global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue = this.m_EntityReferences;
                if ((oldValue != value))
                {
                    this.m_EntityReferences = value;
                    this.RaisePropertyChanged("EntityReferences");
                    if ((oldValue != null))
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        public global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableSelectionTypeViewModel SelectionTypeAs
        {
            get
            {
                return this.m_SelectionTypeAs;
            }
            private set
            {
                // Uses RegisterSelectionTypePropertyDestroyer, whose lambda takes an
                // EditableSelectionTypeViewModel.
                if ((value != null))
                {
                    this.RegisterSelectionTypePropertyDestroyer(v => this.SelectionTypeAs = v);
                }
                global::ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableSelectionTypeViewModel oldValue = this.m_SelectionTypeAs;
                if ((oldValue != value))
                {
                    this.m_SelectionTypeAs = value;
                    this.RaisePropertyChanged("SelectionTypeAs");
                    if ((oldValue != null))
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        public global::ManagedUI.Interop.ModalContentBaseViewModelStack ModalContentStack
        {
            get
            {
                return this.m_ModalContentStack;
            }
            private set
            {
                // Uses RegisterModalContentStackPropertyDestroyer; a replaced stack is disposed.
                if ((value != null))
                {
                    this.RegisterModalContentStackPropertyDestroyer(v => this.ModalContentStack = v);
                }
                global::ManagedUI.Interop.ModalContentBaseViewModelStack oldValue = this.m_ModalContentStack;
                if ((oldValue != value))
                {
                    this.m_ModalContentStack = value;
                    this.RaisePropertyChanged("ModalContentStack");
                    if ((oldValue != null))
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeLevel
        {
            get
            {
                return this.m_UseNewAttributeLevel;
            }
            private set
            {
                // Second bool child; its lambda sets UseNewAttributeLevel.
                if ((value != null))
                {
                    this.RegisterBoolPropertyDestroyer(v => this.UseNewAttributeLevel = v);
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_UseNewAttributeLevel;
                if ((oldValue != value))
                {
                    this.m_UseNewAttributeLevel = value;
                    this.RaisePropertyChanged("UseNewAttributeLevel");
                    if ((oldValue != null))
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        public global::ManagedUI.Interop.EditableBoolViewModel UseNewAttributeColor
        {
            get
            {
                return this.m_UseNewAttributeColor;
            }
            private set
            {
                if ((value != null))
                {
                    this.RegisterBoolPropertyDestroyer(v => this.UseNewAttributeColor = v);
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_UseNewAttributeColor;
                if ((oldValue != value))
                {
                    this.m_UseNewAttributeColor = value;
                    this.RaisePropertyChanged("UseNewAttributeColor");
                    if ((oldValue != null))
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        public global::ManagedUI.Interop.EditableIntViewModel Level
        {
            get
            {
                return this.m_Level;
            }
            private set
            {
                // Uses RegisterIntPropertyDestroyer for the EditableIntViewModel.
                if ((value != null))
                {
                    this.RegisterIntPropertyDestroyer(v => this.Level = v);
                }
                global::ManagedUI.Interop.EditableIntViewModel oldValue = this.m_Level;
                if ((oldValue != value))
                {
                    this.m_Level = value;
                    this.RaisePropertyChanged("Level");
                    if ((oldValue != null))
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        /// <summary>
        /// DisplayName gives this command its name without the Command suffix wherever names are
        /// read through TypeDescriptor.
        /// </summary>
        [DisplayName("SelectColor")]
        public global::System.Windows.Input.ICommand SelectColorCommand
        {
            get
            {
                return this.m_SelectColorCommand;
            }
            private set
            {
                // Command setters register through RegisterCommandDestroyer, whose delegate takes
                // an ICommand, and the same pattern repeats for each command below.
                if ((value != null))
                {
                    this.RegisterCommandDestroyer(v => this.SelectColorCommand = v);
                }
                global::System.Windows.Input.ICommand oldValue = this.m_SelectColorCommand;
                if ((oldValue != value))
                {
                    this.m_SelectColorCommand = value;
                    this.RaisePropertyChanged("SelectColorCommand");
                    // ICommand is not itself disposable, so the old command is disposed only when
                    // its runtime type implements IDisposable; a null old value casts to null and
                    // is skipped.
                    System.IDisposable disposable = (oldValue as System.IDisposable);
                    if ((null != disposable))
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        [DisplayName("SelectLevel")]
        public global::System.Windows.Input.ICommand SelectLevelCommand
        {
            get
            {
                return this.m_SelectLevelCommand;
            }
            private set
            {
                if ((value != null))
                {
                    this.RegisterCommandDestroyer(v => this.SelectLevelCommand = v);
                }
                global::System.Windows.Input.ICommand oldValue = this.m_SelectLevelCommand;
                if ((oldValue != value))
                {
                    this.m_SelectLevelCommand = value;
                    this.RaisePropertyChanged("SelectLevelCommand");
                    System.IDisposable disposable = (oldValue as System.IDisposable);
                    if ((null != disposable))
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        [DisplayName("SelectGeometry")]
        public global::System.Windows.Input.ICommand SelectGeometryCommand
        {
            get
            {
                return this.m_SelectGeometryCommand;
            }
            private set
            {
                if ((value != null))
                {
                    this.RegisterCommandDestroyer(v => this.SelectGeometryCommand = v);
                }
                global::System.Windows.Input.ICommand oldValue = this.m_SelectGeometryCommand;
                if ((oldValue != value))
                {
                    this.m_SelectGeometryCommand = value;
                    this.RaisePropertyChanged("SelectGeometryCommand");
                    System.IDisposable disposable = (oldValue as System.IDisposable);
                    if ((null != disposable))
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        [DisplayName("ReselectGeometry")]
        public global::System.Windows.Input.ICommand ReselectGeometryCommand
        {
            get
            {
                return this.m_ReselectGeometryCommand;
            }
            private set
            {
                if ((value != null))
                {
                    this.RegisterCommandDestroyer(v => this.ReselectGeometryCommand = v);
                }
                global::System.Windows.Input.ICommand oldValue = this.m_ReselectGeometryCommand;
                if ((oldValue != value))
                {
                    this.m_ReselectGeometryCommand = value;
                    this.RaisePropertyChanged("ReselectGeometryCommand");
                    System.IDisposable disposable = (oldValue as System.IDisposable);
                    if ((null != disposable))
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        [DisplayName("RemoveGeometry")]
        public global::System.Windows.Input.ICommand RemoveGeometryCommand
        {
            get
            {
                return this.m_RemoveGeometryCommand;
            }
            private set
            {
                if ((value != null))
                {
                    this.RegisterCommandDestroyer(v => this.RemoveGeometryCommand = v);
                }
                global::System.Windows.Input.ICommand oldValue = this.m_RemoveGeometryCommand;
                if ((oldValue != value))
                {
                    this.m_RemoveGeometryCommand = value;
                    this.RaisePropertyChanged("RemoveGeometryCommand");
                    System.IDisposable disposable = (oldValue as System.IDisposable);
                    if ((null != disposable))
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        [DisplayName("ListGotFocus")]
        public global::System.Windows.Input.ICommand ListGotFocusCommand
        {
            get
            {
                return this.m_ListGotFocusCommand;
            }
            private set
            {
                if ((value != null))
                {
                    this.RegisterCommandDestroyer(v => this.ListGotFocusCommand = v);
                }
                global::System.Windows.Input.ICommand oldValue = this.m_ListGotFocusCommand;
                if ((oldValue != value))
                {
                    this.m_ListGotFocusCommand = value;
                    this.RaisePropertyChanged("ListGotFocusCommand");
                    System.IDisposable disposable = (oldValue as System.IDisposable);
                    if ((null != disposable))
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        [DisplayName("ListLostFocus")]
        public global::System.Windows.Input.ICommand ListLostFocusCommand
        {
            get
            {
                return this.m_ListLostFocusCommand;
            }
            private set
            {
                if ((value != null))
                {
                    this.RegisterCommandDestroyer(v => this.ListLostFocusCommand = v);
                }
                global::System.Windows.Input.ICommand oldValue = this.m_ListLostFocusCommand;
                if ((oldValue != value))
                {
                    this.m_ListLostFocusCommand = value;
                    this.RaisePropertyChanged("ListLostFocusCommand");
                    System.IDisposable disposable = (oldValue as System.IDisposable);
                    if ((null != disposable))
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With true, the observer is deleted and the flag set. The return inside try still
            // runs the finally, so base.Dispose(true) follows, and the code after the if runs only
            // for false.
            if (disposing)
            {
                try
                {
                    // Setting the field to null after the delete leaves no deleted pointer behind
                    // in it.
                    global::Module1.DeleteObserver(this.m_pModelObserver);
                    this.m_pModelObserver = null;
                    if ((this.m_IsDisposed == false))
                    {
                        this.m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // Reached only with false: the observer is not deleted on this path, and only the base
            // runs.
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
            return;
        }
        
        public enum OriginalEntityMethod
        {
            Keep = 0,
            Delete = 1,
        }
        
        /// <summary>
        /// Thin subclass of OriginalEntityMethodInput that passes the manager's editable value to
        /// the base constructor and adds only a disposed flag.
        /// </summary>
        public class EditableOriginalEntityMethodViewModel : global::ManagedUI.Interop.OriginalEntityMethodInput
        {
            
            public unsafe EditableOriginalEntityMethodViewModel(global::IMeshFromEntitiesManager.IEditableOriginalEntityMethod* value)
                : base(value)
            {
            }
            
            private bool m_IsDisposed ;
            
            private void InitializeComponent()
            {
            }
            
            /// <summary>
            /// Marks the instance disposed on the first call; later calls change nothing.
            /// </summary>
            private void UninitializeComponent()
            {
                if ((this.m_IsDisposed == false))
                {
                    this.m_IsDisposed = true;
                    return;
                }
            }
            
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // The return in try still runs the finally, so base.Dispose(true) follows setting
                // the flag; with false only base.Dispose(false) runs.
                if (disposing)
                {
                    try
                    {
                        if ((this.m_IsDisposed == false))
                        {
                            this.m_IsDisposed = true;
                        }
                        return;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
                return;
            }
        }
        
        public enum SelectionType
        {
            Entities = 0,
            Facets = 1,
        }
        
        /// <summary>
        /// Same shape as EditableOriginalEntityMethodViewModel, over the manager's selection-type
        /// value and SelectionTypeInput.
        /// </summary>
        public class EditableSelectionTypeViewModel : global::ManagedUI.Interop.SelectionTypeInput
        {
            
            public unsafe EditableSelectionTypeViewModel(global::IMeshFromEntitiesManager.IEditableSelectionType* value)
                : base(value)
            {
            }
            
            private bool m_IsDisposed ;
            
            private void InitializeComponent()
            {
            }
            
            private void UninitializeComponent()
            {
                if ((this.m_IsDisposed == false))
                {
                    this.m_IsDisposed = true;
                    return;
                }
            }
            
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // As in the other nested class: set the flag, then base.Dispose(true) from the
                // finally; with false only base.Dispose(false) runs.
                if (disposing)
                {
                    try
                    {
                        if ((this.m_IsDisposed == false))
                        {
                            this.m_IsDisposed = true;
                        }
                        return;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
                return;
            }
        }
    }
}
