/*
 * Builds the flat-boundary dialog's view model from a native manager. The constructor wraps two
 * editable values the manager returns and creates two commands that call the manager through
 * RawNativeModel when executed. Each property setter registers a setter delegate with the base
 * when given a non-null value, then swaps the field, raises PropertyChanged with the property's
 * name and disposes the replaced object. Calling that registered setter with null later tears the
 * property down. Dispose(true) flags this object and hands over to the base.
 */
namespace ZENVEVEL.Interop
{
    
    public class SurfaceFlatBoundaryManagerViewModel : SurfaceFlatBoundaryDialogViewModel
    {
        /// <summary>
        /// The members have no explicit values, so as ints Surface is 0, Sheet is 1 and Mesh is 2.
        /// </summary>
        public enum GeometryType: int
        {
            Surface,
            Sheet,
            Mesh
        }
        
        private bool m_IsDisposed;
        
        private SurfaceFlatBoundaryManagerViewModel.EditableGeometryTypeViewModel m_GeometryTypeAs;
        
        private System.Windows.Input.ICommand m_RechainAllCommand;
        
        private System.Windows.Input.ICommand m_AddChainsCommand;
        
        private ManagedUI.Interop.EditableBoolViewModel m_OverlappingChains;
        
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe SurfaceFlatBoundaryManagerViewModel(ISurfaceFlatBoundaryManager* manager)
            : base(manager)
        {
            GeometryTypeAs = new SurfaceFlatBoundaryManagerViewModel.EditableGeometryTypeViewModel(manager->GetGeometryTypeAs());
            OverlappingChains = new ManagedUI.Interop.EditableBoolViewModel(manager->GetOverlappingChains());
            // The lambdas ignore the command parameter and read RawNativeModel at execution time,
            // not the manager pointer passed in.
            RechainAllCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->RechainAll());
            AddChainsCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->AddChains());
        }
        
        public SurfaceFlatBoundaryManagerViewModel.EditableGeometryTypeViewModel GeometryTypeAs
        {
            get
            {
                return m_GeometryTypeAs;
            }
            private set
            {
                if (value != null)
                {
                    // The registered delegate re-enters this setter. Called with null, it skips
                    // registration, replaces the field with null, raises the change and disposes
                    // the old geometry view model.
                    RegisterGeometryTypeDestroyer(delegate(SurfaceFlatBoundaryManagerViewModel.EditableGeometryTypeViewModel setter) { GeometryTypeAs = setter; });
                }
                // Assigning the same instance again changes nothing and disposes nothing, but a
                // non-null value has still registered another delegate above.
                if (!object.ReferenceEquals(m_GeometryTypeAs, value))
                {
                    SurfaceFlatBoundaryManagerViewModel.EditableGeometryTypeViewModel oldValue = m_GeometryTypeAs;
                    m_GeometryTypeAs = value;
                    RaisePropertyChanged("GeometryTypeAs");
                    if ((oldValue != null))
                    {
                        // Unlike in the command setters, the old value is disposed directly,
                        // because its type has its own Dispose.
                        oldValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        
        [System.ComponentModel.DisplayNameAttribute("RechainAll")]
        public System.Windows.Input.ICommand RechainAllCommand
        {
            get
            {
                return m_RechainAllCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter) { RechainAllCommand = setter; });
                }
                if (!object.ReferenceEquals(m_RechainAllCommand, value))
                {
                    System.Windows.Input.ICommand oldValue = m_RechainAllCommand;
                    m_RechainAllCommand = value;
                    RaisePropertyChanged("RechainAllCommand");
                    // A command is disposed only when it implements IDisposable; any other command
                    // is just dropped.
                    System.IDisposable oldDisposeValue = oldValue != null ? oldValue as System.IDisposable : null;
                    if (oldDisposeValue != null)
                    {
                        oldDisposeValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        
        [System.ComponentModel.DisplayNameAttribute("AddChains")]
        public System.Windows.Input.ICommand AddChainsCommand
        {
            get
            {
                return m_AddChainsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate(System.Windows.Input.ICommand setter) { AddChainsCommand = setter; });
                }
                if (!object.ReferenceEquals(m_AddChainsCommand, value))
                {
                    System.Windows.Input.ICommand oldValue = m_AddChainsCommand;
                    m_AddChainsCommand = value;
                    RaisePropertyChanged("AddChainsCommand");
                    System.IDisposable oldDisposeValue = oldValue != null ? oldValue as System.IDisposable : null;
                    if (oldDisposeValue != null)
                    {
                        oldDisposeValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        
        public ManagedUI.Interop.EditableBoolViewModel OverlappingChains
        {
            get
            {
                return m_OverlappingChains;
            }
            private set
            {
                // Follows the same pattern as GeometryTypeAs, with the null tests written as
                // ReferenceEquals so an overloaded equality operator cannot change them.
                if (!object.ReferenceEquals(value, null))
                {
                    RegisterPropertyDestroyer(delegate(ManagedUI.Interop.EditableBoolViewModel setter) { OverlappingChains = setter; });
                }
                if (!object.ReferenceEquals(m_OverlappingChains, value))
                {
                    ManagedUI.Interop.EditableBoolViewModel oldValue = m_OverlappingChains;
                    m_OverlappingChains = value;
                    RaisePropertyChanged("OverlappingChains");
                    if (!object.ReferenceEquals(oldValue, null))
                    {
                        // The replaced view model is disposed only after PropertyChanged has been
                        // raised for the new one.
                        oldValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    // The return inside try still runs the finally, so base.Dispose(true) is
                    // called on every disposing call; the flag only records that disposal
                    // happened.
                    if ((m_IsDisposed == false))
                    {
                        m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // Reached only when isDisposing is false; the empty try with base.Dispose(false) in
            // its finally just forwards.
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }
        
        /// <summary>
        /// The type behind the GeometryTypeAs property; it adds only a disposal flag on top of its
        /// base.
        /// </summary>
        public class EditableGeometryTypeViewModel : ManagedUI.Interop.SurfaceFlatAssignableGeometryType
        {
            private bool m_IsDisposed;
            
            /// <summary>
            /// Passes the native editable geometry-type pointer unchanged to the base.
            /// </summary>
            public unsafe EditableGeometryTypeViewModel(ISurfaceFlatBoundaryManager.IEditableGeometryType* value)
                : base(value)
            {
            }
            
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool isDisposing)
            {
                if (isDisposing)
                {
                    // As in the outer class, the early return still lets the finally call
                    // base.Dispose(true) on every disposing call, while false goes to the base
                    // with false.
                    try
                    {
                        if ((m_IsDisposed == false))
                        {
                            m_IsDisposed = true;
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
            }
        }
    }
}
