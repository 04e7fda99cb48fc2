/*
 * View model base for the hole table manager: it raises PropertyChanged and ErrorsChanged, hands
 * out the native manager pointer held by HoleTableModelWrapper, and collects destroyer delegates
 * for later teardown. Explicit disposal runs DestroyProperties, then disposes the observer
 * wrapper, then the model wrapper. Each step sits in the finally of the step before, so an
 * exception in one step still lets the later ones run.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  ///   A proxy-aware strongly-typed view model for DraftingHoleTableManager.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated ViewModels may reference a great number of other types.")]
  public unsafe partial class HoleTableModelViewModel : IViewModelBase, IDisposable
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
      // Reading the delegate into a local first means the null check and the call see the same
      // list, even if a handler is removed in between.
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
    public IDraftingHoleTableManager* RawNativeModel
    {
      get
      {
        try
        {
          // KeepAlive keeps this view model, and so its wrapper, reachable until the pointer has
          // been read.
          return m_spNativeModel.GetTableManager();
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
    }
    #endregion

    #region command association and property destruction
    protected readonly HoleTableModelWrapper m_spNativeModel;
    protected IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    private readonly HoleTableObserverWrapper m_spModelObserver;
    
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // A destroyer is added only when the invocation list holds no equal delegate. Registering
      // the same method on the same instance twice therefore still leaves one entry, and it runs
      // once.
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
      // With disposing false nothing is released here; the wrappers are disposed only on the
      // explicit path.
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
      // Called after Dispose(true) so the runtime does not finalize an object already torn down.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion
  }
}
