/*
 * Exposes the native manager's result geometry type and axis direction as enum properties, along
 * with commands that set those values from string parameters or call the manager's
 * reselect-base-point and define-vector operations. The constructor attaches an observer to each
 * of the two native values, so a change there raises PropertyChanged under the matching property
 * name, and then builds the four commands. The property getters and setters go straight to the
 * manager through RawNativeModel and convert between the enum and its integer. Dispose deletes
 * both observers before handing over to the base Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Commands;

using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
  public partial class GeometryResultViewModel
    : CommandDialogViewModel
  {
    /// <summary>
    /// Declaration order fixes the integers exchanged with the manager: X is 0, Y is 1, Z is 2 and
    /// Vector is 3, so reordering the members changes what the manager receives.
    /// </summary>
    public enum AxisDirection
    {
      X,
      Y,
      Z,
      Vector,
    }
    /// <summary>
    /// Solid is 0, Surface is 1 and Mesh is 2; these are the integers written to and read from the
    /// manager's result geometry type.
    /// </summary>
    public enum GeometryType
    {
      Solid,
      Surface,
      Mesh,
    }

    // "Members Start" and "Members End" comments required!
    //---------------------- Members Start ----------------------
    private ICommand m_SetResultGeometryTypeCommand;
    private ICommand m_ReselectBasePointCommand;
    private ICommand m_SetResultAxisDirectionCommand;
    private ICommand m_DefineVectorCommand;
    private unsafe NativeLayouts.ManagedObserver* m_pResultGeometryTypeObserver;
    private unsafe NativeLayouts.ManagedObserver* m_pResultAxisDirectionObserver;
    //----------------------- Members End -----------------------

    /// <summary>
    /// The result values are the manager's: observers of them raise their changes here.
    /// </summary>
    protected unsafe GeometryResultViewModel(global::IPrimitiveSphereManager* manager)
      : base(manager)
    {
      // The observer pointers are kept in fields so that Dispose can delete them; each callback
      // only raises PropertyChanged under its property name.
      m_pResultGeometryTypeObserver = Module1.ObserveModel(&manager->GetResultGeometryType()->Model, () => RaisePropertyChanged("ResultGeometryType"));
      m_pResultAxisDirectionObserver = Module1.ObserveModel(&manager->GetResultAxisDirection()->Model, () => RaisePropertyChanged("ResultAxisDirection"));
      // The commands are built after the observers, and their lambdas read RawNativeModel each
      // time they run rather than capturing the manager pointer.
      AttachedCommandToProperties();
    }

    private unsafe void AttachedCommandToProperties()
    {
      SetResultGeometryTypeCommand = new DelegateCommand<string>(OnSetResultGeometryTypeCommand);
      ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
      SetResultAxisDirectionCommand = new DelegateCommand<string>(OnSetResultAxisDirectionCommand);
      DefineVectorCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefineVector());
    }

    /// <summary>
    /// Every notification passes through this override, including the base's string.Empty
    /// notification and the observers' callbacks. A change to "DefaultGeomType" also raises the
    /// three radio-button grid row names; those names are not in the list, so the nested calls stop
    /// there.
    /// </summary>
    public override void RaisePropertyChanged(string propertyName)
    {
      base.RaisePropertyChanged(propertyName);

      var radioViewModelProps = new List<string> { "DefaultGeomType" };

      if (radioViewModelProps.Contains(propertyName))
      {
        this.RaisePropertyChanged("SolidRadioButtonGridRow");
        this.RaisePropertyChanged("SurfaceRadioButtonGridRow");
        this.RaisePropertyChanged("MeshRadioButtonGridRow");
      }
    }

    public ICommand SetResultGeometryTypeCommand
    {
      get
      {
        return m_SetResultGeometryTypeCommand;
      }
      set
      {
        m_SetResultGeometryTypeCommand = value;
      }
    }

    public ICommand ReselectBasePointCommand
    {
      get
      {
        return m_ReselectBasePointCommand;
      }
      set
      {
        m_ReselectBasePointCommand = value;
      }
    }

    public ICommand SetResultAxisDirectionCommand
    {
      get
      {
        return m_SetResultAxisDirectionCommand;
      }
      set
      {
        m_SetResultAxisDirectionCommand = value;
      }
    }

    public ICommand DefineVectorCommand
    {
      get
      {
        return m_DefineVectorCommand;
      }
      set
      {
        m_DefineVectorCommand = value;
      }
    }

    private void OnSetResultGeometryTypeCommand(string value)
    {
      // Enum.Parse matches member names case-sensitively: "Mesh" yields Mesh (2), which the setter
      // sends to the manager as SetValue(2). A null string, or one that names no member, throws.
      GeometryType geomType = (GeometryType)Enum.Parse(typeof(GeometryType), value);
      ResultGeometryType = geomType;
    }

    private void OnSetResultAxisDirectionCommand(string value)
    {
      // Parsed the same way: "Vector" reaches the manager as 3.
      AxisDirection axisDir = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
      ResultAxisDirection = axisDir;
    }
    #region IDisposable Support

    //---------------------- Dispose Start ----------------------
    /// <summary>
    /// Release all unmanaged and managed memory allocations.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      // The observers of the result values are released here; the rest is left to the base
      // Dispose.
      if (disposing)
        try
        {
          // Both observers are deleted while the manager they watch is still held, before the base
          // Dispose runs; the finally block still runs that base step if a delete throws.
          Module1.DeleteObserver(m_pResultGeometryTypeObserver);
          m_pResultGeometryTypeObserver = null;
          Module1.DeleteObserver(m_pResultAxisDirectionObserver);
          m_pResultAxisDirectionObserver = null;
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
          // With disposing false nothing is released here, and the base body also does nothing,
          // because it acts only when disposing is true.
          base.Dispose(disposing);
        }
    }
    //----------------------- Dispose End -----------------------

    #endregion

      /// <summary>
      /// Read and set on the manager; its change comes back through the observer.
      /// </summary>
      public unsafe GeometryType ResultGeometryType
      {
          // Each read asks the manager, so no cached copy can go stale.
          get
          {
              return (GeometryType)RawNativeModel->GetResultGeometryType()->GetValue();
          }
          set
          {
              RawNativeModel->GetResultGeometryType()->SetValue((int)value);
          }
      }

      public unsafe AxisDirection ResultAxisDirection
      {
          get
          {
              return (AxisDirection)RawNativeModel->GetResultAxisDirection()->GetValue();
          }
          set
          {
              RawNativeModel->GetResultAxisDirection()->SetValue((int)value);
          }
      }
  }
}
