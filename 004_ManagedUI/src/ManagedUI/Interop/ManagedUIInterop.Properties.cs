using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.PerformanceData;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class SurfaceNetManagerViewModel
    {
        private unsafe NativeLayouts.ManagedObserver* m_pModeObserver;

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.SelectionMode Mode
        {
            get
            {
                return (ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.SelectionMode)RawNativeModel->GetMode()->GetValue();
            }
            set
            {
                RawNativeModel->GetMode()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Run with the property destroyers at release: detaches and frees the mode's observer.
        /// </summary>
        private unsafe void DestroyModeObserver()
        {
            Module1.DeleteObserver(m_pModeObserver);
            m_pModeObserver = null;
        }
    }
}
