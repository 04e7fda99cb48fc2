using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeFilletChainsManagerViewModel
    {
        private FilletStyle m_Style;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public FilletStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                if (m_Style != value)
                {
                    m_Style = value;
                    RaisePropertyChanged("Style");
                }
            }
        }

        private FilletDirection m_Direction;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public FilletDirection Direction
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
