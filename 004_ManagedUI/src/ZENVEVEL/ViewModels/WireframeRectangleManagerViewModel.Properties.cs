/*
 * Wraps a native rectangle manager for binding. The constructor builds a string command for the
 * editing target, then editable view models over the manager's bool, geometry-type and double
 * values, then an observer on which point is being edited. It registers each one's destroyer with
 * the base right after creating it. CurrentlyEditing reads and writes the manager and relies on
 * that observer for notification.
 */
using ManagedUI.Interop;
using System.Collections.Generic;
using System.Linq;
using System;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.ViewModels
{
    partial class WireframeRectangleManagerViewModel
    {
        /// <summary>
        /// Observer on the manager's currently-editing model; DestroyCurrentlyEditingObserver frees
        /// it and nulls the field.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// Each registers its destroyer, which the base runs at release, as the observer's does.
        /// </summary>
        public unsafe WireframeRectangleManagerViewModel(IWireframeRectangleManager* manager)
            : base(manager)
        {
            // The command's string parameter is passed on to OnSetCurrentlyEditingCommand.
            m_SetCurrentlyEditingCommand = new DelegateCommand<string>(OnSetCurrentlyEditingCommand);
            RegisterPropertyDestroyer(DestroySetCurrentlyEditingCommandProperty);
            // Each value view model takes its native value's pointer and starts observing it at
            // once.
            m_CreateAdditionalGeometry = new EditableBoolViewModel(manager->GetCreateAdditionalGeometry());
            RegisterPropertyDestroyer(DestroyCreateAdditionalGeometryProperty);
            m_CurrentGeometryType = new EditableGeometryTypeViewModel(manager->GetCurrentGeometryType());
            RegisterPropertyDestroyer(DestroyCurrentGeometryTypeProperty);
            m_Width = new EditableDoubleViewModel(manager->GetWidth());
            RegisterPropertyDestroyer(DestroyWidthProperty);
            m_Height = new EditableDoubleViewModel(manager->GetHeight());
            RegisterPropertyDestroyer(DestroyHeightProperty);
            m_AnchorToCenter = new EditableBoolViewModel(manager->GetAnchorToCenter());
            RegisterPropertyDestroyer(DestroyAnchorToCenterProperty);
            // Built last, after the value view models; its callback raises CurrentlyEditing so
            // that bindings re-read the getter.
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            RegisterPropertyDestroyer(DestroyCurrentlyEditingObserver);
        }

        private unsafe void DestroyCurrentlyEditingObserver()
        {
            Module1.DeleteObserver(m_pCurrentlyEditingObserver);
            // Nulled so the field holds no pointer to a freed observer.
            m_pCurrentlyEditingObserver = null;
        }

        public EditableBoolViewModel CreateAdditionalGeometry
        {
            get
            {
                return m_CreateAdditionalGeometry;
            }
        }

        public EditableGeometryTypeViewModel CurrentGeometryType
        {
            get
            {
                return m_CurrentGeometryType;
            }
        }

        public EditableDoubleViewModel Width
        {
            get
            {
                return m_Width;
            }
        }

        public EditableDoubleViewModel Height
        {
            get
            {
                return m_Height;
            }
        }

        public EditableBoolViewModel AnchorToCenter
        {
            get
            {
                return m_AnchorToCenter;
            }
        }

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe PointToEdit CurrentlyEditing
        {
            get
            {
                // Cast unchecked from the native int, so a value outside PointToEdit's members
                // comes through as-is.
                return (PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                // Raises nothing itself; the observer's callback reports the change.
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }
    }
}
