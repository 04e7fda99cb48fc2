/*
 * Dialog view model for the associativity check manager. Its constructor creates four focus
 * commands that call the native manager through RawNativeModel, three editable values built from
 * the manager's getters and two empty entity collections, and it registers one destroyer per
 * property. Every destroyer follows one sequence: set m_InPropertyDestroyer, copy the field, null
 * it, raise PropertyChanged with the property name, then dispose the copy. Bindings therefore see
 * null before the object they held is disposed. Dispose records its own flag and passes the call
 * on down the base chain.
 */
namespace ZENVEVEL.ViewModels
{
  using System;
  using ManagedUI.Interop;
  using MCCoreBase.ViewModels.Entity;
  using CNCSoftware.MVVM.Commands;
  
  /// <summary>
  /// The base chain is ButtonCommandsViewModel, then NativeModelViewModel16, which receives the
  /// manager pointer.
  /// </summary>
  public class DraftingCheckAssociativityManagerViewModel : ButtonCommandsViewModel
  {
    /// <summary>
    /// Separate from the same-named private flags in each base class; only this class reads it.
    /// </summary>
    private bool m_IsDisposed = false;

    /// <summary>
    /// The dialog's values are the manager's own: each editable view model reads and sets one.
    /// Each property registers its destroyer, which clears it, announces it and disposes it.
    /// </summary>
    public unsafe DraftingCheckAssociativityManagerViewModel(IDraftingCheckAssociativityManager* manager)
      : base(manager)
    {
      // The lambda ignores its parameter and reads RawNativeModel on each execution, so it calls
      // whatever manager the model handle holds at that moment rather than the constructor's
      // argument.
      m_AssociativeEntitiesListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->AssociativeEntitiesListGotFocus());
      // Registered right after creation; RegisterPropertyDestroyer drops a repeat of the same
      // method, so the command is torn down once.
      RegisterPropertyDestroyer(DestroyAssociativeEntitiesListGotFocusCommandProperty);
      m_AssociativeEntitiesListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->AssociativeEntitiesListLostFocus());
      RegisterPropertyDestroyer(DestroyAssociativeEntitiesListLostFocusCommandProperty);
      m_NonAssociativeEntitiesListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->NonAssociativeEntitiesListGotFocus());
      RegisterPropertyDestroyer(DestroyNonAssociativeEntitiesListGotFocusCommandProperty);
      m_NonAssociativeEntitiesListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->NonAssociativeEntitiesListLostFocus());
      RegisterPropertyDestroyer(DestroyNonAssociativeEntitiesListLostFocusCommandProperty);
      // manager is dereferenced directly here, so it must be a valid non-null pointer during
      // construction.
      m_AssociativeResults = new EditableStringViewModel(manager->GetAssociativeResults());
      RegisterPropertyDestroyer(DestroyAssociativeResultsProperty);
      m_NonAssociativeResults = new EditableStringViewModel(manager->GetNonAssociativeResults());
      RegisterPropertyDestroyer(DestroyNonAssociativeResultsProperty);
      m_IsReassociating = new EditableBoolViewModel(manager->GetIsReassociating());
      RegisterPropertyDestroyer(DestroyIsReassociatingProperty);
      // Both entity collections start empty; nothing in this class fills them.
      m_AssociativeEntities = new EntityReferenceViewModelCollection();
      RegisterPropertyDestroyer(DestroyAssociativeEntitiesProperty);
      m_NonAssociativeEntities = new EntityReferenceViewModelCollection();
      RegisterPropertyDestroyer(DestroyNonAssociativeEntitiesProperty);
    }

    [System.ComponentModel.DisplayName("AssociativeEntitiesListGotFocusCommand")]
    public System.Windows.Input.ICommand AssociativeEntitiesListGotFocusCommand
    {
      get
      {
        return m_AssociativeEntitiesListGotFocusCommand;
      }
    }
    private System.Windows.Input.ICommand m_AssociativeEntitiesListGotFocusCommand;
    /// <summary>
    /// Nulling the field before raising PropertyChanged means a binding that re-reads
    /// AssociativeEntitiesListGotFocusCommand on the event gets null, and only then is the old
    /// command disposed.
    /// </summary>
    private void DestroyAssociativeEntitiesListGotFocusCommandProperty()
    {
      try
      {
        // The flag is set and left set; nothing in this method clears it again.
        m_InPropertyDestroyer = true;
        System.Windows.Input.ICommand previousValue = m_AssociativeEntitiesListGotFocusCommand;
        m_AssociativeEntitiesListGotFocusCommand = null;
        RaisePropertyChanged("AssociativeEntitiesListGotFocusCommand");
        // ICommand does not require IDisposable, so a command that is not disposable is simply
        // dropped.
        System.IDisposable disposable = previousValue as System.IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      finally
      {
        // KeepAlive keeps this view model reachable until the event handlers and disposal have
        // finished.
        GC.KeepAlive(this);
      }
    }

    [System.ComponentModel.DisplayName("AssociativeEntitiesListLostFocusCommand")]
    public System.Windows.Input.ICommand AssociativeEntitiesListLostFocusCommand
    {
      get
      {
        return m_AssociativeEntitiesListLostFocusCommand;
      }
    }
    private System.Windows.Input.ICommand m_AssociativeEntitiesListLostFocusCommand;
    /// <summary>
    /// Same sequence as the got-focus destroyer, for the lost-focus command.
    /// </summary>
    private void DestroyAssociativeEntitiesListLostFocusCommandProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        System.Windows.Input.ICommand previousValue = m_AssociativeEntitiesListLostFocusCommand;
        m_AssociativeEntitiesListLostFocusCommand = null;
        RaisePropertyChanged("AssociativeEntitiesListLostFocusCommand");
        System.IDisposable disposable = previousValue as System.IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    [System.ComponentModel.DisplayName("NonAssociativeEntitiesListGotFocusCommand")]
    public System.Windows.Input.ICommand NonAssociativeEntitiesListGotFocusCommand
    {
      get
      {
        return m_NonAssociativeEntitiesListGotFocusCommand;
      }
    }
    private System.Windows.Input.ICommand m_NonAssociativeEntitiesListGotFocusCommand;
    /// <summary>
    /// Same sequence, for the non-associative list's got-focus command.
    /// </summary>
    private void DestroyNonAssociativeEntitiesListGotFocusCommandProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        System.Windows.Input.ICommand previousValue = m_NonAssociativeEntitiesListGotFocusCommand;
        m_NonAssociativeEntitiesListGotFocusCommand = null;
        RaisePropertyChanged("NonAssociativeEntitiesListGotFocusCommand");
        System.IDisposable disposable = previousValue as System.IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    [System.ComponentModel.DisplayName("NonAssociativeEntitiesListLostFocusCommand")]
    public System.Windows.Input.ICommand NonAssociativeEntitiesListLostFocusCommand
    {
      get
      {
        return m_NonAssociativeEntitiesListLostFocusCommand;
      }
    }
    private System.Windows.Input.ICommand m_NonAssociativeEntitiesListLostFocusCommand;
    /// <summary>
    /// Same sequence, for the non-associative list's lost-focus command.
    /// </summary>
    private void DestroyNonAssociativeEntitiesListLostFocusCommandProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        System.Windows.Input.ICommand previousValue = m_NonAssociativeEntitiesListLostFocusCommand;
        m_NonAssociativeEntitiesListLostFocusCommand = null;
        RaisePropertyChanged("NonAssociativeEntitiesListLostFocusCommand");
        System.IDisposable disposable = previousValue as System.IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Raised as "AssociativeResults" when destroyed, so bindings by that name drop it.
    /// </summary>
    public EditableStringViewModel AssociativeResults
    {
      get
      {
        return m_AssociativeResults;
      }
    }
    private EditableStringViewModel m_AssociativeResults;
    /// <summary>
    /// The field's type is disposable, so no cast is needed. The null check skips disposal when the
    /// field is already null, for example on a second call.
    /// </summary>
    private void DestroyAssociativeResultsProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        EditableStringViewModel previousValue = m_AssociativeResults;
        m_AssociativeResults = null;
        RaisePropertyChanged("AssociativeResults");
        if (previousValue != null)
        {
          previousValue.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Read-only to callers; only its destroyer changes it, setting it to null.
    /// </summary>
    public EditableStringViewModel NonAssociativeResults
    {
      get
      {
        return m_NonAssociativeResults;
      }
    }
    private EditableStringViewModel m_NonAssociativeResults;
    /// <summary>
    /// Tears down NonAssociativeResults in the same order: null, notify, dispose.
    /// </summary>
    private void DestroyNonAssociativeResultsProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        EditableStringViewModel previousValue = m_NonAssociativeResults;
        m_NonAssociativeResults = null;
        RaisePropertyChanged("NonAssociativeResults");
        if (previousValue != null)
        {
          previousValue.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Holds the EditableBoolViewModel built from GetIsReassociating in the constructor; null once
    /// its destroyer has run.
    /// </summary>
    public EditableBoolViewModel IsReassociating
    {
      get
      {
        return m_IsReassociating;
      }
    }
    private EditableBoolViewModel m_IsReassociating;
    private void DestroyIsReassociatingProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        EditableBoolViewModel previousValue = m_IsReassociating;
        m_IsReassociating = null;
        RaisePropertyChanged("IsReassociating");
        if (previousValue != null)
        {
          previousValue.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>
    /// Exposes the associative entity collection; it is null after
    /// DestroyAssociativeEntitiesProperty runs, so bindings must tolerate null.
    /// </summary>
    public EntityReferenceViewModelCollection AssociativeEntities
    {
      get
      {
        return m_AssociativeEntities;
      }
    }
    private EntityReferenceViewModelCollection m_AssociativeEntities;
    /// <summary>
    /// Handlers that still hold the old collection during the event see it undisposed; it is
    /// disposed only after the event returns.
    /// </summary>
    private void DestroyAssociativeEntitiesProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        EntityReferenceViewModelCollection previousValue = m_AssociativeEntities;
        m_AssociativeEntities = null;
        RaisePropertyChanged("AssociativeEntities");
        if (previousValue != null)
        {
          previousValue.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    public EntityReferenceViewModelCollection NonAssociativeEntities
    {
      get
      {
        return m_NonAssociativeEntities;
      }
    }
    private EntityReferenceViewModelCollection m_NonAssociativeEntities;
    /// <summary>
    /// Same null, notify, dispose order for NonAssociativeEntities.
    /// </summary>
    private void DestroyNonAssociativeEntitiesProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        EntityReferenceViewModelCollection previousValue = m_NonAssociativeEntities;
        m_NonAssociativeEntities = null;
        RaisePropertyChanged("NonAssociativeEntities");
        if (previousValue != null)
        {
          previousValue.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>
    /// Both branches forward to the base with the same flag. On the first disposing call
    /// m_IsDisposed goes from false to true; later calls leave it true yet still reach
    /// base.Dispose(true).
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if(disposing)
      {
        try
        {
          if(!m_IsDisposed)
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
        // The empty try means the finalizer path does no work of its own here and only forwards
        // false to the base.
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
