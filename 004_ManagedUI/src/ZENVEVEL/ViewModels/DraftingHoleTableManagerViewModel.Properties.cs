using MCCoreBase.ViewModels.Entity;
using ManagedUI.Interop;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class DraftingHoleTableManagerViewModel
    {
        private LabelAlignment m_AlignLabelTo;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public LabelAlignment AlignLabelTo
        {
            get
            {
                return m_AlignLabelTo;
            }
            set
            {
                if (m_AlignLabelTo != value)
                {
                    m_AlignLabelTo = value;
                    RaisePropertyChanged("AlignLabelTo");
                }
            }
        }

        private SizeDimension m_DisplaySizeAs;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public SizeDimension DisplaySizeAs
        {
            get
            {
                return m_DisplaySizeAs;
            }
            set
            {
                if (m_DisplaySizeAs != value)
                {
                    m_DisplaySizeAs = value;
                    RaisePropertyChanged("DisplaySizeAs");
                }
            }
        }

        private ListMethod m_GenerateListBy;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public ListMethod GenerateListBy
        {
            get
            {
                return m_GenerateListBy;
            }
            set
            {
                if (m_GenerateListBy != value)
                {
                    m_GenerateListBy = value;
                    RaisePropertyChanged("GenerateListBy");
                }
            }
        }
    }
}
