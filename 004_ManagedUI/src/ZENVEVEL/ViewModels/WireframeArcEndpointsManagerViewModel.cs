/*
 * View model that adds, on top of the dialog commands, a command choosing which endpoint is being
 * edited, editable sub-view-models for Tangent, Radius, Diameter and AutoZDepth, and a destroyer
 * for each that clears the field, notifies, then disposes the old value. Its RaisePropertyChanged
 * override makes a NumberSelected change also announce EnableEndpoint1 and EnableEndpoint2. The
 * destroyers call the same virtual method, so they pass through this override too. Disposal marks
 * this level disposed and then defers to DialogViewModelBase3.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeArcEndpointsManagerViewModel : DialogViewModelBase3
    {
        /// <summary>
        /// Separate from the flags of the same name in the base classes; it covers this level only.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_SetCurrentlyEditingCommand;
        private EditableBoolViewModel m_Tangent;
        private EditableDoubleViewModel m_Radius;
        private EditableDoubleViewModel m_Diameter;
        private EditableBoolViewModel m_AutoZDepth;

        private void InitializeGeneratedMembers()
        {
        }

        [DisplayName("SetCurrentlyEditingCommand")]
        public ICommand SetCurrentlyEditingCommand
        {
            get
            {
                return m_SetCurrentlyEditingCommand;
            }
        }

        private void DestroySetCurrentlyEditingCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SetCurrentlyEditingCommand;
            m_SetCurrentlyEditingCommand = null;
            // Raised with the field already null, so listeners see no command while the old one is
            // being disposed.
            RaisePropertyChanged("SetCurrentlyEditingCommand");
            (command as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // The base notification goes first, then the dependents. The extra calls use other
            // names, so they do not recurse further. Example: "NumberSelected" produces three
            // events: NumberSelected, EnableEndpoint1 and EnableEndpoint2.
            if (propertyName == "NumberSelected")
            {
                RaisePropertyChanged("EnableEndpoint1");
                RaisePropertyChanged("EnableEndpoint2");
            }
        }

        private void DestroyTangentProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_Tangent;
            m_Tangent = null;
            // Passes through the override above but, not being "NumberSelected", produces only the
            // one event.
            RaisePropertyChanged("Tangent");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel viewModel = m_Radius;
            m_Radius = null;
            RaisePropertyChanged("Radius");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyDiameterProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel viewModel = m_Diameter;
            m_Diameter = null;
            RaisePropertyChanged("Diameter");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyAutoZDepthProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_AutoZDepth;
            m_AutoZDepth = null;
            RaisePropertyChanged("AutoZDepth");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Works as a toggle: choosing the point already being edited clears the choice. Example:
        /// with CurrentlyEditing One, "One" gives None and "Two" gives Two; with None, "One" gives
        /// One.
        /// </summary>
        private void OnSetCurrentlyEditingCommand(string value)
        {
            // Enum.Parse here is case-sensitive and throws for a null or unknown name. Numeric
            // text also parses, so "1" means Two.
            var requested = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
            CurrentlyEditing = requested != CurrentlyEditing ? requested : PointToEdit.None;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
                    // Runs from the finally, so the base release happens on every disposing call
                    // even if setting the flag throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public enum PointToEdit
        {
            One = 0,
            Two = 1,
            /// <summary>
            /// None is the last value (2) and is the cleared state that the toggle falls back to.
            /// </summary>
            None = 2
        }
    }
}
