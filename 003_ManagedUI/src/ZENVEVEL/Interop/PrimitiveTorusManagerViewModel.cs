/*
 * Exposes a torus manager's inner and outer radius, sweep angles and history flag as editable view
 * models, plus commands that start inner or outer radius selection. Each private setter registers
 * a destroyer with NativeModelViewModel2 when given a non-null value, then stores a changed value,
 * raises its name and disposes the old one. Dispose(true) passes through ResultGeometryViewModel,
 * which deletes its observers, and DialogViewModel2, to NativeModelViewModel2. There the command
 * destroyers, then the property destroyers, set everything back to null.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZENVEVEL.Interop;
using ManagedUI.Interop;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    public class PrimitiveTorusManagerViewModel : ResultGeometryViewModel
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe PrimitiveTorusManagerViewModel(IPrimitiveTorusManager* manager)
            : base(manager)
        {
            // By the time these run, the base constructors have created the manager handle, the
            // model observers and the result-geometry commands; those commands use plain setters
            // and register nothing.
            RadiusInside = new EditableDoubleViewModel(manager->GetRadiusInside());
            RadiusOutside = new EditableDoubleViewModel(manager->GetRadiusOutside());
            SweepAngleStart = new EditableDoubleViewModel(manager->GetSweepAngleStart());
            SweepAngleEnd = new EditableDoubleViewModel(manager->GetSweepAngleEnd());
            DoNotCreateModelHistory = new EditableBoolViewModel(manager->GetDoNotCreateModelHistory());
            // Runs last, so the property destroyers are listed first and the two command
            // destroyers are combined after them. Release order is still commands first, because
            // NativeModelViewModel2 invokes the command delegate before walking the property list.
            AttachedCommandToProperties();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Flags only this level; the finally makes the base chain run even if this
                    // block throws.
                    if (!(m_IsDisposed))
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Through DialogViewModel2 this reaches NativeModelViewModel2.Dispose(true),
                    // which calls the destroyers registered by the setters below.
                    base.Dispose(true);
                }
            }
            else
            {
                // Nothing is released on the finalizer path at this level; false is forwarded
                // unchanged.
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

        private ICommand m_SelectRadiusInsideCommand;

        [DisplayName("SelectRadiusInside")]
        public ICommand SelectRadiusInsideCommand
        {
            get
            {
                return m_SelectRadiusInsideCommand;
            }
            private set
            {
                // Registration happens only for non-null values. Release passes null, so the
                // destroyer adds nothing while the combined command delegate is being invoked.
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand setter)
                    {
                        SelectRadiusInsideCommand = setter;
                    });
                }
                ICommand s = m_SelectRadiusInsideCommand;
                // Identity check through object casts: reassigning the same command instance
                // raises nothing and disposes nothing.
                if ((object)s != (object)value)
                {
                    ICommand t = s;
                    m_SelectRadiusInsideCommand = value;
                    RaisePropertyChanged("SelectRadiusInsideCommand");
                    // The previous command is disposed only if it implements IDisposable, and only
                    // after "SelectRadiusInsideCommand" has been raised.
                    IDisposable e = t as IDisposable;
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private ICommand m_SelectRadiusOutsideCommand;

        [DisplayName("SelectRadiusOutside")]
        public ICommand SelectRadiusOutsideCommand
        {
            get
            {
                return m_SelectRadiusOutsideCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Combined into the same multicast command destroyer as the inner-radius one.
                    // On release both run from one call, inner first, since it was registered
                    // first.
                    RegisterCommandDestroyer(delegate (ICommand setter)
                    {
                        SelectRadiusOutsideCommand = setter;
                    });
                }
                ICommand s = m_SelectRadiusOutsideCommand;
                if ((object)s != (object)value)
                {
                    ICommand t = s;
                    m_SelectRadiusOutsideCommand = value;
                    RaisePropertyChanged("SelectRadiusOutsideCommand");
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
            // Each lambda ignores its parameter and dereferences RawNativeModel at execution time,
            // so it always uses the pointer the handle holds then.
            SelectRadiusInsideCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectRadiusInside());
            SelectRadiusOutsideCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectRadiusOutside());
        }

        private EditableDoubleViewModel m_RadiusInside;

        public EditableDoubleViewModel RadiusInside
        {
            get
            {
                return m_RadiusInside;
            }
            private set
            {
                if (value != null)
                {
                    // Release order of the five property destroyers matches assignment order in
                    // the constructor: RadiusInside, RadiusOutside, SweepAngleStart,
                    // SweepAngleEnd, DoNotCreateModelHistory.
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel setter)
                    {
                        RadiusInside = setter;
                    });
                }
                EditableDoubleViewModel s = m_RadiusInside;
                // Example: the constructor assigns view model V while the field is null. V is
                // registered, stored, and "RadiusInside" is raised; nothing is disposed. On
                // release the destroyer sets null, so the field clears, the name is raised again,
                // and V is disposed.
                if ((object)s != (object)value)
                {
                    EditableDoubleViewModel t = s;
                    m_RadiusInside = value;
                    RaisePropertyChanged("RadiusInside");
                    // The old value is cast straight to IDisposable, so it must implement it or
                    // the cast throws; a null old value, the first assignment, skips disposal.
                    if (t != null)
                    {
                        ((IDisposable)t).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private EditableDoubleViewModel m_RadiusOutside;

        public EditableDoubleViewModel RadiusOutside
        {
            get
            {
                return m_RadiusOutside;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel setter)
                    {
                        RadiusOutside = setter;
                    });
                }
                EditableDoubleViewModel s = m_RadiusOutside;
                // Same replace-notify-dispose order as RadiusInside; the event reaches listeners
                // while the old value is not yet disposed.
                if ((object)s != (object)value)
                {
                    EditableDoubleViewModel t = s;
                    m_RadiusOutside = value;
                    RaisePropertyChanged("RadiusOutside");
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
                    // A second non-null assignment would register another destroyer. Both run on
                    // release, and the second finds the field already null and does nothing.
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel setter)
                    {
                        SweepAngleStart = setter;
                    });
                }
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
                EditableDoubleViewModel s = m_SweepAngleEnd;
                // Compared by reference, so a new view model holding the same angle still counts
                // as a change and disposes the old one.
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
                    // Uses the bool register method; its delegate joins the double setters in the
                    // shared list and is invoked the same way, with a single null argument.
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
