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
        private WireframeLinePerpendicularManagerViewModel.PointToEdit m_CurrentlyEditing;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public WireframeLinePerpendicularManagerViewModel.PointToEdit CurrentlyEditing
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

        private WireframeLinePerpendicularManagerViewModel.LineDirection m_Direction;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public WireframeLinePerpendicularManagerViewModel.LineDirection Direction
        {
            get
            {
                return m_Direction;
            }
            set
            {
                if (m_Direction != value)
                {
                    m_Direction = value;
                    RaisePropertyChanged("Direction");
                }
            }
        }
    }
}
