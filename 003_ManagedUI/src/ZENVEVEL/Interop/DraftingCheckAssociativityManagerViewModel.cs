/*
 * Holds the bindable state behind an associativity check: four focus commands for the associative
 * and non-associative entity lists, two string results, a re-association flag and two entity
 * collections. Every private setter follows one scheme. A non-null value registers a lambda
 * through the matching base Register method; then, if the reference changed, the field is
 * replaced, PropertyChanged is raised and the old value is disposed. Base teardown later calls
 * each lambda with null, which runs the same setter and releases what the property still holds.
 */
namespace ZENVEVEL.Interop
{
    using System;
    using System.ComponentModel;
    using ManagedUI.Interop;
    using System.Windows;
    using System.Windows.Input;
    
    
    public class DraftingCheckAssociativityManagerViewModel : CommandDialogViewModelBase
    {
        
        /// <summary>
        ///  Tracks whether or not Dispose has been called
        /// </summary>
        private bool m_IsDisposed;
        
        /// <summary>
        ///  (private storage) Command to perform when the AssociativeEntitiesList gets the focus
        /// </summary>
        private System.Windows.Input.ICommand m_AssociativeEntitiesListGotFocusCommand;
        
        /// <summary>
        ///  (private storage) Command to perform when the AssociativeEntitiesList loses the focus
        /// </summary>
        private System.Windows.Input.ICommand m_AssociativeEntitiesListLostFocusCommand;
        
        /// <summary>
        ///  (private storage) Command to perform when the NonAssociativeEntitiesList gets the focus
        /// </summary>
        private System.Windows.Input.ICommand m_NonAssociativeEntitiesListGotFocusCommand;
        
        /// <summary>
        ///  (private storage) Command to perform when the NonAssociativeEntitiesList loses the focus
        /// </summary>
        private System.Windows.Input.ICommand m_NonAssociativeEntitiesListLostFocusCommand;
        
        /// <summary>
        ///  (private storage) Gets the Results of the associative check
        /// </summary>
        private ManagedUI.Interop.EditableStringViewModel m_AssociativeResults;
        
        /// <summary>
        ///  (private storage) Gets the Results of the non-associative check
        /// </summary>
        private ManagedUI.Interop.EditableStringViewModel m_NonAssociativeResults;
        
        /// <summary>
        ///  (private storage) Gets a bool indicating whether or not we are re-associating
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_IsReassociating;
        
        /// <summary>
        ///  (private storage) Gets the collection of associative entities.
        /// </summary>
        private ManagedUI.Interop.EntityReferenceViewModelCollection m_AssociativeEntities;
        
        /// <summary>
        ///  (private storage) Gets the collection of non associative entities.
        /// </summary>
        private ManagedUI.Interop.EntityReferenceViewModelCollection m_NonAssociativeEntities;
        
        /// <summary>
        ///  Command to perform when the AssociativeEntitiesList gets the focus
        /// </summary>
        [System.ComponentModel.DisplayNameAttribute("AssociativeEntitiesListGotFocus")]
        public System.Windows.Input.ICommand AssociativeEntitiesListGotFocusCommand {
            get {
                return this.m_AssociativeEntitiesListGotFocusCommand;
            }
            private set {
                // Registration comes before the change check, so every non-null assignment, even
                // of the current value, adds another lambda; at teardown the extras see a null
                // field and do nothing.
                if ((value != null))
                {
                    // The lambda writes back through this same setter, so DestroyModel's call with
                    // null clears the field and disposes the command it held.
                    this.RegisterCommandDestroyer(v => this.AssociativeEntitiesListGotFocusCommand = v);
                }
                System.Windows.Input.ICommand oldValue = this.m_AssociativeEntitiesListGotFocusCommand;
                // Reference comparison. Example: set A, then A again: two lambdas, one
                // notification, nothing disposed; then set B: the change for B is raised and A is
                // disposed.
                if ((oldValue != value))
                {
                    this.m_AssociativeEntitiesListGotFocusCommand = value;
                    // Raised after the field changes and before the old value is disposed, so
                    // listeners read the new command while the old one still exists.
                    this.RaisePropertyChanged("AssociativeEntitiesListGotFocusCommand");
                    // Commands need not be disposable, so the old value is tested with as and only
                    // IDisposable ones are disposed.
                    System.IDisposable temp_ToDispose = oldValue as System.IDisposable;
                    if ((temp_ToDispose != null))
                    {
                        temp_ToDispose.Dispose();
                    }
                }
                // Keeps this view model reachable until the setter finishes.
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        ///  Command to perform when the AssociativeEntitiesList loses the focus
        /// </summary>
        [System.ComponentModel.DisplayNameAttribute("AssociativeEntitiesListLostFocus")]
        public System.Windows.Input.ICommand AssociativeEntitiesListLostFocusCommand {
            get {
                return this.m_AssociativeEntitiesListLostFocusCommand;
            }
            private set {
                if ((value != null))
                {
                    // Same scheme as the got-focus command: a non-null value adds a command
                    // cleaner, and a null one only clears.
                    this.RegisterCommandDestroyer(v => this.AssociativeEntitiesListLostFocusCommand = v);
                }
                System.Windows.Input.ICommand oldValue = this.m_AssociativeEntitiesListLostFocusCommand;
                if ((oldValue != value))
                {
                    this.m_AssociativeEntitiesListLostFocusCommand = value;
                    this.RaisePropertyChanged("AssociativeEntitiesListLostFocusCommand");
                    // The old command is disposed only if it implements IDisposable, after
                    // listeners have seen the new value.
                    System.IDisposable temp_ToDispose = oldValue as System.IDisposable;
                    if ((temp_ToDispose != null))
                    {
                        temp_ToDispose.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        ///  Command to perform when the NonAssociativeEntitiesList gets the focus
        /// </summary>
        [System.ComponentModel.DisplayNameAttribute("NonAssociativeEntitiesListGotFocus")]
        public System.Windows.Input.ICommand NonAssociativeEntitiesListGotFocusCommand {
            get {
                return this.m_NonAssociativeEntitiesListGotFocusCommand;
            }
            private set {
                if ((value != null))
                {
                    // Combined into the base command delegate, so this setter runs with null once
                    // during teardown.
                    this.RegisterCommandDestroyer(v => this.NonAssociativeEntitiesListGotFocusCommand = v);
                }
                System.Windows.Input.ICommand oldValue = this.m_NonAssociativeEntitiesListGotFocusCommand;
                if ((oldValue != value))
                {
                    this.m_NonAssociativeEntitiesListGotFocusCommand = value;
                    // Notification precedes disposal, as in the other command setters.
                    this.RaisePropertyChanged("NonAssociativeEntitiesListGotFocusCommand");
                    System.IDisposable temp_ToDispose = oldValue as System.IDisposable;
                    if ((temp_ToDispose != null))
                    {
                        temp_ToDispose.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        ///  Command to perform when the NonAssociativeEntitiesList loses the focus
        /// </summary>
        [System.ComponentModel.DisplayNameAttribute("NonAssociativeEntitiesListLostFocus")]
        public System.Windows.Input.ICommand NonAssociativeEntitiesListLostFocusCommand {
            get {
                return this.m_NonAssociativeEntitiesListLostFocusCommand;
            }
            private set {
                if ((value != null))
                {
                    // A null assignment neither registers nor fails; with a non-null old value it
                    // clears the field and disposes the old command if possible.
                    this.RegisterCommandDestroyer(v => this.NonAssociativeEntitiesListLostFocusCommand = v);
                }
                System.Windows.Input.ICommand oldValue = this.m_NonAssociativeEntitiesListLostFocusCommand;
                if ((oldValue != value))
                {
                    this.m_NonAssociativeEntitiesListLostFocusCommand = value;
                    this.RaisePropertyChanged("NonAssociativeEntitiesListLostFocusCommand");
                    System.IDisposable temp_ToDispose = oldValue as System.IDisposable;
                    if ((temp_ToDispose != null))
                    {
                        temp_ToDispose.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        ///  Gets the Results of the associative check
        /// </summary>
        public ManagedUI.Interop.EditableStringViewModel AssociativeResults {
            get {
                return this.m_AssociativeResults;
            }
            private set {
                if ((value != null))
                {
                    // Registered as a string cleaner, so it sits in the base list called through
                    // DynamicInvoke, not in the command delegate.
                    this.RegisterStringDestroyer(v => this.AssociativeResults = v);
                }
                ManagedUI.Interop.EditableStringViewModel oldValue = this.m_AssociativeResults;
                // At teardown the value is null and the old value R is not, so the field becomes
                // null, the change is raised and R is disposed.
                if ((oldValue != value))
                {
                    this.m_AssociativeResults = value;
                    this.RaisePropertyChanged("AssociativeResults");
                    // Unlike the commands, the old value is cast straight to IDisposable; only a
                    // null old value, as on the first assignment, is skipped.
                    if ((oldValue != null))
                    {
                        ((System.IDisposable)(oldValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        ///  Gets the Results of the non-associative check
        /// </summary>
        public ManagedUI.Interop.EditableStringViewModel NonAssociativeResults {
            get {
                return this.m_NonAssociativeResults;
            }
            private set {
                if ((value != null))
                {
                    // Same flow as AssociativeResults: register when non-null, then replace,
                    // notify and dispose the previous string view model.
                    this.RegisterStringDestroyer(v => this.NonAssociativeResults = v);
                }
                ManagedUI.Interop.EditableStringViewModel oldValue = this.m_NonAssociativeResults;
                if ((oldValue != value))
                {
                    this.m_NonAssociativeResults = value;
                    this.RaisePropertyChanged("NonAssociativeResults");
                    if ((oldValue != null))
                    {
                        ((System.IDisposable)(oldValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        ///  Gets a bool indicating whether or not we are re-associating
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel IsReassociating {
            get {
                return this.m_IsReassociating;
            }
            private set {
                if ((value != null))
                {
                    // Registered as a bool cleaner; teardown sets the property to null through
                    // this setter.
                    this.RegisterBoolDestroyer(v => this.IsReassociating = v);
                }
                ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_IsReassociating;
                if ((oldValue != value))
                {
                    this.m_IsReassociating = value;
                    this.RaisePropertyChanged("IsReassociating");
                    // Disposal follows the notification, so listeners of IsReassociating see the
                    // new value first.
                    if ((oldValue != null))
                    {
                        ((System.IDisposable)(oldValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        ///  Gets the collection of associative entities.
        /// </summary>
        public ManagedUI.Interop.EntityReferenceViewModelCollection AssociativeEntities {
            get {
                return this.m_AssociativeEntities;
            }
            private set {
                if ((value != null))
                {
                    // Registered as an entity collection cleaner, which the base stores alongside
                    // the string and bool cleaners.
                    this.RegisterEntityCollectionDestroyer(v => this.AssociativeEntities = v);
                }
                ManagedUI.Interop.EntityReferenceViewModelCollection oldValue = this.m_AssociativeEntities;
                if ((oldValue != value))
                {
                    this.m_AssociativeEntities = value;
                    this.RaisePropertyChanged("AssociativeEntities");
                    // The replaced collection is disposed, so callers must not keep using a
                    // collection after assigning a new one.
                    if ((oldValue != null))
                    {
                        ((System.IDisposable)(oldValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        ///  Gets the collection of non associative entities.
        /// </summary>
        public ManagedUI.Interop.EntityReferenceViewModelCollection NonAssociativeEntities {
            get {
                return this.m_NonAssociativeEntities;
            }
            private set {
                if ((value != null))
                {
                    // As with AssociativeEntities, teardown passes null here, which disposes the
                    // collection still held.
                    this.RegisterEntityCollectionDestroyer(v => this.NonAssociativeEntities = v);
                }
                ManagedUI.Interop.EntityReferenceViewModelCollection oldValue = this.m_NonAssociativeEntities;
                if ((oldValue != value))
                {
                    this.m_NonAssociativeEntities = value;
                    this.RaisePropertyChanged("NonAssociativeEntities");
                    if ((oldValue != null))
                    {
                        ((System.IDisposable)(oldValue)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if ((disposing == true))
            {
                try
                {
                    // Marks this level disposed; the flag is private to this class and separate
                    // from the one in the base class.
                    if ((m_IsDisposed == false))
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In finally, so the base teardown, which clears every property registered
                    // above, runs even if the marking throws.
                    base.Dispose(true);
                }
                return;
            }
            // With disposing false only the base is called, and the base chain releases nothing in
            // that case.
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
