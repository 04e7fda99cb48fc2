using ManagedUI.Interop;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeCurvePartingLineManagerViewModel
    {
        private unsafe NativeLayouts.ManagedObserver* m_pMethodObserver;

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe SubDivisionMethod Method
        {
            get
            {
                return (SubDivisionMethod)RawNativeModel->GetMethod()->GetValue();
            }
            set
            {
                RawNativeModel->GetMethod()->SetValue((int)value);
            }
        }
    }
}
