using ManagedUI.Interop;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeCurvePartingLineManagerViewModel
    {
        private SubDivisionMethod m_Method;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public SubDivisionMethod Method
        {
            get
            {
                return m_Method;
            }
            set
            {
                if (m_Method != value)
                {
                    m_Method = value;
                    RaisePropertyChanged("Method");
                }
            }
        }
    }
}
