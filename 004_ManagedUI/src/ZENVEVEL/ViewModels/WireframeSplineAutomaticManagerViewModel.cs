/*
 * View model for the automatic spline dialog, built on StandardDialogViewModel, so it also carries
 * OK, Apply, Cancel and Help. It holds a user point collection and an auto point collection, an
 * editable end-conditions flag, and start and end endpoint-condition view models. It also holds
 * commands that reselect user points, remove or select auto points and report focus changes on
 * each point list. Every held value has a private destroyer that nulls the field, raises
 * PropertyChanged under its name and then disposes the old value. Disposal sets a local flag and
 * forwards to the dialog base, which in turn releases the native handles.
 */
using System;
using MCCoreBase.ViewModels.Entity;

namespace ZENVEVEL.ViewModels
{
    public class WireframeSplineAutomaticManagerViewModel : StandardDialogViewModel
    {
        /// <summary>
        /// Distinct from the flags of the same name in StandardDialogViewModel and the base; set on
        /// the first Dispose(true).
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// The two point collections are disposed through IDisposable by their destroyers, so
        /// EntityReferenceViewModelCollection implements it.
        /// </summary>
        private EntityReferenceViewModelCollection m_UserPoints;

        private EntityReferenceViewModelCollection m_AutoPoints;

        /// <summary>
        /// These three fields have no getter in this class, but the destroyers raise
        /// PropertyChanged for them under these names.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_EditEndConditions;

        private WireframeSplineEndpointConditionViewModel m_StartEndpointCondition;

        private WireframeSplineEndpointConditionViewModel m_EndEndpointCondition;

        /// <summary>
        /// Each command field is exposed by a read-only getter and cleared only by its destroyer
        /// below.
        /// </summary>
        private System.Windows.Input.ICommand m_ReselectUserPointsCommand;

        private System.Windows.Input.ICommand m_RemoveAutoPointsCommand;

        private System.Windows.Input.ICommand m_SelectAutoPointsCommand;

        private System.Windows.Input.ICommand m_UserPointsGotFocusCommand;

        private System.Windows.Input.ICommand m_UserPointsLostFocusCommand;

        private System.Windows.Input.ICommand m_AutoPointsGotFocusCommand;

        private System.Windows.Input.ICommand m_AutoPointsLostFocusCommand;

        /// <summary>
        /// Returns whatever collection the field holds, which is null once
        /// DestroyUserPointsProperty has run.
        /// </summary>
        public EntityReferenceViewModelCollection UserPoints
        {
            get
            {
                return m_UserPoints;
            }
        }

        /// <summary>
        /// The field is nulled before the change is raised, so a binding that re-reads UserPoints
        /// gets null. The old collection is disposed only after listeners have been told.
        /// </summary>
        private void DestroyUserPointsProperty()
        {
            m_InPropertyDestroyer = true;
            EntityReferenceViewModelCollection valueBeingDestroyed = m_UserPoints;
            m_UserPoints = null;
            RaisePropertyChanged("UserPoints");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        public EntityReferenceViewModelCollection AutoPoints
        {
            get
            {
                return m_AutoPoints;
            }
        }

        /// <summary>
        /// Same clear, notify, dispose sequence for the auto point collection.
        /// </summary>
        private void DestroyAutoPointsProperty()
        {
            m_InPropertyDestroyer = true;
            EntityReferenceViewModelCollection valueBeingDestroyed = m_AutoPoints;
            m_AutoPoints = null;
            RaisePropertyChanged("AutoPoints");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the end-conditions flag and notifies before disposing the old editable bool.
        /// </summary>
        private void DestroyEditEndConditionsProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel valueBeingDestroyed = m_EditEndConditions;
            m_EditEndConditions = null;
            RaisePropertyChanged("EditEndConditions");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The start condition is released in the same order, so no listener can reach it through
        /// this view model while it is being disposed.
        /// </summary>
        private void DestroyStartEndpointConditionProperty()
        {
            m_InPropertyDestroyer = true;
            WireframeSplineEndpointConditionViewModel valueBeingDestroyed = m_StartEndpointCondition;
            m_StartEndpointCondition = null;
            RaisePropertyChanged("StartEndpointCondition");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same sequence for the end condition; a null field is simply skipped by the null check.
        /// </summary>
        private void DestroyEndEndpointConditionProperty()
        {
            m_InPropertyDestroyer = true;
            WireframeSplineEndpointConditionViewModel valueBeingDestroyed = m_EndEndpointCondition;
            m_EndEndpointCondition = null;
            RaisePropertyChanged("EndEndpointCondition");
            System.IDisposable disposable = valueBeingDestroyed;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// DisplayName provides the property-grid label; the value can be changed only inside this
        /// class.
        /// </summary>
        [System.ComponentModel.DisplayName("ReselectUserPointsCommand")]
        public System.Windows.Input.ICommand ReselectUserPointsCommand
        {
            get
            {
                return m_ReselectUserPointsCommand;
            }
        }

        /// <summary>
        /// The as-cast is needed because ICommand does not extend IDisposable; a command that is
        /// only an ICommand is dropped without disposal.
        /// </summary>
        private void DestroyReselectUserPointsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_ReselectUserPointsCommand;
            m_ReselectUserPointsCommand = null;
            RaisePropertyChanged("ReselectUserPointsCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("RemoveAutoPointsCommand")]
        public System.Windows.Input.ICommand RemoveAutoPointsCommand
        {
            get
            {
                return m_RemoveAutoPointsCommand;
            }
        }

        /// <summary>
        /// Clears RemoveAutoPointsCommand, raises its change, then disposes the old command if it
        /// is IDisposable.
        /// </summary>
        private void DestroyRemoveAutoPointsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_RemoveAutoPointsCommand;
            m_RemoveAutoPointsCommand = null;
            RaisePropertyChanged("RemoveAutoPointsCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("SelectAutoPointsCommand")]
        public System.Windows.Input.ICommand SelectAutoPointsCommand
        {
            get
            {
                return m_SelectAutoPointsCommand;
            }
        }

        /// <summary>
        /// Same steps for SelectAutoPointsCommand.
        /// </summary>
        private void DestroySelectAutoPointsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_SelectAutoPointsCommand;
            m_SelectAutoPointsCommand = null;
            RaisePropertyChanged("SelectAutoPointsCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("UserPointsGotFocusCommand")]
        public System.Windows.Input.ICommand UserPointsGotFocusCommand
        {
            get
            {
                return m_UserPointsGotFocusCommand;
            }
        }

        /// <summary>
        /// The focus commands follow the same pattern, and the field is already null when listeners
        /// hear of the change.
        /// </summary>
        private void DestroyUserPointsGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_UserPointsGotFocusCommand;
            m_UserPointsGotFocusCommand = null;
            RaisePropertyChanged("UserPointsGotFocusCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("UserPointsLostFocusCommand")]
        public System.Windows.Input.ICommand UserPointsLostFocusCommand
        {
            get
            {
                return m_UserPointsLostFocusCommand;
            }
        }

        /// <summary>
        /// Releases the user-points lost-focus command in the same clear, notify, dispose order.
        /// </summary>
        private void DestroyUserPointsLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_UserPointsLostFocusCommand;
            m_UserPointsLostFocusCommand = null;
            RaisePropertyChanged("UserPointsLostFocusCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("AutoPointsGotFocusCommand")]
        public System.Windows.Input.ICommand AutoPointsGotFocusCommand
        {
            get
            {
                return m_AutoPointsGotFocusCommand;
            }
        }

        /// <summary>
        /// Same sequence for the auto-points got-focus command.
        /// </summary>
        private void DestroyAutoPointsGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_AutoPointsGotFocusCommand;
            m_AutoPointsGotFocusCommand = null;
            RaisePropertyChanged("AutoPointsGotFocusCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.ComponentModel.DisplayName("AutoPointsLostFocusCommand")]
        public System.Windows.Input.ICommand AutoPointsLostFocusCommand
        {
            get
            {
                return m_AutoPointsLostFocusCommand;
            }
        }

        /// <summary>
        /// Same sequence for the auto-points lost-focus command; GC.KeepAlive at the end holds this
        /// view model alive until disposal returns.
        /// </summary>
        private void DestroyAutoPointsLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand valueBeingDestroyed = m_AutoPointsLostFocusCommand;
            m_AutoPointsLostFocusCommand = null;
            RaisePropertyChanged("AutoPointsLostFocusCommand");
            System.IDisposable disposable = valueBeingDestroyed as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The local flag is set in try, and base.Dispose(true) runs from finally, so the
                // chain down to the native handles is reached every time, even if the flag step
                // throws.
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
                // With disposing false no local work is done, and the call is forwarded unchanged
                // to StandardDialogViewModel.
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
