/*
 * Backs the line-normal chain dialog by exposing the native manager's values and actions as
 * bindable properties and commands. The constructor asks the manager for each editable value,
 * wraps it in a typed view model and stores it through a private setter. Each setter notifies
 * listeners, disposes the wrapper it replaces, and registers a callback that lets the base
 * reassign it later. The two nested classes map the native integers for spacing method and offset
 * direction onto the enums declared here. Every command forwards straight to a manager call
 * through RawNativeModel and ignores its parameter.
 */
using CNCSoftware.MVVM;
using System;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using MCCoreBase.Interop.Chaining;
using System.ComponentModel; 
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.Interop
{
    public class WireframeLineNormalChainManagerViewModel : WireframeDialogViewModel
    {		
        /// <summary>
        /// The member order is the encoding: the nested view model casts these to and from native
        /// ints, so Normal is 0, ReverseNormal 1 and Both 2. Reordering changes what SetValue
        /// sends.
        /// </summary>
        public enum OffsetDirection
        {
            Normal,
            ReverseNormal,
            Both 
        }
        
        /// <summary>
        /// Also sent as ints: Distance 0, Number 1, Height 2. EnumAssignViewModel parses names
        /// against this type, so renaming a member changes which command parameters parse.
        /// </summary>
        public enum SpacingMethod
        {
            Distance,
            Number,
            Height
        }

        /// <summary>
        /// Set once, on the first Dispose(true); it does not stop later calls from reaching the
        /// base.
        /// </summary>
        private bool m_IsDisposed;
        
        
        /// <summary>
        /// Adapts one native offset direction to the OffsetDirection enum. The pointer goes to
        /// OffsetDirectionEditor, whose RawNativeModel the Value override uses.
        /// </summary>
        public class EditableOffsetDirectionViewModel : OffsetDirectionEditor
        {
            private bool m_IsDisposed;

            public unsafe EditableOffsetDirectionViewModel(IWireframeLineNormalChainManager.IEditableOffsetDirection* value)
                : base(value)
            {
            }

            /// <summary>
            /// Read and set on the host's value; its change comes back through the base's observer.
            /// </summary>
            public override unsafe OffsetDirection Value
            {
                // Casts without a range check. Native 2 reads as Both, and a value such as 5 still
                // casts, giving an unnamed OffsetDirection.
                get => (OffsetDirection)RawNativeModel->Value.GetValue();
                // Writes straight to the host; ReverseNormal, for example, is sent as 1, and no
                // local copy is kept.
                set => RawNativeModel->Value.SetValue((int)value);
            }
            
            [HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        // Only flips the flag. Whether or not it was already set,
                        // base.Dispose(true) still runs from the finally block.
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
                    // Finalizer path: the flag is left alone and only the base is told.
                    base.Dispose(false);
                }
            } 
        }
        
        /// <summary>
        /// Inherits the AssignValue command, which sets Value. Because Value is overridden below, a
        /// parsed name reaches the host rather than the field stored in EnumAssignViewModel.
        /// </summary>
        public class EditableSpacingMethodViewModel : EnumAssignViewModel
        {
            private bool m_IsDisposed;

            public unsafe EditableSpacingMethodViewModel(IWireframeLineNormalChainManager.IEditableSpacingMethod* value)
                : base(value)
            {
            }

            /// <summary>
            /// Read and set on the host's value; its change comes back through the base's observer.
            /// </summary>
            public override unsafe SpacingMethod Value
            {
                // A host value of 1 casts back to Number. Out-of-range ints cast as well, without
                // any check.
                get => (SpacingMethod)RawNativeModel->Value.GetValue();
                // Worked path: AssignValue with "Height" parses to Height, virtual dispatch lands
                // here, and SetValue(2) is called.
                set => RawNativeModel->Value.SetValue((int)value);
            }

            [HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            // The same one-way flag as in the offset-direction view model;
                            // disposal continues into EnumAssignViewModel either way.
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
                    base.Dispose(false);
                }
            }
        }
          
        
        /// <summary>
        /// Marks this view model and passes on to WireframeDialogViewModel. This method does not
        /// dispose the wrappers held in the properties below.
        /// </summary>
        [HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
                
        /// <summary>
        /// Each backing field is written only by its property setter, which keeps the change notice
        /// and the disposal of the old wrapper together.
        /// </summary>
        private EditableBoolViewModel m_ContactPoint;
        
        private EditableBoolViewModel m_EndPoint;

        private EditableSpacingMethodViewModel m_Spacing;

        private EditableDoubleViewModel m_Distance;

        private EditableIntViewModel m_Number;

        private EditableDoubleViewModel m_Height;

        private EditableDoubleViewModel m_Length;

        private EditableOffsetDirectionViewModel m_Direction;
        
        /// <summary>
        /// Unlike the value wrappers, the reference collections are built without any native
        /// pointer.
        /// </summary>
        private EntityReferenceViewModelCollection m_EntityReferences;

        private ChainReferenceViewModelCollection m_ChainReferences;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one;
        /// the commands ask the manager for the selection or action they name.
        /// </summary>
        public unsafe WireframeLineNormalChainManagerViewModel(IWireframeLineNormalChainManager* manager)
            : base(manager)
        {
            // Each manager getter returns a pointer to one native editable value. The wrapper
            // built on it is stored through the private setter, so every property gets a destroyer
            // callback.
            ContactPoint = new EditableBoolViewModel(manager->GetContactPoint());
            EndPoint = new EditableBoolViewModel(manager->GetEndPoint());
            Spacing = new EditableSpacingMethodViewModel(manager->GetSpacing());
            Distance = new EditableDoubleViewModel(manager->GetDistance());
            Number = new EditableIntViewModel(manager->GetNumber());
            Height = new EditableDoubleViewModel(manager->GetHeight());
            Length = new EditableDoubleViewModel(manager->GetLength());
            Direction = new EditableOffsetDirectionViewModel(manager->GetDirection());
            // Both collections are built with no arguments, and nothing in this constructor fills
            // them.
            EntityReferences = new EntityReferenceViewModelCollection();
            ChainReferences = new ChainReferenceViewModelCollection();
            // The lambda captures this and dereferences RawNativeModel each time the command
            // executes, not at creation. The object parameter is ignored.
            GeometryAddCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->GeometryAdd());
            GeometryReSelectCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->GeometryReSelect());
            GeometryRemoveCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->GeometryRemove());
            GeometryGotFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->GeometryGotFocus());
            GeometryLostFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->GeometryLostFocus());
            // The chain commands mirror the geometry ones, each forwarding to the manager method
            // of the same name.
            ChainAddCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ChainAdd());
            ChainReSelectCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ChainReSelect());
            ChainRemoveCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ChainRemove());
            ChainGotFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ChainGotFocus());
            ChainLostFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ChainLostFocus());
        }
        
        public EditableBoolViewModel ContactPoint 
        {
            get 
            {
                return m_ContactPoint;
            }
            private set
            {
                // Registration is separate from the equality test below. A null value skips it,
                // and any non-null value registers, including the current instance.
                if (null != value)
                    RegisterViewModelDestroyer((EditableBoolViewModel viewModel) => this.ContactPoint = viewModel);
                
                EditableBoolViewModel editableBoolViewModel  = null;
                // Same instance: nothing is raised or disposed. New instance: the field is
                // updated, the ContactPoint notice is raised, then the previous wrapper is
                // disposed. Setting null clears the field and disposes the old wrapper.
                if (this.m_ContactPoint != value)
                {
                    editableBoolViewModel = this.m_ContactPoint;
                    this.m_ContactPoint = value;
                    RaisePropertyChanged("ContactPoint");
                    if (null != editableBoolViewModel)
                        editableBoolViewModel.Dispose();
                    
                }
                // Keeps this reachable to the end of the setter so finalization cannot begin
                // mid-assignment.
                GC.KeepAlive(this); 
            }
        } 


        public EditableBoolViewModel EndPoint 
        {
            get
            {
                return m_EndPoint;
            }
            private set
            {
                // The callback assigns through EndPoint itself, so a later reassignment from the
                // base also disposes the wrapper it displaces.
                if (null != value)
                    RegisterViewModelDestroyer((EditableBoolViewModel viewModel) => this.EndPoint = viewModel);
                
                EditableBoolViewModel editableBoolViewModel  = null;
                if (this.m_EndPoint != value)
                {
                    editableBoolViewModel = this.m_EndPoint;
                    this.m_EndPoint = value;
                    // Listeners are notified while the old wrapper is still alive; it is disposed
                    // only afterwards.
                    RaisePropertyChanged("EndPoint");
                    if (null != editableBoolViewModel)
                        editableBoolViewModel.Dispose();
                    
                }
                GC.KeepAlive(this); 
            }
        }

        public EditableSpacingMethodViewModel Spacing
        {
            get
            {
                return m_Spacing;
            }
            private set
            {
                if (null != value)
                    RegisterViewModelDestroyer((EditableSpacingMethodViewModel viewModel) => this.Spacing = viewModel);

                EditableSpacingMethodViewModel editableDoubleViewModel = null;
                // A replaced spacing wrapper runs its own Dispose(true), which passes through
                // EnumAssignViewModel to the spacing-method base.
                if (this.m_Spacing != value)
                {
                    editableDoubleViewModel = this.m_Spacing;
                    this.m_Spacing = value;
                    RaisePropertyChanged("Spacing");
                    if (null != editableDoubleViewModel)
                        editableDoubleViewModel.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Distance
        {
            get
            {
                return m_Distance;
            }
            private set
            {
                // The same pattern as ContactPoint: the callback can later replace or clear
                // Distance through this setter.
                if (null != value)
                    RegisterViewModelDestroyer((EditableDoubleViewModel viewModel) => this.Distance = viewModel);

                EditableDoubleViewModel editableDoubleViewModel = null;
                if (this.m_Distance != value)
                {
                    editableDoubleViewModel = this.m_Distance;
                    this.m_Distance = value;
                    RaisePropertyChanged("Distance");
                    if (null != editableDoubleViewModel)
                        editableDoubleViewModel.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        public EditableIntViewModel Number
        {
            get
            {
                return m_Number;
            }
            private set
            {
                // Number holds an int wrapper, while Distance, Height and Length wrap doubles.
                if (null != value)
                    RegisterViewModelDestroyer((EditableIntViewModel viewModel) => this.Number = viewModel);

                EditableIntViewModel editableIntViewModel = null;
                if (this.m_Number != value)
                {
                    editableIntViewModel = this.m_Number;
                    this.m_Number = value;
                    // The property name is a literal string. Renaming the property without
                    // changing it leaves bindings on Number without notices.
                    RaisePropertyChanged("Number");
                    if (null != editableIntViewModel)
                        editableIntViewModel.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Height
        {
            get
            {
                return m_Height;
            }
            private set
            {
                if (null != value)
                    RegisterViewModelDestroyer((EditableDoubleViewModel viewModel) => this.Height = viewModel);

                EditableDoubleViewModel editableDoubleViewModel = null;
                if (this.m_Height != value)
                {
                    editableDoubleViewModel = this.m_Height;
                    this.m_Height = value;
                    // The notice comes before the old Height wrapper is disposed, so a binding
                    // refreshing on it gets the new wrapper.
                    RaisePropertyChanged("Height");
                    if (null != editableDoubleViewModel)
                        editableDoubleViewModel.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Length
        {
            get
            {
                return m_Length;
            }
            private set
            {
                if (null != value)
                    RegisterViewModelDestroyer((EditableDoubleViewModel viewModel) => this.Length = viewModel);

                EditableDoubleViewModel editableDoubleViewModel = null;
                if (this.m_Length != value)
                {
                    editableDoubleViewModel = this.m_Length;
                    this.m_Length = value;
                    // If value is null, the old Length wrapper is still disposed and listeners see
                    // null.
                    RaisePropertyChanged("Length");
                    if (null != editableDoubleViewModel)
                        editableDoubleViewModel.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        public EditableOffsetDirectionViewModel Direction
        {
            get
            {
                return m_Direction;
            }
            private set
            {
                if (null != value)
                    RegisterViewModelDestroyer((EditableOffsetDirectionViewModel viewModel) => this.Direction = viewModel);

                EditableOffsetDirectionViewModel editableDoubleViewModel = null;
                if (this.m_Direction != value)
                {
                    editableDoubleViewModel = this.m_Direction;
                    this.m_Direction = value;
                    RaisePropertyChanged("Direction");
                    // The displaced offset-direction wrapper sets its flag and passes
                    // Dispose(true) on to OffsetDirectionEditor.
                    if (null != editableDoubleViewModel)
                        editableDoubleViewModel.Dispose();

                }
                GC.KeepAlive(this);
            }
        }

        public EntityReferenceViewModelCollection EntityReferences 
        {
            get 
            {
                return m_EntityReferences;
            }
            private set
            {
                // The collections use the same destroyer registration as the value wrappers, typed
                // to their own collection class.
                if (null != value)
                    RegisterViewModelDestroyer((EntityReferenceViewModelCollection collection) => this.EntityReferences = collection);
                
                EntityReferenceViewModelCollection entityReferenceViewModelCollection  = null;
                if (this.m_EntityReferences != value)
                {
                    entityReferenceViewModelCollection = this.m_EntityReferences;
                    this.m_EntityReferences = value;
                    RaisePropertyChanged("EntityReferences");
                    // The old collection is disposed directly, not through an "as" cast as the
                    // commands are, so its type must be disposable.
                    if (null != entityReferenceViewModelCollection)
                        entityReferenceViewModelCollection.Dispose();
                    
                }
                GC.KeepAlive(this); 
            }
        }

        public ChainReferenceViewModelCollection ChainReferences 
        {
            get 
            {
                return m_ChainReferences;
            }
            private set
            {
                // Mirrors EntityReferences for the chain side, with the same order of notice and
                // disposal.
                if (null != value)
                    RegisterViewModelDestroyer((ChainReferenceViewModelCollection collection) => this.ChainReferences = collection);
                
                ChainReferenceViewModelCollection entityReferenceViewModelCollection  = null;
                if (this.m_ChainReferences != value)
                {
                    entityReferenceViewModelCollection = this.m_ChainReferences;
                    this.m_ChainReferences = value;
                    RaisePropertyChanged("ChainReferences");
                    if (null != entityReferenceViewModelCollection)
                        entityReferenceViewModelCollection.Dispose();
                    
                }
                GC.KeepAlive(this); 
            }
        }
        
        
        /// <summary>
        /// The DisplayName drops the Command suffix, while the change notices use the full property
        /// name.
        /// </summary>
        [DisplayName("GeometryAdd")] 
        public ICommand GeometryAddCommand 
        {
            get 
            {
                return m_GeometryAddCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => GeometryAddCommand = command);
                 
                if (m_GeometryAddCommand != value)
                {
                    // The "as" cast means a command that does not implement IDisposable is
                    // replaced without being disposed.
                    IDisposable previousCommand = m_GeometryAddCommand as IDisposable;
                    m_GeometryAddCommand = value;
                    RaisePropertyChanged("GeometryAddCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }
                
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Written only by the setter above, so each change is announced and the old command
        /// released.
        /// </summary>
        private ICommand m_GeometryAddCommand;
        
        [DisplayName("GeometryReSelect")] 
        public ICommand GeometryReSelectCommand 
        {
            get 
            {
                return m_GeometryReSelectCommand;
            }
            private set
            {
                // The callback runs this setter. A null from it clears the command, raises the
                // notice and disposes the DelegateCommand built in the constructor, if that
                // command is disposable.
                if (null != value)
                    RegisterCommandDestroyer(command => GeometryReSelectCommand = command);
                 
                if (m_GeometryReSelectCommand != value)
                {
                    IDisposable previousCommand = m_GeometryReSelectCommand as IDisposable;
                    m_GeometryReSelectCommand = value;
                    RaisePropertyChanged("GeometryReSelectCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }
                
                GC.KeepAlive(this);
            }
        }

        private ICommand m_GeometryReSelectCommand;

        [DisplayName("GeometryRemove")] 
        public ICommand GeometryRemoveCommand 
        {
            get 
            {
                return m_GeometryRemoveCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => GeometryRemoveCommand = command);
                 
                if (m_GeometryRemoveCommand != value)
                {
                    // The replaced command is read before the field changes; otherwise the new
                    // command would be the one disposed.
                    IDisposable previousCommand = m_GeometryRemoveCommand as IDisposable;
                    m_GeometryRemoveCommand = value;
                    RaisePropertyChanged("GeometryRemoveCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }
                
                // Keeps this reachable until the setter returns.
                GC.KeepAlive(this);
            }
        }
        
        private ICommand m_GeometryRemoveCommand;

        [DisplayName("GeometryGotFocus")]
        public ICommand GeometryGotFocusCommand
        {
            get
            {
                return m_GeometryGotFocusCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => GeometryGotFocusCommand = command);

                if (m_GeometryGotFocusCommand != value)
                {
                    // Focus commands follow the same replace, notify, dispose order as the add and
                    // remove commands.
                    IDisposable previousCommand = m_GeometryGotFocusCommand as IDisposable;
                    m_GeometryGotFocusCommand = value;
                    RaisePropertyChanged("GeometryGotFocusCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private ICommand m_GeometryGotFocusCommand;

        [DisplayName("GeometryLostFocus")]
        public ICommand GeometryLostFocusCommand
        {
            get
            {
                return m_GeometryLostFocusCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => GeometryLostFocusCommand = command);

                if (m_GeometryLostFocusCommand != value)
                {
                    // A command assigned again to the same instance skips notice and disposal,
                    // though the destroyer callback above still registers.
                    IDisposable previousCommand = m_GeometryLostFocusCommand as IDisposable;
                    m_GeometryLostFocusCommand = value;
                    RaisePropertyChanged("GeometryLostFocusCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Backing field for the lost-focus command; null until the constructor assigns it.
        /// </summary>
        private ICommand m_GeometryLostFocusCommand;
        
        [DisplayName("ChainAdd")] 
        public ICommand ChainAddCommand 
        {
            get 
            {
                return m_ChainAddCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => ChainAddCommand = command);
                 
                // Chain commands use their own backing fields, so replacing one never touches its
                // geometry counterpart.
                if (m_ChainAddCommand != value)
                {
                    IDisposable previousCommand = m_ChainAddCommand as IDisposable;
                    m_ChainAddCommand = value;
                    RaisePropertyChanged("ChainAddCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }
                
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ChainAddCommand;
        
        [DisplayName("ChainReSelect")] 
        public ICommand ChainReSelectCommand 
        {
            get 
            {
                return m_ChainReSelectCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => ChainReSelectCommand = command);
                 
                if (m_ChainReSelectCommand != value)
                {
                    IDisposable previousCommand = m_ChainReSelectCommand as IDisposable;
                    m_ChainReSelectCommand = value;
                    RaisePropertyChanged("ChainReSelectCommand");
                    // Disposal comes last, after listeners have moved to the new command.
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }
                
                GC.KeepAlive(this);
            }
        }

        private ICommand m_ChainReSelectCommand;

        [DisplayName("ChainRemove")] 
        public ICommand ChainRemoveCommand 
        {
            get 
            {
                return m_ChainRemoveCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => ChainRemoveCommand = command);
                 
                // Reassignment from the destroyer callback also passes through here, so the
                // replaced command is disposed the same way.
                if (m_ChainRemoveCommand != value)
                {
                    IDisposable previousCommand = m_ChainRemoveCommand as IDisposable;
                    m_ChainRemoveCommand = value;
                    RaisePropertyChanged("ChainRemoveCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }
                
                GC.KeepAlive(this);
            }
        }
        
        private ICommand m_ChainRemoveCommand;

        [DisplayName("ChainGotFocus")]
        public ICommand ChainGotFocusCommand
        {
            get
            {
                return m_ChainGotFocusCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => ChainGotFocusCommand = command);

                if (m_ChainGotFocusCommand != value)
                {
                    // The snapshot of the previous command must precede the field write; the
                    // dispose below acts on it.
                    IDisposable previousCommand = m_ChainGotFocusCommand as IDisposable;
                    m_ChainGotFocusCommand = value;
                    RaisePropertyChanged("ChainGotFocusCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private ICommand m_ChainGotFocusCommand;

        [DisplayName("ChainLostFocus")]
        public ICommand ChainLostFocusCommand
        {
            get
            {
                return m_ChainLostFocusCommand;
            }
            private set
            {
                if (null != value)
                    RegisterCommandDestroyer(command => ChainLostFocusCommand = command);

                // The last of the command setters; it keeps the same order: register callback,
                // compare, store, notify, dispose old, keep alive.
                if (m_ChainLostFocusCommand != value)
                {
                    IDisposable previousCommand = m_ChainLostFocusCommand as IDisposable;
                    m_ChainLostFocusCommand = value;
                    RaisePropertyChanged("ChainLostFocusCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Written only by ChainLostFocusCommand's setter, like every other command field in this
        /// class.
        /// </summary>
        private ICommand m_ChainLostFocusCommand;
    }
}
