/*
 * Polar-arc dialog view model built on the native manager. The constructor wraps each manager
 * value in an editable bool or double view model, watches the manager's currently-editing model
 * and creates two commands. Every private setter registers a destroyer with the base, swaps the
 * field, announces the change and then disposes the old value, so base disposal can clear each
 * property by setting it to null. EnableCenterPoint is announced when Tangent changes or
 * NumberSelected is announced. Disposal unhooks the Tangent handler and deletes the observer
 * before the base releases the properties and the manager.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Commands;

using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
// ViewModel class for IWireframeArcPolarManager

public partial class WireframeArcPolarManagerViewModel : WireframeArcPolarCommandsBase
{
    /// <summary>
    /// The dialog's values are the manager's own: each editable view model reads and sets one.
    /// </summary>
    public unsafe WireframeArcPolarManagerViewModel(IWireframeArcPolarManager* manager)
        : base(manager)
    {
        EditableBoolViewModel tangent = new EditableBoolViewModel(manager->GetTangent());
        // Subscribed before assignment so Tangent changes feed OnChildPropertyChanged.
        // DetachChildHandlers removes this handler on disposal.
        tangent.PropertyChanged += new PropertyChangedEventHandler(OnChildPropertyChanged);
        Tangent = tangent;
        Radius = new EditableDoubleViewModel(manager->GetRadius());
        Diameter = new EditableDoubleViewModel(manager->GetDiameter());
        StartAngle = new EditableDoubleViewModel(manager->GetStartAngle());
        EndAngle = new EditableDoubleViewModel(manager->GetEndAngle());
        IsDirection2 = new EditableBoolViewModel(manager->GetIsDirection2());
        // A separate observer on the currently-editing model raises only CurrentlyEditing. Its
        // pointer is deleted through Module1.DeleteObserver in Dispose.
        m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
        SetCurrentlyEditingCommand = new DelegateCommand<string>(OnSetCurrentlyEditingCommand);
        // Ignores its parameter and calls Flip on the manager fetched at execution time, not at
        // construction.
        FlipCommand = new DelegateCommand<object>(parameter => RawNativeModel->Flip());
    }

    /// <summary>
    /// Cast to and from the manager's integer value, so member order matters: Center is 0 and None
    /// is 1.
    /// </summary>
    public enum PointToEdit
    {
        Center,

        None
    }

    private bool m_IsDisposed;

    private ICommand? m_SetCurrentlyEditingCommand;

    private ICommand? m_FlipCommand;

    private EditableBoolViewModel? m_Tangent;

    private EditableDoubleViewModel? m_Radius;

    private EditableDoubleViewModel? m_Diameter;

    private EditableDoubleViewModel? m_StartAngle;

    private EditableDoubleViewModel? m_EndAngle;

    private EditableBoolViewModel? m_IsDirection2;

    private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;

    private void DetachChildHandlers()
    {
        EditableBoolViewModel? tangent = m_Tangent;
        if (tangent != null)
        {
            // A fresh delegate instance still removes the original subscription, because delegate
            // equality compares target and method.
            tangent.PropertyChanged -= new PropertyChangedEventHandler(OnChildPropertyChanged);
        }
        GC.KeepAlive(this);
    }

    public override void RaisePropertyChanged(string? propertyName)
    {
        base.RaisePropertyChanged(propertyName);
        // NumberSelected also announces EnableCenterPoint. The nested call passes through this
        // override again but stops there, since its name differs.
        if (propertyName == "NumberSelected")
        {
            RaisePropertyChanged("EnableCenterPoint");
        }
    }

    [DisplayName("SetCurrentlyEditing")]
    public ICommand? SetCurrentlyEditingCommand
    {
        get
        {
            return m_SetCurrentlyEditingCommand;
        }
        private set
        {
            if (value != null)
            {
                // Registers on every non-null assignment. On disposal the base calls this with
                // null, which registers nothing and disposes the old command if it is IDisposable.
                RegisterCommandDestroyer(command => SetCurrentlyEditingCommand = command);
            }
            if (m_SetCurrentlyEditingCommand != value)
            {
                ICommand? setCurrentlyEditingCommand = m_SetCurrentlyEditingCommand;
                m_SetCurrentlyEditingCommand = value;
                // The old command is disposed only after this notification goes out.
                RaisePropertyChanged("SetCurrentlyEditingCommand");
                (setCurrentlyEditingCommand as IDisposable)?.Dispose();
            }
            GC.KeepAlive(this);
        }
    }

    [DisplayName("Flip")]
    public ICommand? FlipCommand
    {
        get
        {
            return m_FlipCommand;
        }
        private set
        {
            if (value != null)
            {
                RegisterCommandDestroyer(command => FlipCommand = command);
            }
            if (m_FlipCommand != value)
            {
                ICommand? flipCommand = m_FlipCommand;
                m_FlipCommand = value;
                RaisePropertyChanged("FlipCommand");
                (flipCommand as IDisposable)?.Dispose();
            }
            GC.KeepAlive(this);
        }
    }
    
    public EditableBoolViewModel? Tangent
    {
        get
        {
            return m_Tangent;
        }
        private set
        {
            if (value != null)
            {
                // Registration happens before the equality check, so assigning the same non-null
                // view model again adds a second destroyer. That extra call finds the field
                // already null and does nothing.
                base.RegisterBoolDestroyer(viewModel => Tangent = viewModel);
            }
            if (m_Tangent != value)
            {
                EditableBoolViewModel? tangent = m_Tangent;
                m_Tangent = value;
                RaisePropertyChanged("Tangent");
                if (tangent != null)
                {
                    tangent.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    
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
                base.RegisterDoubleDestroyer(viewModel => Radius = viewModel);
            }
            if (m_Radius != value)
            {
                EditableDoubleViewModel? radius = m_Radius;
                m_Radius = value;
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
    
    public EditableDoubleViewModel? StartAngle
    {
        get
        {
            return m_StartAngle;
        }
        private set
        {
            if (value != null)
            {
                base.RegisterDoubleDestroyer(viewModel => StartAngle = viewModel);
            }
            if (m_StartAngle != value)
            {
                EditableDoubleViewModel? startAngle = m_StartAngle;
                m_StartAngle = value;
                RaisePropertyChanged("StartAngle");
                if (startAngle != null)
                {
                    startAngle.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }

    public EditableDoubleViewModel? EndAngle
    {
        get
        {
            return m_EndAngle;
        }
        private set
        {
            if (value != null)
            {
                base.RegisterDoubleDestroyer(viewModel => EndAngle = viewModel);
            }
            if (m_EndAngle != value)
            {
                EditableDoubleViewModel? endAngle = m_EndAngle;
                m_EndAngle = value;
                RaisePropertyChanged("EndAngle");
                if (endAngle != null)
                {
                    endAngle.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }


    public EditableBoolViewModel? IsDirection2
    {
        get
        {
            return m_IsDirection2;
        }
        private set
        {
            if (value != null)
            {
                base.RegisterBoolDestroyer(viewModel => IsDirection2 = viewModel);
            }
            if (m_IsDirection2 != value)
            {
                EditableBoolViewModel? isDirection2 = m_IsDirection2;
                m_IsDirection2 = value;
                RaisePropertyChanged("IsDirection2");
                if (isDirection2 != null)
                {
                    isDirection2.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    
    protected void OnChildPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Raises EnableCenterPoint when the sender is the current Tangent, for any property, or
        // when any sender reports Value. Only Tangent is subscribed here.
        if (sender == m_Tangent || e.PropertyName == "Value")
        {
            RaisePropertyChanged("EnableCenterPoint");
        }
    }

    private void OnSetCurrentlyEditingCommand(string? value)
    {
        // Enum.Parse throws for a null or unknown name. Selecting the point already being edited
        // switches to None. For example, with CurrentlyEditing at Center, passing "Center" sets
        // None. With None current, the same call sets Center, as long as the manager keeps the
        // value written.
        PointToEdit val = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
        PointToEdit pointToEdit;
        if (val != CurrentlyEditing)
        {
            pointToEdit = val;
        }
        else
        {
            pointToEdit = PointToEdit.None;
        }
        CurrentlyEditing = pointToEdit;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                // The child handler and observer are released first, while the base still holds
                // the manager. base.Dispose(true) runs in finally even if these throw.
                DetachChildHandlers();
                Module1.DeleteObserver(m_pCurrentlyEditingObserver);
                // Cleared so no stale observer pointer remains on this object after deletion.
                m_pCurrentlyEditingObserver = null;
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

    /// <summary>
    /// Read and set on the manager; its change comes back through the observer.
    /// </summary>
    public unsafe PointToEdit CurrentlyEditing
    {
        get
        {
            // The integer is cast without validation, so a value other than 0 or 1 yields an
            // unnamed PointToEdit.
            return (PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
        }
        set
        {
            RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
        }
    }
}
}
