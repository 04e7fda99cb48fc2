using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class SurfaceBlendSplineParametersViewModel
    {
        private BlendDirection m_Direction;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public BlendDirection Direction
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
