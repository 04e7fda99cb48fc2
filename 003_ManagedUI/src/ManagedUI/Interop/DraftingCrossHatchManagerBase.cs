using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public class DraftingCrossHatchManagerBase : CrossHatchNativeViewModel, IDisposable
    {
        public global::System.Windows.Input.ICommand OKCommand { get; set; }

        public global::System.Windows.Input.ICommand ApplyCommand { get; set; }

        public global::System.Windows.Input.ICommand CancelCommand { get; set; }

        public global::System.Windows.Input.ICommand HelpCommand { get; set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
