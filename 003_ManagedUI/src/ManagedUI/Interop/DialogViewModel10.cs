/*
 * Holds the four dialog button commands on top of NativeBackedViewModel2, which receives the
 * ISurfaceTrimToCurvesManager pointer from the constructor. Dispose only forwards its flag to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

namespace ZENVEVEL.Interop
{
  public class DialogViewModel10 : ManagedUI.Interop.NativeBackedViewModel2, IDisposable
  {
    /// <summary>
    /// The command fields are plain storage. The public setters raise no PropertyChanged, register
    /// no destroyer and dispose no replaced command, so a binding is not told of a later
    /// assignment.
    /// </summary>
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    /// <summary>
    /// This is protected, so only derived types construct it; the manager pointer passes straight
    /// to the base.
    /// </summary>
    protected unsafe DialogViewModel10(global::ISurfaceTrimToCurvesManager* manager)
      : base(manager)
    {
    }

    public ICommand OKCommand
    {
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

    /// <summary>
    /// Both branches return through a finally that calls the base class with the same flag, so base
    /// teardown always runs exactly once per call.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Neither branch releases anything of its own, so the four commands are left as they are.
      if (!disposing)
      {
        try
        {
          return;
        }
        finally
        {
          base.Dispose(false);
        }
      }
      else
      {
        try
        {
          return;
        }
        finally
        {
          base.Dispose(true);
        }
      }
    }
  }
}
