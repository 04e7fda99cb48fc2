/*
 * Dialog-level view model over the polygon manager base, adding the OK, Apply, Cancel and Help
 * command slots; both constructors only forward to the base's.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using System.Security;

namespace ZENVEVEL.Interop
{
    public class PolygonDialogViewModel : WireframePolygonManagerBase, IDisposable
    {
        public PolygonDialogViewModel()
            : base()
        {
        }

        protected unsafe PolygonDialogViewModel(IWireframePolygonManager* manager)
            : base(manager)
        {
        }

        #region Implementation of IDisposable

        private void DestroyDataMembers()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] 
    bool disposing)
        {
            // DestroyDataMembers has nothing to free. The finally forwards the disposing flag to
            // the base unchanged, so the base's teardown runs even if derived cleanup throws.
            try
            {
                if (disposing)
                {
                    DestroyDataMembers();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        /// <summary>
        /// None of the four commands is assigned here; each stays null until set from outside.
        /// </summary>
        public System.Windows.Input.ICommand OKCommand
        {
            get;
            set;
        }

        public System.Windows.Input.ICommand ApplyCommand
        {
            get;
            set;
        }

        public System.Windows.Input.ICommand CancelCommand
        {
            get;
            set;
        }

        public System.Windows.Input.ICommand HelpCommand
        {
            get;
            set;
        }
    }
}
