using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Input;
using System.Xml.Serialization;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class SurfaceBlendTwoSurfacesManagerViewModel
    {
        private ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet m_TrimOption;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet TrimOption
        {
            get
            {
                return m_TrimOption;
            }
            set
            {
                if (m_TrimOption != value)
                {
                    m_TrimOption = value;
                    RaisePropertyChanged("TrimOption");
                }
            }
        }

        private ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet m_KeepOption;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet KeepOption
        {
            get
            {
                return m_KeepOption;
            }
            set
            {
                if (m_KeepOption != value)
                {
                    m_KeepOption = value;
                    RaisePropertyChanged("KeepOption");
                }
            }
        }
    }
}
