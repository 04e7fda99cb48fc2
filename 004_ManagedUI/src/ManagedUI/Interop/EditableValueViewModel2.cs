/*
 * Holds an editable GeometryType value for a UI editor, together with standard and recent value
 * collections, two commands and a set of plain state flags, on top of ValidatingViewModelBase. Two
 * native value handles carry observers for the standard and recent collections. Subclasses supply
 * AddCollectionValue and RemoveCollectionValue, which take a collection and a native value
 * pointer. Teardown runs ProtectedDispose to detach and reset both observers, then the base
 * disposal, then disposes the two handles. Each step sits in a finally, so a throw in one still
 * lets the later ones run.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeInterop;
using GeometryType = ZENVEVEL.Interop.SurfaceBlendThreeSurfacesManagerViewModel.GeometryType;

namespace ManagedUI.Interop
{
  /// <summary>
  /// The debugger shows the DebuggerDisplay string, and nq drops the surrounding quotes, so a value
  /// X appears as {X} rather than "{X}".
  /// </summary>
  [DebuggerDisplay("{DebuggerDisplay,nq}")]
  public abstract class EditableValueViewModel2 : ValidatingViewModelBase, IDisposable
  {
    #region fields
    private ICommand m_EnterKeyCommand;
    private ICommand m_DeleteCommand;
    private GeometryType m_Value;
    private System.Collections.ObjectModel.ObservableCollection<GeometryType> m_StandardValues;
    private System.Collections.ObjectModel.ObservableCollection<GeometryType> m_RecentValues;
    /// <summary>
    /// Both observer handles are readonly, so they are assigned only during construction; after
    /// ProtectedDispose they are still referenced but reset, and Dispose(true) disposes them last.
    /// </summary>
    private readonly NativeValueHandle m_spStandardValuesObserver;
    private readonly NativeValueHandle m_spRecentValuesObserver;
    #endregion
    #region Has Disposed
    private bool m_IsDisposed = false;
    private unsafe void ProtectedDispose()
    {
      // The flag is set only after both observers are detached and reset. A later call therefore
      // returns here at once, while a call made after a detach threw still finds the flag false
      // and runs the whole sequence again.
      if (m_IsDisposed)
      {
        return;
      }
      // The observer is read through op_MemberSelection, so each detach must come before reset on
      // the same handle; the standard collection is handled before the recent one.
      Module1.DetachCollectionObserver(m_spStandardValuesObserver.op_MemberSelection());
      m_spStandardValuesObserver.reset();
      Module1.DetachCollectionObserver(m_spRecentValuesObserver.op_MemberSelection());
      m_spRecentValuesObserver.reset();
      // After the early return above, the flag is always false at this point, so this branch
      // always runs.
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }
    #endregion
    #region Standard Values
    /// <summary>
    /// Each subclass decides how a native value pointer is added to or removed from the given
    /// collection.
    /// </summary>
    protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<GeometryType> collection, OpaqueBlock112* spValue);
    protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<GeometryType> collection, OpaqueBlock112* spValue);
    #endregion
    #region Properties events
    #region Property name: EnterKeyCommand
    [DisplayName("EnterKeyCommand")]
    [Category("EditableValue")]
    public ICommand EnterKeyCommand
    {
      get
      {
        return m_EnterKeyCommand;
      }
    }
    #region DestroyEnterKeyCommandProperty (raising Changed with null)
    /// <summary>
    /// Sets m_InPropertyDestroyer, clears the field and raises PropertyChanged, so bindings read
    /// null from EnterKeyCommand before the old command is disposed (when it implements
    /// IDisposable).
    /// </summary>
    private void DestroyEnterKeyCommandProperty()
    {
      m_InPropertyDestroyer = true;        
      ICommand command = m_EnterKeyCommand;
      m_EnterKeyCommand = null;
      RaisePropertyChanged("EnterKeyCommand");
      IDisposable disposer = command as IDisposable;
      if (disposer != null)
      {
        disposer.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #endregion
    #region Property name: DeleteCommand
    [DisplayName("DeleteCommand")]
    [Category("EditableValue")]
    public ICommand DeleteCommand
    {
      get
      {
        return m_DeleteCommand;
      }
    }
    #endregion
    #region Property name: Value
    [Category("EditableValue")]
    public virtual GeometryType Value
    {
      get { return m_Value; }
      // The setter only stores the field and raises no PropertyChanged; the property is virtual,
      // and DebuggerDisplay reads it through any override.
      set { m_Value = value; }
    }
    #endregion
    #region Property name: IsEnabled
    [Category("EditableValue")]
    public bool IsEnabled { get; set; }
    #endregion
    #region Property name: IsReadOnly
    [Category("EditableValue")]
    public bool IsReadOnly { get; set; }
    #endregion
    #region Property name: IsHardLocked
    [Category("EditableValue")]
    public bool IsHardLocked { get; set; }
    #endregion
    #region Property name: IsSoftLocked
    [Category("EditableValue")]
    public bool IsSoftLocked { get; set; }
    #endregion
    #region Property name: HasSyntaxError
    [Category("EditableValue")]
    public bool HasSyntaxError { get; set; }
    #endregion
    #region Property name: HasValue
    [Category("EditableValue")]
    public bool HasValue { get; set; }
    #endregion
    #region Property name: StandardValues
    [Category("EditableValue")]
    public System.Collections.ObjectModel.ObservableCollection<GeometryType> StandardValues
    {
      get { return m_StandardValues; }
      set { m_StandardValues = value; }
    }
    #endregion
    #region Property name: UseRecentValues
    [Category("EditableValue")]
    public bool UseRecentValues { get; set; }
    #endregion
    #region Property name: CanRemoveRecentValues
    [Category("EditableValue")]
    public bool CanRemoveRecentValues { get; set; }
    #endregion
    #region Property name: RecentValues
    [Category("EditableValue")]
    public System.Collections.ObjectModel.ObservableCollection<GeometryType> RecentValues
    {
      get { return m_RecentValues; }
      set { m_RecentValues = value; }
    }
    #endregion
    #endregion
    #region Debugger display
    protected virtual string DebuggerDisplay
    {
      get 
      {
        string valueAsString = this.Value.ToString(), result = "}";
        string display = "{" + valueAsString + result;
        GC.KeepAlive(this);return display;
      }
    }       
    #endregion
    #region Dispose
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // On disposing, ProtectedDispose must run before the handles are disposed, because it still
      // reads and resets them.
      if (disposing)
      {
        try
        {
          ProtectedDispose();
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
              m_spRecentValuesObserver.Dispose();
            }
            finally
            {
              m_spStandardValuesObserver.Dispose();
            }
          }
        }
      }
      else
      {
        // The empty try places the base call in a finally block, which a thread abort cannot
        // interrupt on .NET Framework; on this path the handles are left to their own finalizers.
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
