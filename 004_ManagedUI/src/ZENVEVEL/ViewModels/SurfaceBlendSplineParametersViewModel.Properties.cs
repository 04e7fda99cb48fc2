using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class SurfaceBlendSplineParametersViewModel
    {
        /// <summary>
        /// The surface's parameters are the manager's own: each editable view model reads and sets
        /// one, and the direction is set by name. Each registers the destroyer that releases it at
        /// Dispose.
        /// </summary>
        public unsafe SurfaceBlendSplineParametersViewModel(ISurfaceBlendSplineParameters* parameters)
            : base(parameters)
        {
            m_SetDirectionCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnSetDirectionCommand);
            RegisterPropertyDestroyer(DestroySetDirectionCommandProperty);
            m_MagnitudeStart = new global::ManagedUI.Interop.EditableDoubleViewModel(parameters->GetMagnitudeStart());
            RegisterPropertyDestroyer(DestroyMagnitudeStartProperty);
            m_MagnitudeEnd = new global::ManagedUI.Interop.EditableDoubleViewModel(parameters->GetMagnitudeEnd());
            RegisterPropertyDestroyer(DestroyMagnitudeEndProperty);
        }

        public global::ManagedUI.Interop.EditableDoubleViewModel MagnitudeStart
        {
            get
            {
                return m_MagnitudeStart;
            }
        }

        public global::ManagedUI.Interop.EditableDoubleViewModel MagnitudeEnd
        {
            get
            {
                return m_MagnitudeEnd;
            }
        }

        /// <summary>
        /// The surface's blend direction, on the manager; SetDirectionCommand sets it by name.
        /// </summary>
        public unsafe BlendDirection Direction
        {
            get
            {
                return (BlendDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetDirection()->SetValue((int)value);
                RaisePropertyChanged("Direction");
            }
        }
    }
}
