using ManagedUI.Interop;
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeRectangleManagerViewModel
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
