/*
 * Exposes an assign-value command and a Value property that replaces the inherited one with
 * storage of its own. OnAssignValueCommand turns a text name into a GeometryType and stores it in
 * that property. DestroyAssignValueCommandProperty drops the command and tells bindings.
 * Dispose(bool) marks this level disposed and then hands off to the EditableValueViewModel7 chain.
 */
namespace ManagedUI.Interop
{
    using System.ComponentModel;
    using System.Windows.Input;
    using ZENVEVEL.ViewModels;
    
    public partial class AssignableValueViewModel3 : EditableValueViewModel7
    {
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;
        /// <summary>
        /// Sets the disposed flag once; later calls leave it true and change nothing.
        /// </summary>
        private void _InitializeComponent()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        
        /// <summary>
        /// The finally makes base.Dispose run, and release the inherited native observers and
        /// handles, even if this level throws.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool Valid0)
        {
            if (Valid0)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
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
        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }
        
        /// <summary>Removes the binding for property.</summary>
        private void DestroyAssignValueCommandProperty()
        {
            // The field is cleared before PropertyChanged is raised, so a binding that re-reads
            // AssignValueCommand gets null. Only after that is the old command disposed, and only
            // if it implements IDisposable.
            this.m_InPropertyDestroyer = true;
            ICommand prevValue_Local = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            global::System.IDisposable removeReferenceResult_Dest_1 = prevValue_Local as global::System.IDisposable;
            if ((removeReferenceResult_Dest_1 != null))
            {
                removeReferenceResult_Dest_1.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        
        private void InitializeComponent()
        {}
        
        /// <summary>
        /// An auto-property with its own backing field, so reads and writes here never reach the
        /// base class's m_Value.
        /// </summary>
        public override ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType Value { get; set; }
        
        private void OnAssignValueCommand(string value)
        {
            // Boxing GeometryType.Surface and calling GetType yields typeof(GeometryType). So
            // "Surface" parses to GeometryType.Surface. Matching is case-sensitive, a numeric
            // string such as "2" is also accepted, and an unknown name throws ArgumentException
            // before Value changes.
            Value = (ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType)
                        global::System.Enum.Parse(((global::System.Enum)ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType.Surface).GetType(),
                        value);
            global::System.GC.KeepAlive(this);
        }
    }
}
