using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeLineTangentThroughPointManagerViewModel
    {
        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe WireframeLineTangentThroughPointManagerViewModel.PointToEdit CurrentlyEditing
        {
            get
            {
                return (WireframeLineTangentThroughPointManagerViewModel.PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Observes the manager's value until Dispose, which runs the destroyer registered here.
        /// </summary>
        private unsafe void ObserveCurrentlyEditing(IWireframeLineTangentThroughPointManager* manager)
        {
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            RegisterPropertyDestroyer(DestroyCurrentlyEditingObserver);
        }

        private unsafe void DestroyCurrentlyEditingObserver()
        {
            Module1.DeleteObserver(m_pCurrentlyEditingObserver);
            m_pCurrentlyEditingObserver = null;
        }
    }
}
