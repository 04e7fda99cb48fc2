/*
 * View model base for the associativity check manager, with the same shape as the hole table base:
 * change and error notifications, the native manager pointer read through m_spNativeModel.get(),
 * and a list of destroyer delegates. Explicit disposal runs DestroyProperties, then disposes the
 * observer handle, then the model handle. Each step is nested in the previous step's finally, so
 * every later step runs even when an earlier one throws.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  ///   A proxy-aware strongly-typed view model for DraftingCheckAssociativityManager.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated ViewModels may reference a great number of other types.")]
  public unsafe partial class NativeModelViewModel16 : IViewModelBase, IDisposable
  {
    #region validation resources
    public static string IsInvalidPropertyName = "IsInvalid";
    public static string ErrorSeverity = "Error";
    public static string WarningSeverity = "Warning";
    public static string InformationSeverity = "Information";
    #endregion

    #region INotifyPropertyChanged Members
    public virtual event PropertyChangedEventHandler PropertyChanged;
    
    protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Copied to a local so a handler removed between the null check and the invocation cannot
      // leave the call on a null delegate.
      PropertyChangedEventHandler handlers = PropertyChanged;
      if (handlers != null)
      {
        handlers(sender, e);
      }
    }
    
    public virtual void RaisePropertyChanged(string propertyName)
    {
      OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    
    #region INotifyDataErrorInfo Members
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
    
    protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
      EventHandler<DataErrorsChangedEventArgs> handlers = ErrorsChanged;
      if (handlers != null)
      {
        handlers(sender, args);
      }
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    #endregion
    
    #region NativeModel
    [Browsable(false)]
    public IDraftingCheckAssociativityManager* RawNativeModel
    {
      get
      {
        try
        {
          // KeepAlive holds this object, and the handle it owns, reachable until get() returns.
          return m_spNativeModel.get();
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
    }
    #endregion

    #region command association and property destruction
    protected readonly NativeModelHandle17 m_spNativeModel;
    protected IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    private readonly NativeObserverHandle12 m_spModelObserver;
    
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // A delegate equal to one already registered, with the same target and method, is skipped,
      // so each destroyer appears once in the list.
      if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
      {
        m_PropertyDestroyer += destroyer;
      }
      GC.KeepAlive(this);
    }
    
    private bool m_IsDisposed = false;
    
    private Action m_PropertyDestroyer;
    
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only the explicit path releases anything; a call with false returns without touching the
      // handles.
      if(disposing)
      {
        try
        {
          DestroyProperties();
        }
        finally
        {
          try
          {
            m_spModelObserver.Dispose();
          }
          finally
          {
            try
            {
              m_spNativeModel.Dispose();
            }
            finally
            {
            }
          }
        }
      }
    }
    
    public void Dispose()
    {
      Dispose(true);
      // Follows Dispose(true) so finalization is not queued for an already disposed object.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion
  }
}
