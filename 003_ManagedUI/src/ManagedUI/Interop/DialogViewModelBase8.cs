using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
public class DialogViewModelBase8 : ManagedUI.Interop.CurveSliceAlongCurveNativeViewModel, IDisposable
{
	/// <summary>
	/// These dialog commands are plain auto-properties with no destroyer registration, so
	/// ReleaseNativeModel never disposes them.
	/// </summary>
	public System.Windows.Input.ICommand OKCommand { get; set; }
	public System.Windows.Input.ICommand ApplyCommand { get; set; }
	public System.Windows.Input.ICommand CancelCommand { get; set; }
	public System.Windows.Input.ICommand HelpCommand { get; set; }

    protected override void Dispose ( [MarshalAs(UnmanagedType.I1)]bool disposing ) 
        {
            if (disposing)
            {
                try 
                {
    
        {}
                }
                finally 
                {
                    // This calls the base in finally so the native release still happens even if
                    // the disposing branch throws.
                    base.Dispose(true);
                }
            }
            else
            {
                
            try { }
            finally { base.Dispose(false); }
            }
        }
}
}
