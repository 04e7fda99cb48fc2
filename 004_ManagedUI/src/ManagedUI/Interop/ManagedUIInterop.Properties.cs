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
        private ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.SelectionMode m_Mode;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.SelectionMode Mode
        {
            get
            {
                return m_Mode;
            }
            set
            {
                if (m_Mode != value)
                {
                    m_Mode = value;
                    RaisePropertyChanged("Mode");
                }
            }
        }
    }
}
