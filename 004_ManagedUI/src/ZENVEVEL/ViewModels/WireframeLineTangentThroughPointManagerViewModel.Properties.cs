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
        private WireframeLineTangentThroughPointManagerViewModel.PointToEdit m_CurrentlyEditing;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public WireframeLineTangentThroughPointManagerViewModel.PointToEdit CurrentlyEditing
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
