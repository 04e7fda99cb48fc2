/*
 * View model for the surface extend dialog. It exposes editable string, bool, double and
 * plane-selector sub-models and a target command, each with a private setter. Each setter
 * registers a destroyer with the base when given a non-null value. On a change it stores the new
 * value, raises PropertyChanged, and then disposes the old value. At disposal the base calls every
 * destroyer with null, so each property is cleared and its last value disposed.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
namespace ZENVEVEL.Interop
{
    public class SurfaceExtendManagerViewModel : SurfaceExtendDialogBase
    {
        /// <summary>
        /// Separate from the base class's private flag of the same name; each class tracks only its
        /// own.
        /// </summary>
        private bool m_IsDisposed;

        private EditableStringViewModel m_SelectionTarget;
        public EditableStringViewModel SelectionTarget
        {
            get { return m_SelectionTarget; }
            private set
            {
                // Registration happens before the equality check, so assigning the same non-null
                // instance again adds another destroyer. The extra entry is harmless, because a
                // second null assignment finds the field already null and returns.
                if (value != null) RegisterStringDestroyer(v => SelectionTarget = v);
                EditableStringViewModel oldValue = m_SelectionTarget;
                // Reference inequality guards against raising a notification or disposing when the
                // value is unchanged.
                if (oldValue != value)
                {
                    m_SelectionTarget = value;
                    // The notification is raised before the old value is disposed, so listeners
                    // handle it while the old instance is still undisposed.
                    RaisePropertyChanged(nameof(SelectionTarget));
                    // The explicit cast to IDisposable throws if the runtime type does not
                    // implement it.
                    if (oldValue != null) ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private EditableBoolViewModel m_ExtendByDistance;
        public EditableBoolViewModel ExtendByDistance
        {
            get { return m_ExtendByDistance; }
            private set
            {
                // During base disposal this lambda runs with null; the non-null test above keeps
                // that call from registering a new entry while the base iterates its list.
                if (value != null) RegisterBoolDestroyer(v => ExtendByDistance = v);

                EditableBoolViewModel oldValue = m_ExtendByDistance;
                if (oldValue != value)
                {
                    m_ExtendByDistance = value;
                    RaisePropertyChanged(nameof(ExtendByDistance));
                    if (oldValue != null) ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private EditableBoolViewModel m_IsLinear;
        public EditableBoolViewModel IsLinear
        {
            get { return m_IsLinear; }
            private set
            {
                if (value != null) RegisterBoolDestroyer(v => IsLinear = v);

                EditableBoolViewModel oldValue = m_IsLinear;
                if (oldValue != value)
                {
                    m_IsLinear = value;
                    RaisePropertyChanged(nameof(IsLinear));
                    if (oldValue != null) ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private EditableBoolViewModel m_KeepOriginalSurface;
        public EditableBoolViewModel KeepOriginalSurface
        {
            get { return m_KeepOriginalSurface; }
            private set
            {
                if (value != null) RegisterBoolDestroyer(v => KeepOriginalSurface = v);

                EditableBoolViewModel oldValue = m_KeepOriginalSurface;
                if (oldValue != value)
                {
                    m_KeepOriginalSurface = value;
                    RaisePropertyChanged(nameof(KeepOriginalSurface));
                    if (oldValue != null) ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private EditableDoubleViewModel m_Distance;
        public EditableDoubleViewModel Distance
        {
            get { return m_Distance; }
            private set
            {
                // Example: Distance set to A and then B registers two entries. Disposal first sets
                // null, which disposes B, and then sets null again, which finds null and does
                // nothing. A was already disposed when B replaced it.
                if (value != null) RegisterDoubleDestroyer(v => Distance = v);

                EditableDoubleViewModel oldValue = m_Distance;
                if (oldValue != value)
                {
                    m_Distance = value;
                    RaisePropertyChanged(nameof(Distance));
                    if (oldValue != null) ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private MCCoreBase.Interop.Planes.PlaneSelectionViewModel m_PlaneSelector;
        public MCCoreBase.Interop.Planes.PlaneSelectionViewModel PlaneSelector
        {
            get { return m_PlaneSelector; }
            private set
            {
                // Uses the plane-selector registration, whose parameter type matches
                // PlaneSelectionViewModel.
                if (value != null) RegisterPlaneSelectorDestroyer(v => PlaneSelector = v);

                MCCoreBase.Interop.Planes.PlaneSelectionViewModel oldValue = m_PlaneSelector;
                if (oldValue != value)
                {
                    m_PlaneSelector = value;
                    RaisePropertyChanged(nameof(PlaneSelector));
                    if (oldValue != null) ((IDisposable)oldValue).Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private ICommand m_TargetCommand;
        /// <summary>
        /// DisplayName gives component-model consumers, such as a property grid, the label Target
        /// instead of the property name.
        /// </summary>
        [DisplayName("Target")]
        public ICommand TargetCommand
        {
            get { return m_TargetCommand; }
            private set
            {
                // Goes into the multicast command destroyer rather than the typed list; the base
                // invokes it once with null.
                if (value != null) RegisterCommandDestroyer(v => TargetCommand = v);
                ICommand oldValue = m_TargetCommand;
                // When the old command is replaced, it is disposed only if it implements
                // IDisposable; other ICommand objects are just dropped.
                if (oldValue != value)
                {
                    m_TargetCommand = value;
                    RaisePropertyChanged(nameof(TargetCommand));
                    (oldValue as IDisposable)?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        private void DisposeManagedResources()
        {
            // Sets only this class's flag; the properties are cleared later, when
            // base.Dispose(true) runs the destroyers.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // base.Dispose(true) sits in the finally, so the base cleanup, which clears and
                // disposes every property, runs even if the step above throws.
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // With a false flag, only the base is called, and it releases nothing.
                base.Dispose(false);
            }
        }
    }
}
