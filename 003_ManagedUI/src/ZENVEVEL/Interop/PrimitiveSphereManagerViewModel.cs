/*
 * Exposes a sphere manager's radius, sweep angles and history flag as editable view models, plus
 * one command that starts a radius selection on the manager. Every private setter follows one
 * pattern. A non-null value registers a destroyer through an inherited register method; a value
 * that is a different instance is stored, announced through RaisePropertyChanged, and the previous
 * value is disposed. The constructor assigns the four properties before the command. Disposal
 * marks this level disposed and always chains to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZENVEVEL.Interop;
using ManagedUI.Interop;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using System.Xml.Serialization;
namespace ZENVEVEL.Interop
{
    public class PrimitiveSphereManagerViewModel : GeometryResultViewModel
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe PrimitiveSphereManagerViewModel(IPrimitiveSphereManager* manager)
            : base(manager)
        {
            // Each assignment goes through the private setter, so each property registers its own
            // destroyer in assignment order.
            Radius = new EditableDoubleViewModel(manager->GetRadius());
            SweepAngleStart = new EditableDoubleViewModel(manager->GetSweepAngleStart());
            SweepAngleEnd = new EditableDoubleViewModel(manager->GetSweepAngleEnd());
            DoNotCreateModelHistory = new EditableBoolViewModel(manager->GetDoNotCreateModelHistory());
            // Runs after the properties are set and assigns the select command, which registers a
            // command destroyer the same way.
            AttachedCommandToProperties();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The base call sits in finally, so it runs whatever happens here.
                    if (!(m_IsDisposed))
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path does no work at this level and only forwards false.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private bool m_IsDisposed;

        private ICommand m_SelectRadiusCommand;

        [DisplayName("SelectRadius")]
        public ICommand SelectRadiusCommand
        {
            get
            {
                return m_SelectRadiusCommand;
            }
            private set
            {
                // Only non-null values register, so a destroyer's own call with null adds nothing.
                // A second non-null assignment registers a second destroyer, which is harmless:
                // its later null call finds the field already null and does nothing.
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand setter)
                    {
                        SelectRadiusCommand = setter;
                    });
                }
                ICommand s = m_SelectRadiusCommand;
                // Reference comparison through object casts: assigning the same instance again
                // raises no event and disposes nothing.
                if ((object)s != (object)value)
                {
                    ICommand t = s;
                    m_SelectRadiusCommand = value;
                    // Example: replacing command A with B stores B, raises "SelectRadiusCommand",
                    // then disposes A if A implements IDisposable. Listeners are notified before A
                    // is disposed.
                    RaisePropertyChanged("SelectRadiusCommand");
                    IDisposable e = t as IDisposable;
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private void ReleaseCommandsAndProperties()
        {
            if (!(m_IsDisposed))
            {
                m_IsDisposed = true;
            }
        }

        private unsafe void AttachedCommandToProperties()
        {
            // The lambda ignores its parameter and reads RawNativeModel when the command executes,
            // not when it is created.
            SelectRadiusCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectRadius());
        }

        private EditableDoubleViewModel m_Radius;

        public EditableDoubleViewModel Radius
        {
            get
            {
                return m_Radius;
            }
            private set
            {
                if (value != null)
                {
                    // Same registration rule as the command: the destroyer, invoked with null on
                    // release, empties this property.
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel setter)
                    {
                        Radius = setter;
                    });
                }
                EditableDoubleViewModel s = m_Radius;
                if ((object)s != (object)value)
                {
                    EditableDoubleViewModel t = s;
                    // Example on release: the destroyer sets Radius to null. s is the current view
                    // model and differs from null, so the field becomes null, "Radius" is raised,
                    // and the old view model is disposed.
                    m_Radius = value;
                    RaisePropertyChanged("Radius");
                    // The old value is cast directly to IDisposable, so a non-disposable value
                    // here would throw InvalidCastException; a null old value, as on first
                    // assignment, skips disposal.
                    if (t != null)
                    {
                        ((IDisposable)t).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private EditableDoubleViewModel m_SweepAngleStart;

        public EditableDoubleViewModel SweepAngleStart
        {
            get
            {
                return m_SweepAngleStart;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel setter)
                    {
                        SweepAngleStart = setter;
                    });
                }
                // A value equal by reference to the current one falls through with no event; the
                // check is by identity, never by the numbers inside.
                EditableDoubleViewModel s = m_SweepAngleStart;
                if ((object)s != (object)value)
                {
                    EditableDoubleViewModel t = s;
                    m_SweepAngleStart = value;
                    RaisePropertyChanged("SweepAngleStart");
                    if (t != null)
                    {
                        ((IDisposable)t).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private EditableDoubleViewModel m_SweepAngleEnd;

        public EditableDoubleViewModel SweepAngleEnd
        {
            get
            {
                return m_SweepAngleEnd;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel setter)
                    {
                        SweepAngleEnd = setter;
                    });
                }
                // Same pattern: the notification for "SweepAngleEnd" precedes disposal of the
                // previous editable value.
                EditableDoubleViewModel s = m_SweepAngleEnd;
                if ((object)s != (object)value)
                {
                    EditableDoubleViewModel t = s;
                    m_SweepAngleEnd = value;
                    RaisePropertyChanged("SweepAngleEnd");
                    if (t != null)
                    {
                        ((IDisposable)t).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private EditableBoolViewModel m_DoNotCreateModelHistory;

        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return m_DoNotCreateModelHistory;
            }
            private set
            {
                if (value != null)
                {
                    // Registered through the bool variant; the destroyer has a different delegate
                    // type from the double ones but is held in the same list.
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel setter)
                    {
                        DoNotCreateModelHistory = setter;
                    });
                }
                EditableBoolViewModel s = m_DoNotCreateModelHistory;
                if ((object)s != (object)value)
                {
                    EditableBoolViewModel t = s;
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    if (t != null)
                    {
                        ((IDisposable)t).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
    }
}
