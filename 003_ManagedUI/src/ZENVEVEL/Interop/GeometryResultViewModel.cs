using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

using CNCSoftware.MVVM;

using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
  public partial class GeometryResultViewModel
    : CommandDialogViewModel
  {
    /// <summary>
    /// Parsed by name in OnSetResultAxisDirectionCommand, so member names must match the command
    /// parameter strings.
    /// </summary>
    public enum AxisDirection
    {
      X,
      Y,
      Z,
      Vector,
    }
    /// <summary>
    /// Parsed by name in OnSetResultGeometryTypeCommand, so member names must match the command
    /// parameter strings.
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
    //----------------------- Members End -----------------------

    public override void RaisePropertyChanged(string propertyName)
    {
      base.RaisePropertyChanged(propertyName);

      // A change to any property in this list also requires the radio button row properties to be
      // refreshed.
      var radioViewModelProps = new List<string> { "DefaultGeomType" };

      if (radioViewModelProps.Contains(propertyName))
      {
        // These nested calls re-enter this override, but their names are not in the list, so the
        // recursion stops after one level.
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
      // Enum.Parse is case-sensitive, so "Surface" gives GeometryType.Surface. An unknown name
      // throws ArgumentException.
      GeometryType geomType = (GeometryType)Enum.Parse(typeof(GeometryType), value);
      ResultGeometryType = geomType;
    }

    private void OnSetResultAxisDirectionCommand(string value)
    {
      // "Vector" gives AxisDirection.Vector. Any name that is not a member throws
      // ArgumentException.
      AxisDirection axisDir = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
      ResultAxisDirection = axisDir;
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

      private GeometryType m_ResultGeometryType;

      public GeometryType ResultGeometryType
      {
          get
          {
              return m_ResultGeometryType;
          }
          set
          {
              if (m_ResultGeometryType != value)
              {
                  m_ResultGeometryType = value;
                  RaisePropertyChanged("ResultGeometryType");
              }
          }
      }

      private AxisDirection m_ResultAxisDirection;

      public AxisDirection ResultAxisDirection
      {
          get
          {
              return m_ResultAxisDirection;
          }
          set
          {
              if (m_ResultAxisDirection != value)
              {
                  m_ResultAxisDirection = value;
                  RaisePropertyChanged("ResultAxisDirection");
              }
          }
      }
  }
}
