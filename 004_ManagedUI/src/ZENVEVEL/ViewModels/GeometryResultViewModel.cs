/*
 * Geometry result view model built on the standard OK/Apply/Cancel/Help command set instead of the
 * cone command bar, with the same geometry type and axis direction handling. It holds four
 * settable command properties, turns command string parameters into the nested enums, and relays a
 * DefaultGeomType change to the radio-button row properties. Disposal sets its own flag, which
 * silences the two handlers, and then continues into StandardCommandViewModel.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels;

public partial class GeometryResultViewModel : StandardCommandViewModel
{
    public enum GeometryType
    {
        Solid,
        Surface,
        Mesh
    }

    public enum AxisDirection
    {
        X,
        Y,
        Z,
        Vector
    }

    private bool m_IsDisposed;

    private ICommand m_SetResultGeometryTypeCommand;

    private ICommand m_ReselectBasePointCommand;

    private ICommand m_SetResultAxisDirectionCommand;

    private ICommand m_DefineVectorCommand;

    /// <summary>
    /// This overrides the virtual event raiser, so every property change passing through this class
    /// is checked against the DefaultGeomType list, including changes raised by the base class's
    /// destroyers.
    /// </summary>
    public override void RaisePropertyChanged(string propertyName)
    {
        base.RaisePropertyChanged(propertyName);
        List<string> list = new List<string>();
        list.Add("DefaultGeomType");
        if (list.Contains(propertyName))
        {
            RaisePropertyChanged("SolidRadioButtonGridRow");
            RaisePropertyChanged("SurfaceRadioButtonGridRow");
            RaisePropertyChanged("MeshRadioButtonGridRow");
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

    /// <summary>
    /// Returning early once disposed stops a command that fires after Dispose from setting
    /// ResultGeometryType.
    /// </summary>
    private void OnSetResultGeometryTypeCommand(string value)
    {
        if (m_IsDisposed)
        {
            return;
        }
        GeometryType geometryType = (GeometryType)Enum.Parse(typeof(GeometryType), value);
        ResultGeometryType = geometryType;
    }

    private void OnSetResultAxisDirectionCommand(string value)
    {
        if (m_IsDisposed)
        {
            return;
        }
        // Valid names are X, Y, Z and Vector; a numeric string such as "3" also parses, here to
        // Vector.
        AxisDirection axisDirection = (AxisDirection)Enum.Parse(typeof(AxisDirection), value);
        ResultAxisDirection = axisDirection;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                // This runs in finally, so the base chain proceeds even if flagging throws; that
                // chain ends in ViewModelBase2's release of the observer and the native model.
                base.Dispose(disposing: true);
            }
        }
        else
        {
            try
            {
            }
            finally
            {
                base.Dispose(disposing: false);
            }
        }
    }
}
