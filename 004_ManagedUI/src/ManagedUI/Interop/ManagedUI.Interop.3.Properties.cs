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
        /// <summary>
        /// The dialog's values are the manager's own: the geometry type's view model reads and sets
        /// it, and the trim and keep options are set by name. Each registers the destroyer that
        /// releases it at Dispose.
        /// </summary>
        public unsafe SurfaceBlendTwoSurfacesManagerViewModel(ISurfaceBlendTwoSurfacesManager* manager)
            : base(manager)
        {
            m_SetTrimOptionCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnSetTrimOptionCommand);
            RegisterPropertyDestroyer(DestroySetTrimOptionCommandProperty);
            m_SetKeepOptionCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnSetKeepOptionCommand);
            RegisterPropertyDestroyer(DestroySetKeepOptionCommandProperty);
            m_GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryType());
            RegisterPropertyDestroyer(DestroyGeometryTypeAsProperty);
        }

        public EditableGeometryTypeViewModel GeometryTypeAs
        {
            get
            {
                return m_GeometryTypeAs;
            }
        }

        /// <summary>
        /// The manager's trim option; SetTrimOptionCommand sets it by name.
        /// </summary>
        public unsafe ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet TrimOption
        {
            get
            {
                return (SurfaceSet)RawNativeModel->GetTrimOption()->GetValue();
            }
            set
            {
                RawNativeModel->GetTrimOption()->SetValue((int)value);
                RaisePropertyChanged("TrimOption");
            }
        }

        /// <summary>
        /// The manager's keep option; SetKeepOptionCommand sets it by name.
        /// </summary>
        public unsafe ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet KeepOption
        {
            get
            {
                return (SurfaceSet)RawNativeModel->GetKeepOption()->GetValue();
            }
            set
            {
                RawNativeModel->GetKeepOption()->SetValue((int)value);
                RaisePropertyChanged("KeepOption");
            }
        }
    }
}
