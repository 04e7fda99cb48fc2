using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeLinePerpendicularManagerViewModel
    {
        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe WireframeLinePerpendicularManagerViewModel.PointToEdit CurrentlyEditing
        {
            get
            {
                return (WireframeLinePerpendicularManagerViewModel.PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }

        private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe WireframeLinePerpendicularManagerViewModel.LineDirection Direction
        {
            get
            {
                return (WireframeLinePerpendicularManagerViewModel.LineDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetDirection()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Observes the manager's enum values until Dispose, which releases the observers.
        /// </summary>
        private unsafe void ObserveEnumValues(IWireframeLinePerpendicularManager* manager)
        {
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
        }

        private unsafe void DestroyEnumValueObservers()
        {
            Module1.DeleteObserver(m_pCurrentlyEditingObserver);
            m_pCurrentlyEditingObserver = null;
            Module1.DeleteObserver(m_pDirectionObserver);
            m_pDirectionObserver = null;
        }

    }
}
