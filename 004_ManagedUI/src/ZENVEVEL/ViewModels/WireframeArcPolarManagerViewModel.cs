/*
 * Extends the polar dialog view model with commands for choosing which point is being edited and
 * for flipping, plus editable tangent, radius, start angle, end angle and direction values. Both a
 * NumberSelected change and qualifying child property changes lead to an EnableCenterPoint
 * notification. The editing command parses a point name and toggles CurrentlyEditing between that
 * point and None. On disposal, the OnChildPropertyChanged subscription on Tangent is removed
 * before base disposal runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.ViewModels
{
    public partial class WireframeArcPolarManagerViewModel : PolarDialogViewModelBase2
    {
        /// <summary>
        /// Names accepted by the editing command; None means no point is being edited.
        /// </summary>
        public enum PointToEdit
        {
            Center,
            None,
        }
        
        private bool m_IsDisposed;
        
        private ICommand m_SetCurrentlyEditingCommand;
        
        private ICommand m_FlipCommand;
        
        private ManagedUI.Interop.EditableBoolViewModel m_Tangent;
        
        private ManagedUI.Interop.EditableDoubleViewModel m_Radius;
        
        private ManagedUI.Interop.EditableDoubleViewModel m_StartAngle;
        
        private ManagedUI.Interop.EditableDoubleViewModel m_EndAngle;
        
        private ManagedUI.Interop.EditableBoolViewModel m_IsDirection2;
        
        private void FinalizeCleanup()
        {
            // Unsubscribing removes the reference that Tangent holds to this view model through
            // the handler. A null Tangent is skipped.
            if (Tangent != null)
            {
                Tangent.PropertyChanged -= OnChildPropertyChanged;
            }
            
            GC.KeepAlive(this);
        }
        
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // A NumberSelected change also announces EnableCenterPoint. The nested call passes
            // back through this override but does not match, so it stops after one extra
            // notification.
            if (propertyName == "NumberSelected")
            {
                RaisePropertyChanged("EnableCenterPoint");
            }
        }
        
        [DisplayName("SetCurrentlyEditingCommand")]
        public ICommand SetCurrentlyEditingCommand => m_SetCurrentlyEditingCommand;

        private void DestroySetCurrentlyEditingCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Property = m_SetCurrentlyEditingCommand;
            m_SetCurrentlyEditingCommand = null;
            RaisePropertyChanged("SetCurrentlyEditingCommand");
            (Property as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("FlipCommand")]
        public ICommand FlipCommand => m_FlipCommand;

        private void DestroyFlipCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Property = m_FlipCommand;
            m_FlipCommand = null;
            RaisePropertyChanged("FlipCommand");
            (Property as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyTangentProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel Property = m_Tangent;
            m_Tangent = null;
            RaisePropertyChanged("Tangent");
            // EditableBoolViewModel is disposed directly. The null-conditional covers a property
            // that has already been destroyed or was never set.
            Property?.Dispose();
            GC.KeepAlive(this);
        }
        
        private void DestroyRadiusProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel Property = m_Radius;
            m_Radius = null;
            RaisePropertyChanged("Radius");
            Property?.Dispose();
            GC.KeepAlive(this);
        }
        
        private void DestroyStartAngleProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel Property = m_StartAngle;
            m_StartAngle = null;
            RaisePropertyChanged("StartAngle");
            Property?.Dispose();
            GC.KeepAlive(this);
        }
        
        private void DestroyEndAngleProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel Property = m_EndAngle;
            m_EndAngle = null;
            RaisePropertyChanged("EndAngle");
            Property?.Dispose();
            GC.KeepAlive(this);
        }
        
        private void DestroyIsDirection2Property()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel Property = m_IsDirection2;
            m_IsDirection2 = null;
            RaisePropertyChanged("IsDirection2");
            Property?.Dispose();
            GC.KeepAlive(this);
        }
        
        protected void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler fires for any change raised by Tangent, or for a "Value" change from any
            // other sender. For example, another sender raising "Value" triggers it, but the same
            // sender raising any other name does not.
            if (sender == Tangent || e.PropertyName == "Value")
            {
                RaisePropertyChanged("EnableCenterPoint");
            }
        }

        private void OnSetCurrentlyEditingCommand(string value)
        {
            // Enum.Parse is case-sensitive here and throws for a name that is not in PointToEdit.
            // As a toggle example: with CurrentlyEditing at None, "Center" selects Center, and
            // sending "Center" again resets it to None.
            var newValue = (PointToEdit)Enum.Parse(typeof(PointToEdit), value);
            CurrentlyEditing = CurrentlyEditing != newValue ? newValue : PointToEdit.None;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Unsubscribes first; base.Dispose in the finally block still runs if that
                    // throws.
                    FinalizeCleanup();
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
    }
}
