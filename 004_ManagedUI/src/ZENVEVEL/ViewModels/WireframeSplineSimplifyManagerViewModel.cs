using System;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

// ReSharper disable EmptyNamespace
namespace ZENVEVEL.ViewModels
// ReSharper restore EmptyNamespace
{
    /// <summary>
    /// Implements the view model of the spline simplify manager.
    /// </summary>
    public class WireframeSplineSimplifyManagerViewModel : ManagerViewModelBase
    {
        #region BaseViewModel

        /// <summary>
        /// Set to true when disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and is cleared, announced and disposed by its destroyer at release.
        /// </summary>
        public unsafe WireframeSplineSimplifyManagerViewModel(IWireframeSplineSimplifyManager* manager)
            : base(manager)
        {
            m_Tolerance = new EditableDoubleViewModel(manager->GetTolerance());
            RegisterPropertyDestroyer(DestroyToleranceProperty);
            m_DetectionAngle = new EditableDoubleViewModel(manager->GetDetectionAngle());
            RegisterPropertyDestroyer(DestroyDetectionAngleProperty);
            m_OriginalSplineUsing = new EditableOriginalSplineMethodViewModel(manager->GetOriginalSplineUsing());
            RegisterPropertyDestroyer(DestroyOriginalSplineUsingProperty);
        }

        #region Method Dispose

        /// <summary>
        /// Forwards Dispose requests.
        /// </summary>
        /// <param name="isDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            // Each level sets its own private disposed flag and then always calls the base class,
            // so calling Dispose twice still runs the base teardown twice.
            if (isDisposing == true)
            {
                try
                {
                    if (!m_IsDisposed)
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Holds the member variable for property Tolerance.
        /// </summary>
        private EditableDoubleViewModel m_Tolerance;
        /// <summary>
        /// Holds the member variable for property DetectionAngle.
        /// </summary>
        private EditableDoubleViewModel m_DetectionAngle;
        /// <summary>
        /// Holds the member variable for property OriginalSplineUsing.
        /// </summary>
        private EditableOriginalSplineMethodViewModel m_OriginalSplineUsing;

        /// <summary>
        /// Get the value of property Tolerance.
        /// </summary>
        public EditableDoubleViewModel Tolerance
        {
            get { return m_Tolerance; }
        }

        /// <summary>
        /// Get the value of property DetectionAngle.
        /// </summary>
        public EditableDoubleViewModel DetectionAngle
        {
            get { return m_DetectionAngle; }
        }

        /// <summary>
        /// Get the value of property OriginalSplineUsing.
        /// </summary>
        public EditableOriginalSplineMethodViewModel OriginalSplineUsing
        {
            get { return m_OriginalSplineUsing; }
        }

        #endregion

        #region Destroyers

        /// <summary>
        /// Destroys the value of property Tolerance.
        /// </summary>
        private void DestroyToleranceProperty()
        {
            // Marks that a destroyer ran; the flag is never cleared.
            m_InPropertyDestroyer = true;

            // The field is cleared and the change raised before disposing, so bindings never read
            // a Tolerance view model that has already been disposed.
            EditableDoubleViewModel spTolerance = m_Tolerance;
            m_Tolerance = null;
            RaisePropertyChanged("Tolerance");
            // The field may already be null if this destroyer ran before; in that case nothing is
            // disposed, but the change event is still raised.
            if (spTolerance != null)
            {
                ((IDisposable)spTolerance).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys the value of property DetectionAngle.
        /// </summary>
        private void DestroyDetectionAngleProperty()
        {
            m_InPropertyDestroyer = true;

            // Same order as Tolerance: clear the field, notify, then dispose the old value if
            // there is one.
            EditableDoubleViewModel spDetectionAngle = m_DetectionAngle;
            m_DetectionAngle = null;
            RaisePropertyChanged("DetectionAngle");
            if (spDetectionAngle != null)
            {
                ((IDisposable)spDetectionAngle).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys the value of property OriginalSplineUsing.
        /// </summary>
        private void DestroyOriginalSplineUsingProperty()
        {
            m_InPropertyDestroyer = true;

            // Same order as Tolerance: clear the field, notify, then dispose the old value if
            // there is one.
            EditableOriginalSplineMethodViewModel spOriginalSplineUsing = m_OriginalSplineUsing;
            m_OriginalSplineUsing = null;
            RaisePropertyChanged("OriginalSplineUsing");
            if (spOriginalSplineUsing != null)
            {
                ((IDisposable)spOriginalSplineUsing).Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region EditableOriginalSplineMethodViewModel

        /// <summary>
        /// Implements the <see cref="EditableEnumValueBase"/> class defined in the interop library.
        /// </summary>
        public class EditableOriginalSplineMethodViewModel : EditableEnumValueBase
        {
            /// <summary>
            /// Reads and sets the host's enum value.
            /// </summary>
            public unsafe EditableOriginalSplineMethodViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            #region BaseViewModel

            #region Method Dispose

            /// <summary>
            /// Set to true when disposed.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// Forwards Dispose requests.
            /// </summary>
            /// <param name="isDisposing"></param>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool isDisposing)
            {
                // Sets only this class's own flag; EditableEnumValueBase and EditableValueBase3
                // each keep their own flag and do their own teardown.
                if (isDisposing == true)
                {
                    try
                    {
                        if (!m_IsDisposed)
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
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
            #endregion

            #endregion
        }
        #endregion

        #region Enums

        /// <summary>
        /// Holds all OriginalSplineMethod enum values.
        /// </summary>
        public enum OriginalSplineMethod
        {
            /// <summary>
            /// The numbers are explicit, so a numeric string passed to the assign command maps to a
            /// fixed member: "0" gives Delete, "1" gives Keep and "2" gives Blank.
            /// </summary>
            Delete = 0,
            Keep = 1,
            Blank = 2
        }
        #endregion
    }
}
