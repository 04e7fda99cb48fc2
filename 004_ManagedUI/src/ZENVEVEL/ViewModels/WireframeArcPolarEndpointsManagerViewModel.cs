/*
 * Polar counterpart of the arc-endpoints manager view model, built on PolarDialogViewModelBase. It
 * adds a command choosing whether start/end is being edited, plus editable sub-view-models for
 * IsPickingStart, NumberSelected, Radius, Diameter, StartAngle and EndAngle. Each of those has a
 * destroyer that nulls the field, notifies, then disposes the old value. Its RaisePropertyChanged
 * override ties EnablePoint to NumberSelected, so DestroyNumberSelectedProperty announces both.
 * The editing choice has only two states, so the toggle switches between StartEnd and None.
 * Disposal marks this level disposed and then always defers to the base.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    #region WireframeArcPolarEndpointsManagerViewModel

    public partial class WireframeArcPolarEndpointsManagerViewModel : PolarDialogViewModelBase
    {
        /// <summary>
        /// Private to this level; the base classes keep their own flags of the same name.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_SetCurrentlyEditingCommand;
        private ManagedUI.Interop.EditableBoolViewModel m_IsPickingStart;
        /// <summary>
        /// Clearing this field raises NumberSelected, which the override below extends with
        /// EnablePoint.
        /// </summary>
        private ManagedUI.Interop.EditableIntViewModel m_NumberSelected;
        private ManagedUI.Interop.EditableDoubleViewModel m_Radius;
        private ManagedUI.Interop.EditableDoubleViewModel m_Diameter;
        private ManagedUI.Interop.EditableDoubleViewModel m_StartAngle;
        private ManagedUI.Interop.EditableDoubleViewModel m_EndAngle;
        private void InitializeGeneratedMembers()
        {}

        [System.ComponentModel.DisplayName("SetCurrentlyEditingCommand")]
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
            ICommand viewModelPropertyField = m_SetCurrentlyEditingCommand;
            m_SetCurrentlyEditingCommand = null;
            // The field is already null when listeners are told, and the old command is disposed
            // only after they have re-read it.
            RaisePropertyChanged("SetCurrentlyEditingCommand");
            (viewModelPropertyField as System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Every name reaches listeners first through the base; only NumberSelected adds a
            // second event. Example: "Radius" yields one event, while "NumberSelected" yields
            // NumberSelected then EnablePoint.
            switch (propertyName)
            {
                case "NumberSelected":
                    RaisePropertyChanged("EnablePoint");
                    break;
                default:
                    break;
            }
        }

        private void DestroyIsPickingStartProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel viewModelPropertyField = m_IsPickingStart;
            m_IsPickingStart = null;
            // Not matched by the switch, so only the IsPickingStart event is raised.
            RaisePropertyChanged("IsPickingStart");
            (viewModelPropertyField as System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyNumberSelectedProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableIntViewModel viewModelPropertyField = m_NumberSelected;
            m_NumberSelected = null;
            // Through the override this raises NumberSelected and then EnablePoint, so views bound
            // to either one refresh after the field becomes null.
            RaisePropertyChanged("NumberSelected");
            (viewModelPropertyField as System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel viewModelPropertyField = m_Radius;
            m_Radius = null;
            RaisePropertyChanged("Radius");
            (viewModelPropertyField as System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyDiameterProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel viewModelPropertyField = m_Diameter;
            m_Diameter = null;
            RaisePropertyChanged("Diameter");
            (viewModelPropertyField as System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyStartAngleProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel viewModelPropertyField = m_StartAngle;
            m_StartAngle = null;
            RaisePropertyChanged("StartAngle");
            (viewModelPropertyField as System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyEndAngleProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel viewModelPropertyField = m_EndAngle;
            m_EndAngle = null;
            // As with the other destroyers, the flag in the base is set before notifying, and the
            // old view model is disposed last.
            RaisePropertyChanged("EndAngle");
            (viewModelPropertyField as System.IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With only StartEnd and None, the result alternates. From None, "StartEnd" gives
        /// StartEnd; from StartEnd, "StartEnd" gives None. "None" always gives None, because it
        /// either differs (set to None) or matches (cleared to None).
        /// </summary>
        private void OnSetCurrentlyEditingCommand(string value)
        {
            // Enum.Parse throws for a null or unknown name and accepts numeric text, so "0"
            // selects StartEnd.
            var requested = (WireframeArcPolarEndpointsManagerViewModel.PointToEdit)Enum.Parse(typeof(WireframeArcPolarEndpointsManagerViewModel.PointToEdit), value);
            CurrentlyEditing = requested != CurrentlyEditing
                ? requested
                : WireframeArcPolarEndpointsManagerViewModel.PointToEdit.None;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override
        void
        Dispose
        (
            [MarshalAs(UnmanagedType.U1)] bool disposing
        )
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
                    // In the finally, so the base release runs on each disposing call, whether or
                    // not the flag was already set.
                    base.Dispose(true);
                }
            }
            else
            {
                // The try block is empty, so the finally simply forwards the finalizer-path call
                // to the base every time.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Two values, unlike the three in the non-polar view model, so None is 1 here rather than
        /// 2.
        /// </summary>
        public enum PointToEdit
        {
            StartEnd = 0,
            None = 1
        }
    }

    #endregion WireframeArcPolarEndpointsManagerViewModel
} // Namespace
