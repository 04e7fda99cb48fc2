using ManagedUI.Interop;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Input;
using System;
using ZENVEVEL.ViewModels;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeCircleCenterpointManagerViewModel
    {
        private PointToEdit m_CurrentlyEditing;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public PointToEdit CurrentlyEditing
        {
            get
            {
                return m_CurrentlyEditing;
            }
            set
            {
                if (m_CurrentlyEditing != value)
                {
                    m_CurrentlyEditing = value;
                    RaisePropertyChanged("CurrentlyEditing");
                }
            }
        }
    }
}
