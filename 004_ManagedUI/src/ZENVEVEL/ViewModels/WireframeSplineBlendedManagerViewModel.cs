/*
 * View model for a blended-spline dialog that adds a trim-method choice, parameter view models for
 * two entities, and two editable flags. A string command argument is parsed into TrimMethod and
 * assigned to TrimOption. On the first Dispose(true), the five owned members are torn down in a
 * fixed order, each is announced as null before it is disposed, and the base dialog class is then
 * always disposed.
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
public partial class WireframeSplineBlendedManagerViewModel : global::ZENVEVEL.ViewModels.DialogViewModelBase9
{
    
    /// <summary>
    /// The values are explicit, so Enum.Parse accepts either a name or a number; "2" and "Entity2"
    /// both give Entity2.
    /// </summary>
    public enum TrimMethod
    {
        Both = 0, 
        Entity1 = 1, 
        Entity2 = 2, 
    }

    private bool m_IsDisposed;
    private ICommand m_EnumTrimOptionCommand;
    /// <summary>
    /// These two view models are disposed directly by their Destroy methods, without an IDisposable
    /// cast.
    /// </summary>
    private WireframeSplineBlendedParametersViewModel m_Entity1Parameters;
    private WireframeSplineBlendedParametersViewModel m_Entity2Parameters;
    private EditableBoolViewModel m_UseTrimOption;
    private EditableBoolViewModel m_Trim;

    [DisplayName("EnumTrimOptionCommand")]
    public ICommand EnumTrimOptionCommand
    {
        get
        {
            return m_EnumTrimOptionCommand;
        }
    }

    private void DestroyEnumTrimOptionCommandProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_EnumTrimOptionCommand;
        m_EnumTrimOptionCommand = null;
        RaisePropertyChanged("EnumTrimOptionCommand");
        // A command that is not disposable is only cleared, never disposed.
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroyEntity1ParametersProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_Entity1Parameters;
        m_Entity1Parameters = null;
        RaisePropertyChanged("Entity1Parameters");
        // The null check allows tearing down a slot that was never filled.
        if (oldVal != null)
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroyEntity2ParametersProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_Entity2Parameters;
        m_Entity2Parameters = null;
        RaisePropertyChanged("Entity2Parameters");
        if (oldVal != null)
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroyUseTrimOptionProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_UseTrimOption;
        m_UseTrimOption = null;
        RaisePropertyChanged("UseTrimOption");
        // The null check allows a second teardown call after the field has already been cleared.
        if ((oldVal != null))
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void DestroyTrimProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_Trim;
        m_Trim = null;
        RaisePropertyChanged("Trim");
        if ((oldVal != null))
        {
            oldVal.Dispose();
        }
        GC.KeepAlive(this);
    }

    private void OnEnumTrimOptionCommand(string value)
    {
        // Enum.Parse is case-sensitive. It throws ArgumentException for an unknown name such as
        // "both" and ArgumentNullException for null, while a number with no named member, such as
        // "5", parses without error to (TrimMethod)5.
        TrimOption = (TrimMethod)Enum.Parse((TrimMethod.Both).GetType(), value);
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
                // Because of this guard, a second Dispose(true) skips the teardown but still
                // reaches base.Dispose(true).
                if (!m_IsDisposed)
                {
                    // Members are torn down in field order. If one Destroy call throws, the later
                    // calls and the flag are skipped, but the finally block still disposes the
                    // base.
                    DestroyEnumTrimOptionCommandProperty();
                    DestroyEntity1ParametersProperty();
                    DestroyEntity2ParametersProperty();
                    DestroyUseTrimOptionProperty();
                    DestroyTrimProperty();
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
            try
            {
            }
            finally
            {
                // Nothing at this level is released on this path; it only forwards to the base.
                base.Dispose(false);
            }
        }
    }
}
}
