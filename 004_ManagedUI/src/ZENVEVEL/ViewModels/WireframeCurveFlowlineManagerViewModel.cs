using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Extensions;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeCurveFlowlineManagerViewModel : DialogViewModelBase4
    {
        /// <summary>
        /// Enumeration for sub-division methods.
        /// </summary>
        public enum SubDivisionMethod
        {
            /// <summary>
            /// Curves are generated from flow lines by chord height.
            /// </summary>
            ChordHeight,

            /// <summary>
            /// The separation between curves in unit parameter.
            /// </summary>
            Distance,

            /// <summary>
            /// Curves are generated from the number of curves in each direction.
            /// </summary>
            Number,

            /// <summary>
            /// Curves are generated from each flow line of the associated patches.
            /// </summary>
            PatchBoundaries
        }

        /// <summary>
        /// Enumeration for creating curves' direction.
        /// </summary>
        public enum ParametricDirection
        {
            /// <summary>
            /// The u-direction.
            /// </summary>
            U,

            /// <summary>
            /// The v-direction.
            /// </summary>
            V,

            /// <summary>
            /// Both directions.
            /// </summary>
            Both
        }

        /// <summary>
        /// True if this instance is disposed, otherwise false.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Backing Field for the <see cref="EnumMethodCommand"/> property
        /// </summary>
        private ICommand m_EnumMethodCommand;
        /// <summary>
        /// Backing Field for the <see cref="EnumCreateCurvesInCommand"/> property
        /// </summary>
        private ICommand m_EnumCreateCurvesInCommand;
        /// <summary>
        /// Backing Field for the <see cref="ReselectCommand"/> property
        /// </summary>
        private ICommand m_ReselectCommand;

        /// <summary>
        /// Backing Field for the ChordHeightTolerance property
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_ChordHeightTolerance;
        /// <summary>
        /// Backing Field for the ChordHeight property
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_ChordHeight;
        /// <summary>
        /// Backing Field for the Distance property
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_Distance;
        /// <summary>
        /// Backing Field for the Number property
        /// </summary>
        private ManagedUI.Interop.EditableIntViewModel m_Number;
        /// <summary>
        /// Backing Field for the SelectionName property
        /// </summary>
        private ManagedUI.Interop.EditableStringViewModel m_SelectionName;

        /// <summary>
        /// Gets the command that selects the sub-division method.
        /// </summary>
        [DisplayName("EnumMethodCommand")]
        public ICommand EnumMethodCommand
        {
            // Bound by the view to choose the subdivision method, and null once it is destroyed.
            get
            {
                return m_EnumMethodCommand;
            }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyEnumMethodCommandProperty()
        {
            // The flag is set first so the following property change is read as teardown.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_EnumMethodCommand;
            m_EnumMethodCommand = null;
            RaisePropertyChanged("EnumMethodCommand");
            // Commands that do not implement IDisposable are only dropped, not disposed.
            var disposable = lastWrapper as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the command that selects the direction of the created curves.
        /// </summary>
        [DisplayName("EnumCreateCurvesInCommand")]
        public ICommand EnumCreateCurvesInCommand
        {
            // Bound by the view to choose the direction of the created curves, and null once it is
            // destroyed.
            get
            {
                return m_EnumCreateCurvesInCommand;
            }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyEnumCreateCurvesInCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var lastWrapper = m_EnumCreateCurvesInCommand;
            m_EnumCreateCurvesInCommand = null;
            RaisePropertyChanged("EnumCreateCurvesInCommand");
            var disposable = lastWrapper as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the reselect command.
        /// </summary>
        [DisplayName("ReselectCommand")]
        public ICommand ReselectCommand
        {
            // Bound by the view to start the selection again, and null once it is destroyed.
            get
            {
                return m_ReselectCommand;
            }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyReselectCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var lastWrapper = m_ReselectCommand;
            m_ReselectCommand = null;
            RaisePropertyChanged("ReselectCommand");
            var disposable = lastWrapper as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyChordHeightToleranceProperty()
        {
            // The editable wrappers are typed as disposable, so only a null check is needed. The
            // field is cleared and the change is raised before disposal.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_ChordHeightTolerance;
            m_ChordHeightTolerance = null;
            RaisePropertyChanged("ChordHeightTolerance");
            if (lastWrapper != null)
            {
                lastWrapper.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyChordHeightProperty()
        {
            // Same teardown order as the chord height tolerance destroyer.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_ChordHeight;
            m_ChordHeight = null;
            RaisePropertyChanged("ChordHeight");
            if (lastWrapper != null)
            {
                lastWrapper.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyDistanceProperty()
        {
            // Same teardown order as the chord height tolerance destroyer.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_Distance;
            m_Distance = null;
            RaisePropertyChanged("Distance");
            if (lastWrapper != null)
            {
                lastWrapper.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyNumberProperty()
        {
            // Same teardown order as the chord height tolerance destroyer. This field holds an
            // integer wrapper, not a double wrapper.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_Number;
            m_Number = null;
            RaisePropertyChanged("Number");
            if (lastWrapper != null)
            {
                lastWrapper.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroySelectionNameProperty()
        {
            // Same teardown order as the chord height tolerance destroyer, applied to the
            // selection name wrapper.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_SelectionName;
            m_SelectionName = null;
            RaisePropertyChanged("SelectionName");
            if (lastWrapper != null)
            {
                lastWrapper.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The command parameter must match a SubDivisionMethod name exactly, with matching case,
        /// for example "ChordHeight". A null value throws ArgumentNullException and an unknown name
        /// throws ArgumentException.
        /// </summary>
        private void OnEnumMethodCommand(string value)
        {
            // Enum.Parse also accepts a numeric string, so a value such as "7" gives a cast value
            // outside the four defined members.
            Method = (SubDivisionMethod)Enum.Parse(typeof(SubDivisionMethod), value);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The parameter must be "U", "V" or "Both". Parsing is case sensitive, and a null value or
        /// an unknown name throws.
        /// </summary>
        private void OnEnumCreateCurvesInCommand(string value)
        {
            // A numeric string gives a direction value outside U, V and Both without throwing.
            CreateCurvesIn = (ParametricDirection)Enum.Parse(typeof(ParametricDirection), value);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Disposes the View Model.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is explicitly called.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the managed flag is set here. The native release is left to the base class.
            try
            {
                // Repeated calls skip this step, but base.Dispose still runs each time.
                if (disposing && !m_IsDisposed)
                {
                    //
                    // Native model reference will be released by Dispose() method.
                    // Model observer will be automatically released.
                    //
                    m_IsDisposed = true;
                }
            }
            finally
            {
                // ReSharper disable once TryFinallyCanBeSimplified
                try
                {
                }
                finally
                {
                    // Must stay in the finally block so the native handles are released even when
                    // the step above throws.
                    base.Dispose(disposing);
                }
            }
        }
    }
}
