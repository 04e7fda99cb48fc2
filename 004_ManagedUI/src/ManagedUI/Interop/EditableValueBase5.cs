/*
 * Abstract base for an editable GeometryType value that exposes the value, state flags, commands
 * and two observable collections of standard and recent values. Two native value-list handles back
 * those collections, and subclasses supply how a native value is added to or removed from a
 * collection. Teardown first detaches and resets both handles, then disposes the base, then
 * disposes the handles.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Windows.Input;
  
  
  /// <summary>
  /// The debugger shows the DebuggerDisplay property without quotes, so an instance appears as its
  /// value name in braces.
  /// </summary>
  [DebuggerDisplay("{DebuggerDisplay,nq}")]
  public abstract unsafe class EditableValueBase5 : NativeGeometryViewModel, global::System.IDisposable
  {
    private bool m_IsDisposed;
    private ICommand m_EnterKeyCommand;
    private ICommand m_DeleteCommand;
    private global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType m_Value;
    /// <summary>
    /// Handles to the native observers of the standard and recent value lists; DestroyProperties
    /// detaches and resets them, and Dispose(true) disposes them last.
    /// </summary>
    private readonly global::NativeValueListHandle m_spStandardValuesObserver;
    private readonly global::NativeValueListHandle m_spRecentValuesObserver;
    
    /// <summary>
    /// Subclass hooks that turn a native value pointer into a GeometryType entry of the given
    /// collection; this class does not call them itself.
    /// </summary>
    protected abstract void AddCollectionValue(ObservableCollection<global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock126* spValue);
    protected abstract void RemoveCollectionValue(ObservableCollection<global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType> collection, global::NativeInterop.OpaqueBlock126* spValue);
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // With disposing true the order is DestroyProperties, base.Dispose(true), recent observer,
      // then standard observer, and each later step is in a finally so it still runs when an
      // earlier one throws. With false only the base is called, and the handle fields are left to
      // their own finalize path.
      if (disposing)
      {
        try
        {
          this.DestroyProperties();
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            try
            {
              this.m_spRecentValuesObserver.Dispose();
            }
            finally
            {
              this.m_spStandardValuesObserver.Dispose();
            }
          }
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
    
    private void DestroyProperties()
    {
      // Returns early on a second call so the handles are not detached and reset twice.
      if (this.m_IsDisposed)
      {
        return;
      }
      // The native observer pointer is read from the handle and detached before reset is called on
      // that same handle; standard values are handled before recent values.
      global::Module1.DetachValueListObserver(this.m_spStandardValuesObserver.op_MemberSelection());
      this.m_spStandardValuesObserver.reset();
      global::Module1.DetachValueListObserver(this.m_spRecentValuesObserver.op_MemberSelection());
      this.m_spRecentValuesObserver.reset();
      // Records that teardown happened; a repeated call returns before the detach and reset above.
      if (!this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }
    
    private void DestroyEnterKeyCommandProperty()
    {
      // Clears the field before raising the change so listeners read null, then disposes the old
      // command if it implements IDisposable; a null field is still announced but nothing is
      // disposed.
      m_InPropertyDestroyer = true;
      var val = this.m_EnterKeyCommand;
      this.m_EnterKeyCommand = null;
      this.RaisePropertyChanged("EnterKeyCommand");
      var valueIDisposable = ((object)val) as global::System.IDisposable;
      if (valueIDisposable != null)
      {
        valueIDisposable.Dispose();
      }
      return;
    }
    
    [global::System.ComponentModel.DisplayNameAttribute("EnterKeyCommand")]
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public ICommand EnterKeyCommand
    {
      get
      {
        return this.m_EnterKeyCommand;
      }
    }
    
    [global::System.ComponentModel.DisplayNameAttribute("DeleteCommand")]
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public ICommand DeleteCommand
    {
      get
      {
        return this.m_DeleteCommand;
      }
    }
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public virtual global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType Value
    {
      get
      {
        return this.m_Value;
      }
      set
      {
        this.m_Value = value;
      }
    }
    
    /// <summary>
    /// Auto-properties with no change notification; the MarshalAs U1 attributes mark the booleans
    /// as one byte for interop.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Boolean IsEnabled { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Boolean IsReadOnly { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Boolean IsHardLocked { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Boolean IsSoftLocked { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Boolean HasSyntaxError { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Boolean HasValue { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }
    
    /// <summary>
    /// Backing list for StandardValues. The setter swaps the reference without raising
    /// PropertyChanged, so a bound view sees only changes made inside the current collection.
    /// </summary>
    private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType> m_StandardValues;
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType> StandardValues
    {
      get
      {
        return this.m_StandardValues;
      }
      set
      {
        this.m_StandardValues = value;
      }
    }
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Boolean UseRecentValues { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Boolean CanRemoveRecentValues { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] set; }
    
    /// <summary>
    /// The RecentValues setter likewise replaces the collection without any notification.
    /// </summary>
    private global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType> m_RecentValues;
    
    [global::System.ComponentModel.CategoryAttribute("EditableValue")]
    public global::System.Collections.ObjectModel.ObservableCollection<global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType> RecentValues
    {
      get
      {
        return this.m_RecentValues;
      }
      set
      {
        this.m_RecentValues = value;
      }
    }
    
    protected virtual global::System.String DebuggerDisplay
    {
      get
      {
        global::System.String entityName;
        // Builds "{" + name + "}" from the virtual Value: a member named X gives {X}, and a number
        // with no matching member, such as 5, gives {5} because Enum.ToString falls back to the
        // number.
        var retVal = "}";
        entityName = ((global::ZENVEVEL.Interop.SurfaceFlatBoundaryManagerViewModel.GeometryType)(this.Value)).ToString();
        var ret = "{" + entityName + retVal;
        return ret;
      }
    }
  }
}
