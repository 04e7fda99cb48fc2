/*
 * Dialog view model for the curve-center manager, built on CurveCenterViewModelBase. The
 * constructor creates OK, Apply, Cancel and Help commands that call the matching manager action.
 * It also wraps the manager's chord height tolerance in an EditableDoubleViewModel and registers a
 * destroyer for each of the five properties. Each destroyer clears its field, raises
 * PropertyChanged for it and then disposes the old value; Dispose marks this level and hands on to
 * the base.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using RENRANIX.Translation;
using ZENVEVEL.ViewModels;
using CNCSoftware.MVVM.Commands;
using static ManagedUI.Interop.Extensions;
using static RENRANIX.Translation.NativeConverterHelpers;

namespace ZENVEVEL.ViewModels
{
    public class CurveCenterDialogViewModel : CurveCenterViewModelBase, IDisposable
    {
        private bool m_IsDisposed;

        /// <summary>
        /// The dialog's buttons are the manager's actions; each property's destroyer releases its
        /// command at Dispose.
        /// </summary>
        public unsafe CurveCenterDialogViewModel(IWireframeCurveCenterManager* manager)
            : base(manager)
        {
            // Each command reads RawNativeModel when it executes, not when it is built, so the
            // call reaches the manager the handle holds at that moment; the command parameter is
            // ignored.
            m_OKCommand = new DelegateCommand<object>(parameter => RawNativeModel->OK());
            m_ApplyCommand = new DelegateCommand<object>(parameter => RawNativeModel->Apply());
            m_CancelCommand = new DelegateCommand<object>(parameter => RawNativeModel->Cancel());
            m_HelpCommand = new DelegateCommand<object>(parameter => RawNativeModel->Help());
            // A multicast delegate invokes its entries in the order they were added, so the
            // destroyers run OK first and ChordHeightTolerance last.
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            RegisterPropertyDestroyer(DestroyApplyCommandProperty);
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
            // The tolerance is read from the manager once, here. ChordHeightTolerance returns this
            // same wrapper until its destroyer clears it.
            m_ChordHeightTolerance = new EditableDoubleViewModel(manager->GetChordHeightTolerance());
            RegisterPropertyDestroyer(DestroyChordHeightToleranceProperty);
        }

        #region ChordHeightTolerance

        // The one value its view shows (ChordHeightToleranceEvaluatorBox), read and set on the manager.
        private EditableDoubleViewModel m_ChordHeightTolerance;

        public EditableDoubleViewModel ChordHeightTolerance
        {
            get
            {
                return m_ChordHeightTolerance;
            }
        }

        private void DestroyChordHeightToleranceProperty()
        {
            // The flag is set before the change is raised, so code reached from PropertyChanged
            // can tell that a destroyer is running.
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_ChordHeightTolerance;
            // Clearing the field before raising the change means bound views re-read null and let
            // go of the old wrapper before it is disposed below.
            m_ChordHeightTolerance = null;
            RaisePropertyChanged("ChordHeightTolerance");
            // The value is null if this destroyer already ran once; a second call then only raises
            // the change again.
            if (oldValue != null)
            {
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region OKCommand

        private ICommand m_OKCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");

            // Commands are held as ICommand. Only one that also implements IDisposable is
            // disposed; any other is simply dropped.
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region ApplyCommand

        private ICommand m_ApplyCommand;

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            // Same order as the OK destroyer: the field is cleared, the change is raised, and only
            // then is the old command released.
            RaisePropertyChanged("ApplyCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region CancelCommand

        private ICommand m_CancelCommand;

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region HelpCommand

        private ICommand m_HelpCommand;

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag only records that this level was disposed; base.Dispose(true) below
                    // still runs on every call.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // This call sits in a finally, so the base still releases its observer and
                    // native handle even if this level's step throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                { }
                finally
                {
                    // The false case is passed to the base unchanged, and the base's Dispose acts
                    // only when disposing is true.
                    base.Dispose(false);
                }
            }
        }
    }
}
