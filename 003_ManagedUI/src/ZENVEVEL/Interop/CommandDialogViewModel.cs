using System.Runtime.ExceptionServices;
using System.Windows.Input;

using CNCSoftware.MVVM;

using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
  /// <summary>
  /// This base class holds the dialog's OK, Apply, Cancel and Help commands on top of the
  /// native-backed model.
  /// </summary>
  public class CommandDialogViewModel
    : NativeBackedViewModelBase, System.IDisposable
  {
    // "Members Start" and "Members End" comments required!
    //---------------------- Members Start ----------------------
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    protected unsafe CommandDialogViewModel(global::IPrimitiveSphereManager* manager)
      : base(manager)
    {
    }
    //----------------------- Members End -----------------------

    /// <summary>
    /// Getter for the OKCommand command
    /// </summary>
    public ICommand OKCommand
    {
      get
      {
        return m_OKCommand;
      }
      // These setters raise no PropertyChanged, so assign the commands before the view binds to
      // them.
      set
      {
        m_OKCommand = value;
      }
    }

    /// <summary>
    /// Getter for the ApplyCommand command
    /// </summary>
    public ICommand ApplyCommand
    {
      get
      {
        return m_ApplyCommand;
      }
      set
      {
        m_ApplyCommand = value;
      }
    }

    /// <summary>
    /// Getter for the CancelCommand command
    /// </summary>
    public ICommand CancelCommand
    {
      get
      {
        return m_CancelCommand;
      }
      set
      {
        m_CancelCommand = value;
      }
    }

    /// <summary>
    /// Getter for the HelpCommand command
    /// </summary>
    public ICommand HelpCommand
    {
      get
      {
        return m_HelpCommand;
      }
      set
      {
        m_HelpCommand = value;
      }
    }
    
    #region IDisposable Support

    //---------------------- Dispose Start ----------------------
    /// <summary>
    /// Release all unmanaged and managed memory allocations.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // There is nothing to release at this level, so both branches only forward to the base
      // Dispose.
      if (disposing)
        try
        {
        }
        finally
        {
          // Call base dispose
          base.Dispose(disposing);
        }
      else
        try
        {
        }
        finally
        {
          base.Dispose(disposing);
        }
    }
    //----------------------- Dispose End -----------------------

    #endregion
  }
}
