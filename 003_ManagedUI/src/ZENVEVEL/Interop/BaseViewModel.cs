/*
 * Derived view models register setter delegates as they assign the properties they own, and
 * Dispose(true) replays them with null once. Command setters are chained into one multicast
 * delegate, and other setters go into a list that keeps registration order and duplicates.
 * m_IsDisposed makes a second Dispose do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

/// <summary>
/// Base of the mesh-from-entities dialog view model: PropertyChanged, and the destroyers its
/// property setters register. Disposal calls the command destroyers, then the property
/// destroyers, each with null, so every owned command and value is released.
/// </summary>
public class BaseViewModel : INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// Delegate.Combine on a null field returns the setter itself; invoking the chain calls each
    /// setter in registration order.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;

    /// <summary>
    /// Typed as Delegate because the setters take different parameter types; a setter registered
    /// twice stays in the list twice and runs twice.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

    private bool m_IsDisposed;

    /// <summary>
    /// Set by a property destroyer while it clears its property during disposal.
    /// </summary>
    protected bool m_InPropertyDestroyer;

    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void RaisePropertyChanged(string propertyName)
    {
        // The local copy means the null check and the call use the same delegate, even if a
        // subscriber is removed in between.
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
        {
            handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
    }

    protected void RegisterBoolPropertyDestroyer(Action<ManagedUI.Interop.EditableBoolViewModel> setter)
    {
        m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterDoublePropertyDestroyer(Action<ManagedUI.Interop.EditableDoubleViewModel> setter)
    {
        m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterEntityCollectionDestroyer(Action<MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection> setter)
    {
        m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterOriginalEntityMethodPropertyDestroyer(Action<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableOriginalEntityMethodViewModel> setter)
    {
        m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterSelectionTypePropertyDestroyer(Action<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.EditableSelectionTypeViewModel> setter)
    {
        m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterModalContentStackPropertyDestroyer(Action<ManagedUI.Interop.ModalContentBaseViewModelStack> setter)
    {
        m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterIntPropertyDestroyer(Action<ManagedUI.Interop.EditableIntViewModel> setter)
    {
        m_PropertyDestroyers.Add(setter);
    }

    /// <summary>
    /// Only disposing = true does any work; a call with false returns without running destroyers.
    /// The flag is set and the command chain is cleared before any destroyer runs, so a destroyer
    /// that calls Dispose again returns at once.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing && !m_IsDisposed)
        {
            m_IsDisposed = true;
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            m_CommandDestroyer = null;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
            }
            foreach (Delegate destroyer in m_PropertyDestroyers)
            {
                // The array holds one null, which DynamicInvoke passes as the single argument.
                // Destroyers must not add to the list during this loop, or the enumeration throws;
                // the shown setters register only for non-null values. An exception from a
                // destroyer is wrapped in TargetInvocationException and stops the ones after it.
                destroyer.DynamicInvoke(new object[] { null });
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
