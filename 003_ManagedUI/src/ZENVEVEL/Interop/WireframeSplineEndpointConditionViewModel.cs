/*
 * Presents a wireframe spline endpoint condition to the UI: the condition kind, two editable
 * bools, an editable angle, and commands that flip and select on the host. The bool, double and
 * command setters register themselves with the base class, which at release sets them to null and
 * so disposes them. EndpointCondition is read and written directly on the host, and a dedicated
 * observer on the host's condition value raises PropertyChanged for it. Dispose deletes that
 * observer before the base releases everything else.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ZENVEVEL.Interop;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    public class WireframeSplineEndpointConditionViewModel : EndpointConditionModelBase
    {
        private bool m_IsDisposed;
        private EditableBoolViewModel m_IsDirection1;
        private EditableBoolViewModel m_EnableIsDirection1;
        private EditableDoubleViewModel m_Angle;
        private ICommand m_FlipCommand;
        private ICommand m_SelectCommand;
        /// <summary>
        /// Created in the constructor, deleted in Dispose and then set to null.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pEndpointConditionObserver;

        /// <summary>
        /// The condition's values are the host's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe WireframeSplineEndpointConditionViewModel(IWireframeSplineEndpointCondition* condition)
            : base(condition)
        {
            // Assigning through the private setters registers each value with the base, which
            // nulls and disposes it at release.
            IsDirection1 = new EditableBoolViewModel(condition->GetIsDirection1());
            EnableIsDirection1 = new EditableBoolViewModel(condition->GetEnableIsDirection1());
            Angle = new EditableDoubleViewModel(condition->GetAngle());
            // Separate from the base observer, which watches the whole condition model and raises
            // an empty name. This one watches only the condition value and names
            // EndpointCondition.
            m_pEndpointConditionObserver = Module1.ObserveModel(&condition->GetEndpointCondition()->Model, () => RaisePropertyChanged("EndpointCondition"));
            // Both commands ignore their parameter and read RawNativeModel only when they run.
            FlipCommand = new DelegateCommand<object>(parameter => RawNativeModel->Flip());
            SelectCommand = new DelegateCommand<object>(parameter => RawNativeModel->Select());
        }

        /// <summary>
        /// The condition the end takes, which the view's combo box shows: read and set on the host;
        /// its change comes back through the observer.
        /// </summary>
        public unsafe SplineEndpointCondition EndpointCondition
        {
            get
            {
                // The native integer maps by position: 0 Natural, 1 ThreePoint, 2 ToEntity, 3
                // ToEnd, 4 Angle. Any other integer is cast to an unnamed value without a check.
                return (SplineEndpointCondition)RawNativeModel->GetEndpointCondition()->GetValue();
            }
            set
            {
                RawNativeModel->GetEndpointCondition()->SetValue((int)value);
            }
        }

        public enum SplineEndpointCondition
        {
            Natural = 0,
            ThreePoint,
            ToEntity,
            ToEnd,
            Angle
        }

        public EditableBoolViewModel IsDirection1
        {
            get
            {
                return m_IsDirection1;
            }
            private set
            {
                // Each non-null assignment registers another destroyer. At release the base calls
                // it with null, which replaces the current view model and disposes it.
                if(value != null)
                    RegisterBoolPropertyDestroyer(v => IsDirection1 = v);
                EditableBoolViewModel old = m_IsDirection1;
                // Reassigning the same instance changes nothing apart from the registration above.
                if(!ReferenceEquals(old, value))
                {
                    m_IsDirection1 = value;
                    RaisePropertyChanged("IsDirection1");
                    if(old != null)
                        ((IDisposable)old).Dispose();
                }
            }
        }
        public EditableBoolViewModel EnableIsDirection1
        {
            get
            {
                return m_EnableIsDirection1;
            }
            // Follows the same order as IsDirection1: register, swap, notify, then dispose the
            // replaced value.
            private set
            {
                if(value != null)
                    RegisterBoolPropertyDestroyer(v => EnableIsDirection1 = v);
                EditableBoolViewModel old = m_EnableIsDirection1;
                if(!ReferenceEquals(old, value))
                {
                    m_EnableIsDirection1 = value;
                    RaisePropertyChanged("EnableIsDirection1");
                    if(old != null)
                        ((IDisposable)old).Dispose();
                }
            }
        }
        public EditableDoubleViewModel Angle
        {
            get
            {
                return m_Angle;
            }
            private set
            {
                // Kept in the same base list as the bool setters; DynamicInvoke lets each one be
                // called with null despite the different parameter types.
                if(value != null)
                    RegisterDoublePropertyDestroyer(v => Angle = v);
                EditableDoubleViewModel old = m_Angle;
                if(!ReferenceEquals(old, value))
                {
                    m_Angle = value;
                    RaisePropertyChanged("Angle");
                    if(old != null)
                        ((IDisposable)old).Dispose();
                }
            }
        }

        [DisplayName("Flip")]
        public ICommand FlipCommand
        {
            get
            {
                return m_FlipCommand;
            }
            private set
            {
                // Combined with SelectCommand's setter into the base's single command destroyer,
                // so one call at release nulls both.
                if(value != null)
                    RegisterCommandDestroyer(v => FlipCommand = v);
                ICommand old = m_FlipCommand;
                if(!ReferenceEquals(old, value))
                {
                    m_FlipCommand = value;
                    RaisePropertyChanged("FlipCommand");
                    // A replaced command is disposed only if it implements IDisposable.
                    IDisposable disposable = old as IDisposable;
                    if(disposable != null)
                        disposable.Dispose();
                }
            }
        }
        [DisplayName("Select")]
        public ICommand SelectCommand
        {
            get
            {
                return m_SelectCommand;
            }
            private set
            {
                if(value != null)
                    RegisterCommandDestroyer(v => SelectCommand = v);
                ICommand old = m_SelectCommand;
                if(!ReferenceEquals(old, value))
                {
                    m_SelectCommand = value;
                    RaisePropertyChanged("SelectCommand");
                    IDisposable disposable = old as IDisposable;
                    if(disposable != null)
                        disposable.Dispose();
                }
            }
        }

        #region IDisposable Implementation
        /// <summary>
        /// Deletes the condition observer first, so no EndpointCondition notification arrives while
        /// the base nulls the registered values and resets the native condition. The base runs in
        /// finally even if the deletion throws.
        /// </summary>
        protected override unsafe void Dispose(bool disposingManagedResources)
        {
            if(disposingManagedResources)
            {
                try
                {
                    Module1.DeleteObserver(m_pEndpointConditionObserver);
                    m_pEndpointConditionObserver = null;
                    // Derived class cleanup
                    if(!this.m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    
                }
                finally
                {
                    // Call base class cleanup after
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
                    // Call base class cleanup after
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
