/*
 * Abstract editable enum value whose AssignValueCommand can set Value from a name string. Its
 * teardown clears the command field, announces the change and disposes the old command.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Windows.Input;
  
  
  public abstract class EditableEnumValue2 : EditableValueBase5
  {
    private bool m_IsDisposed;
    private ICommand m_AssignValueCommand;
    
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      try
      {
        if (disposing)
        {
          this.DestroyProperties();
        }
      }
      finally
      {
        // base.Dispose sits in finally so that EditableValueBase5 still detaches and disposes its
        // native observers even if local teardown throws.
        base.Dispose(disposing);
      }
    }
    
    private void DestroyProperties()
    {
      if (!this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }
    
    private void DestroyAssignValueCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var val = this.m_AssignValueCommand;
      this.m_AssignValueCommand = null;
      this.RaisePropertyChanged("AssignValueCommand");
      var valueIDisposable = ((object)val) as global::System.IDisposable;
      if (valueIDisposable != null)
      {
        valueIDisposable.Dispose();
      }
      return;
    }
    
    [global::System.ComponentModel.BrowsableAttribute(false)]
    [global::System.ComponentModel.DisplayNameAttribute("AssignValueCommand")]
    public ICommand AssignValueCommand
    {
      get
      {
        return this.m_AssignValueCommand;
      }
    }
    
    public override global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType Value { get; set; }
    
    private void OnAssignValueCommand(string value)
    {
      // Enum.Parse accepts a member name or a numeric string and matches names case-sensitively.
      // An unknown name throws ArgumentException and null throws ArgumentNullException, while a
      // numeric string such as "7" parses even if no member has that value.
      this.Value = (global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType)(global::System.Enum.Parse(typeof(global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType), value));
    }
  }
}
