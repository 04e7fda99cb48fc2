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
        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe PointToEdit CurrentlyEditing
        {
            get
            {
                return (PointToEdit)m_pManager->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                m_pManager->GetCurrentlyEditing()->SetValue((int)value);
            }
        }
    }
}
