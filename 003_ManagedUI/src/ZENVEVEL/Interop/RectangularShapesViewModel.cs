/*
 * Concrete rectangular-shapes view model that adds OK, Apply, Cancel and Help command slots to the
 * base. The commands are plain fields assigned from outside, and disposal is forwarded to the
 * base.
 */
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ZENVEVEL.Interop
{
  public class RectangularShapesViewModel : RectangularShapesViewModelBase, IDisposable
  {
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    /// <summary>
    /// Uses the base's parameterless constructor, whose body is empty, so no native manager or
    /// observer handle is created.
    /// </summary>
    public RectangularShapesViewModel()
    {
    }

    protected unsafe RectangularShapesViewModel(IWireframeRectangularShapesManager* manager)
      : base(manager)
    {
    }

    public ICommand OKCommand
    {
      // These command properties store and return their field without raising PropertyChanged. A
      // binding therefore picks up a command only when it next reads the property.
      get
      {
        return this.m_OKCommand;
      }
      set
      {
        this.m_OKCommand = value;
      }
    }

    public ICommand ApplyCommand
    {
      get
      {
        return this.m_ApplyCommand;
      }
      set
      {
        this.m_ApplyCommand = value;
      }
    }

    public ICommand CancelCommand
    {
      get
      {
        return this.m_CancelCommand;
      }
      set
      {
        this.m_CancelCommand = value;
      }
    }

    public ICommand HelpCommand
    {
      get
      {
        return this.m_HelpCommand;
      }
      set
      {
        this.m_HelpCommand = value;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // Both branches only forward the disposing flag to the base.
      if (disposing)
      {
        try
        {
          ;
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
          ;
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
