/*
 * View model that holds a geometry-type editor, a bool editor for overlapping chains, and
 * rechain-all and add-chains commands. Each held member has a destroyer that nulls the field,
 * raises PropertyChanged and disposes the old value. Disposal sets a local flag and always
 * finishes in the base class.
 */
namespace ZENVEVEL.ViewModels
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Input;
  using ManagedUI.Interop;
  
  
  public partial class SurfaceFlatBoundaryManagerViewModel : DialogViewModel19
  {
    private bool m_IsDisposed;
    private EditableGeometryTypeViewModel m_GeometryTypeAs;
    private ICommand m_RechainAllCommand;
    private ICommand m_AddChainsCommand;
    private EditableBoolViewModel m_OverlappingChains;
    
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
        // Runs in finally for both disposing values, so a throw above cannot skip the base
        // teardown.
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
    
    private void DestroyGeometryTypeAsProperty()
    {
      m_InPropertyDestroyer = true;
      var val = this.m_GeometryTypeAs;
      this.m_GeometryTypeAs = null;
      this.RaisePropertyChanged("GeometryTypeAs");
      // The editor is an EditableGeometryTypeViewModel, which implements IDisposable through
      // EditableValueBase5, so a direct cast replaces the as-test used for commands.
      if (val != null)
      {
        ((global::System.IDisposable)(val)).Dispose();
      }
      return;
    }
    
    private void DestroyRechainAllCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var val = this.m_RechainAllCommand;
      this.m_RechainAllCommand = null;
      this.RaisePropertyChanged("RechainAllCommand");
      var valueIDisposable = ((object)val) as global::System.IDisposable;
      if (valueIDisposable != null)
      {
        valueIDisposable.Dispose();
      }
      return;
    }
    
    private void DestroyAddChainsCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var val = this.m_AddChainsCommand;
      this.m_AddChainsCommand = null;
      this.RaisePropertyChanged("AddChainsCommand");
      var valueIDisposable = ((object)val) as global::System.IDisposable;
      if (valueIDisposable != null)
      {
        valueIDisposable.Dispose();
      }
      return;
    }
    
    private void DestroyOverlappingChainsProperty()
    {
      m_InPropertyDestroyer = true;
      var val = this.m_OverlappingChains;
      this.m_OverlappingChains = null;
      this.RaisePropertyChanged("OverlappingChains");
      // Null is checked before the cast, so destroying an unset editor only raises the
      // notification.
      if (val != null)
      {
        ((global::System.IDisposable)(val)).Dispose();
      }
      return;
    }
    
    [global::System.ComponentModel.DisplayNameAttribute("RechainAllCommand")]
    public ICommand RechainAllCommand
    {
      get
      {
        return this.m_RechainAllCommand;
      }
    }
    
    [global::System.ComponentModel.DisplayNameAttribute("AddChainsCommand")]
    public ICommand AddChainsCommand
    {
      get
      {
        return this.m_AddChainsCommand;
      }
    }
    
    /// <summary>
    /// Explicit int values are Surface 0, Sheet 1 and Mesh 2, and 0 is the default, so an unset
    /// field reads as Surface. Casting another int such as 3 still works but matches no member, and
    /// its ToString gives "3".
    /// </summary>
    public enum GeometryType : int
    {
      Surface = 0,
      Sheet = 1,
      Mesh = 2
    }
  }
}
