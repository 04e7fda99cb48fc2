/*
 * View model for the curves conversion dialog, built on CurvesDialogViewModelBase, with three
 * commands, a parsed post-conversion action, and five editable values for tolerance, level, corner
 * smoothing and blend distance. Each owned member has a Destroy method that sets
 * m_InPropertyDestroyer, clears the field, raises PropertyChanged with its name, and then disposes
 * the old value. Dispose(true) marks the object disposed once and always forwards to the base,
 * which ends by releasing the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
public partial class WireframeSplineCurvesManagerViewModel : global::ZENVEVEL.ViewModels.CurvesDialogViewModelBase
{
    
    /// <summary>
    /// The values are explicit, from 0 to 3, so a numeric string in that range parses to the
    /// matching member; for example, "3" gives Move.
    /// </summary>
    public enum PostConversionAction
    {
        Keep = 0, 
        Blank = 1, 
        Delete = 2, 
        Move = 3, 
    }

    private bool m_IsDisposed;
    private ICommand m_ReselectAllChainsCommand;
    private ICommand m_EnumConversionActionCommand;
    private ICommand m_SelectLevelCommand;
    /// <summary>
    /// Each editable wrapper is disposed by its own Destroy method after its field is cleared.
    /// </summary>
    private EditableDoubleViewModel m_Tolerance;
    private EditableIntViewModel m_Level;
    private EditableBoolViewModel m_UseSharpCornerSmoothing;
    private EditableDoubleViewModel m_SharpCornerDetectionAngle;
    private EditableDoubleViewModel m_BlendDistance;

    [DisplayName("ReselectAllChainsCommand")]
    public ICommand ReselectAllChainsCommand
    {
        get
        {
            return m_ReselectAllChainsCommand;
        }
    }

    private void DestroyReselectAllChainsCommandProperty()
    {
        // Set before the notification so PropertyChanged handlers see that a teardown is under
        // way.
        m_InPropertyDestroyer = true;
        var oldVal = m_ReselectAllChainsCommand;
        m_ReselectAllChainsCommand = null;
        RaisePropertyChanged("ReselectAllChainsCommand");
        // A command is disposed only when it implements IDisposable; any other command is just
        // dropped.
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("EnumConversionActionCommand")]
    public ICommand EnumConversionActionCommand
    {
        get
        {
            return m_EnumConversionActionCommand;
        }
    }

    private void DestroyEnumConversionActionCommandProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_EnumConversionActionCommand;
        m_EnumConversionActionCommand = null;
        RaisePropertyChanged("EnumConversionActionCommand");
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("SelectLevelCommand")]
    public ICommand SelectLevelCommand
    {
        get
        {
            return m_SelectLevelCommand;
        }
    }

    private void DestroySelectLevelCommandProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_SelectLevelCommand;
        m_SelectLevelCommand = null;
        RaisePropertyChanged("SelectLevelCommand");
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroyToleranceProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_Tolerance;
        // Clearing first makes a binding that re-reads Tolerance during the notification get null
        // rather than a wrapper about to be disposed.
        m_Tolerance = null;
        RaisePropertyChanged("Tolerance");
        // These wrappers are disposed through their own type, so only the null check is needed.
        if ((oldVal != null))
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroyLevelProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_Level;
        m_Level = null;
        RaisePropertyChanged("Level");
        if ((oldVal != null))
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroyUseSharpCornerSmoothingProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_UseSharpCornerSmoothing;
        m_UseSharpCornerSmoothing = null;
        RaisePropertyChanged("UseSharpCornerSmoothing");
        if ((oldVal != null))
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroySharpCornerDetectionAngleProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_SharpCornerDetectionAngle;
        m_SharpCornerDetectionAngle = null;
        RaisePropertyChanged("SharpCornerDetectionAngle");
        if ((oldVal != null))
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroyBlendDistanceProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_BlendDistance;
        m_BlendDistance = null;
        RaisePropertyChanged("BlendDistance");
        if ((oldVal != null))
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void OnEnumConversionActionCommand(string value)
    {
        // For example, "Delete" gives Delete. An unknown or wrongly cased name throws
        // ArgumentException and null throws ArgumentNullException, while "9" gives
        // (PostConversionAction)9 without error because numeric strings are not checked against
        // the named members.
        ConversionAction = (PostConversionAction)Enum.Parse((PostConversionAction.Keep).GetType(), value);
        GC.KeepAlive(this);
    }

    // Dispose(bool disposing) executes in two distinct scenarios.
    // If disposing equals true, the method has been called directly
    // or indirectly by a user's code. Managed and unmanaged resources
    // can be disposed.
    // If disposing equals false, the method has been called by the
    // runtime from inside the finalizer and you should not reference
    // other objects. Only unmanaged resources can be disposed.
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                // After the first call m_IsDisposed stays true, and every call still reaches
                // base.Dispose(true).
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            finally
            {
                // Reaches CurvesManagerModelBase.Dispose(true) through CurvesDialogViewModelBase,
                // so __Dispose runs and both native handles are released even if the block above
                // throws.
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
            }
            finally
            {
                // The base chain does nothing when passed false, so this path releases nothing.
                base.Dispose(false);
            }
        }
    }
}
}
