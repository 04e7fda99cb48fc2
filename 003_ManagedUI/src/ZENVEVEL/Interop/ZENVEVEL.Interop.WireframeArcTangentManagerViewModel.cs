/*
 * Tangent-arc dialog view model over the native manager. The constructor wraps radius, diameter
 * and sweep in editable double view models. It also observes the manager's method model, so a
 * change raises Method, and publishes every TangencyMode value for selection. Each editable
 * property setter registers a destroyer with the base and disposes the value it replaces, so base
 * disposal clears them all. Dispose deletes the method observer before the base releases the
 * properties and the manager.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM;

using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
// ViewModel class for IWireframeArcTangentManager

public class WireframeArcTangentManagerViewModel : WireframeArcTangentCommandsBase
{
    /// <summary>
    /// The dialog's values are the manager's own: each editable view model reads and sets one.
    /// </summary>
    public unsafe WireframeArcTangentManagerViewModel(IWireframeArcTangentManager* manager)
        : base(manager)
    {
        Radius = new EditableDoubleViewModel(manager->GetRadius());
        Diameter = new EditableDoubleViewModel(manager->GetDiameter());
        Sweep = new EditableDoubleViewModel(manager->GetSweep());
        // The observer pointer stays owned here until Dispose deletes it.
        m_pMethodObserver = Module1.ObserveModel(&manager->GetMethod()->Model, () => RaisePropertyChanged("Method"));
        // Enum.GetValues returns the members in value order, ArcOneEntity through ArcTwoEntities.
        TangencyModes = Enum.GetValues<TangencyMode>();
    }

    /// <summary>
    /// Method casts these to and from the manager's integer, so order defines the mapping:
    /// ArcOneEntity is 0, ArcCenterline is 2 and ArcTwoEntities is 6.
    /// </summary>
    public enum TangencyMode
    {
        ArcOneEntity,

        ArcOnePoint,

        ArcCenterline,

        ArcDynamic,

        ArcThreeEntities,

        CircleThreeEntities,

        ArcTwoEntities
    }

    private bool m_IsDisposed;

    private EditableDoubleViewModel? m_Radius;

    private EditableDoubleViewModel? m_Diameter;

    private EditableDoubleViewModel? m_Sweep;

    private unsafe NativeLayouts.ManagedObserver* m_pMethodObserver;

    private IEnumerable<TangencyMode>? m_TangencyModes;

    public EditableDoubleViewModel? Radius
    {
        get
        {
            return m_Radius;
        }
        private set
        {
            if (value != null)
            {
                // Added on each non-null assignment. When the base later calls it with null, the
                // field is cleared, nothing new is registered, and the replaced view model is
                // disposed.
                base.RegisterDoubleDestroyer(viewModel => Radius = viewModel);
            }
            if (m_Radius != value)
            {
                EditableDoubleViewModel? radius = m_Radius;
                m_Radius = value;
                // The old value is disposed only after this announcement.
                RaisePropertyChanged("Radius");
                if (radius != null)
                {
                    radius.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    
    public EditableDoubleViewModel? Diameter
    {
        get
        {
            return m_Diameter;
        }
        private set
        {
            if (value != null)
            {
                base.RegisterDoubleDestroyer(viewModel => Diameter = viewModel);
            }
            if (m_Diameter != value)
            {
                EditableDoubleViewModel? diameter = m_Diameter;
                m_Diameter = value;
                RaisePropertyChanged("Diameter");
                if (diameter != null)
                {
                    diameter.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }

    public EditableDoubleViewModel? Sweep
    {
        get
        {
            return m_Sweep;
        }
        private set
        {
            if (value != null)
            {
                base.RegisterDoubleDestroyer(viewModel => Sweep = viewModel);
            }
            if (m_Sweep != value)
            {
                EditableDoubleViewModel? sweep = m_Sweep;
                m_Sweep = value;
                RaisePropertyChanged("Sweep");
                if (sweep != null)
                {
                    sweep.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// The tangency mode chosen, read and set on the manager; its change comes back through the
    /// observer.
    /// </summary>
    public unsafe TangencyMode Method
    {
        get
        {
            // A value outside 0 to 6 casts to an unnamed TangencyMode, since enum casts do not
            // validate.
            return (TangencyMode)RawNativeModel->GetMethod()->GetValue();
        }
        set
        {
            RawNativeModel->GetMethod()->SetValue((int)value);
        }
    }

    public IEnumerable<TangencyMode>? TangencyModes
    {
        get
        {
            return m_TangencyModes;
        }
        private set
        {
            // Compares references, so assigning a new array with the same members still raises
            // TangencyModes.
            if (m_TangencyModes != value)
            {
                m_TangencyModes = value;
                RaisePropertyChanged("TangencyModes");
            }
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                // Runs before base.Dispose(true), so the observer is deleted while the base still
                // holds the manager. The finally runs the base release even if deletion throws.
                Module1.DeleteObserver(m_pMethodObserver);
                // Cleared after deletion so no stale pointer remains.
                m_pMethodObserver = null;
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
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
}
