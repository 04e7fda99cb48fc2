using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeFilletChainsManagerViewModel
    {
        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe FilletStyle Style
        {
            get
            {
                return (FilletStyle)RawNativeModel->GetStyle()->GetValue();
            }
            set
            {
                RawNativeModel->GetStyle()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe FilletDirection Direction
        {
            get
            {
                return (FilletDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetDirection()->SetValue((int)value);
            }
        }
    }
}
