/*
 * Specializes the editable value model for a GeometryType chosen by name. Its value lives in its
 * own auto-property that overrides the base Value, and a command handler parses a string into the
 * enum and assigns it. Dispose sets a local flag and then hands over to the base disposal on both
 * paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using System.Windows.Input;
using GeometryType = ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType;

namespace ManagedUI.Interop
{
  public partial class EnumValueViewModel : EditableValueViewModel2
  {
    #region fields
    private ICommand m_AssignValueCommand;
    #endregion
    #region Has Disposed
    private bool m_IsDisposed = false;
    private void ProtectedDispose()
    {
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }
    #endregion
    #region Properties events
    #region Property name: AssignValueCommand
    [DisplayName("AssignValueCommand")]
    [Browsable(false)]
    public ICommand AssignValueCommand
    {
      get
      {
        return m_AssignValueCommand;
      }
    }
    #region DestroyAssignValueCommandProperty (raising Changed with null)
    private void DestroyAssignValueCommandProperty()
    {
      m_InPropertyDestroyer = true;        
      ICommand command = m_AssignValueCommand;
      m_AssignValueCommand = null;
      RaisePropertyChanged("AssignValueCommand");
      IDisposable disposer = command as IDisposable;
      if (disposer != null)
      {
        disposer.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #endregion
    #region Property name: Value
    /// <summary>
    /// This auto-property has its own backing field, so the base m_Value is no longer read or
    /// written through Value.
    /// </summary>
    public override GeometryType Value { get; set; }
    #endregion
    #endregion
    #region Assign value
    private void OnAssignValueCommand(string value)
    {
      // Enum.Parse is case-sensitive and accepts a member name or a number: "2" yields the value 2
      // even if no member has it. An unknown name throws ArgumentException and null throws
      // ArgumentNullException, and in either case Value is left unchanged.
      Value = (GeometryType)Enum.Parse(typeof(GeometryType), value);
      GC.KeepAlive(this);
    }
    #endregion
    #region Dispose
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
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
        try { }
        finally
        {
          base.Dispose(disposing);
        }
      }
    }
    #endregion
  }
}
