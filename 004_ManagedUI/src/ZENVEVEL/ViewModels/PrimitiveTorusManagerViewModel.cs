/*
 * Holds the torus dialog's state on top of the geometry-result view-model: two radius selection
 * commands and five editable values, the inside and outside radii, the sweep start and end angles
 * and a model-history switch. Each held object has its own destroy method that raises the flag,
 * nulls the field, notifies bindings and then disposes the old object. Dispose(true) passes
 * through this class, GeometryResultViewModel2 and DialogCommandViewModel in turn, each setting
 * its own flag before calling its base from a finally block.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// View-model of the primitive torus dialog. Holds the radius selection
    /// commands and the editable torus parameters of the native model.
    /// </summary>
    public class PrimitiveTorusManagerViewModel : GeometryResultViewModel2
    {
        /// <summary>
        /// Private to this level; GeometryResultViewModel2 keeps a separate flag of the same name
        /// that its own handlers check.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_SelectRadiusInsideCommand;
        private ICommand m_SelectRadiusOutsideCommand;
        private EditableDoubleViewModel m_RadiusInside;
        private EditableDoubleViewModel m_RadiusOutside;
        private EditableDoubleViewModel m_SweepAngleStart;
        private EditableDoubleViewModel m_SweepAngleEnd;
        private EditableBoolViewModel m_DoNotCreateModelHistory;

		/// <summary> 
		/// Gets the command that selects the inside radius.
		/// </summary>
		[DisplayName("SelectRadiusInsideCommand")]
		public ICommand SelectRadiusInsideCommand { get { return m_SelectRadiusInsideCommand; } }

        /// <summary>
        /// Notifying before disposal lets bound controls let go of the command while it is still
        /// usable; the notification goes through GeometryResultViewModel2's override, which adds
        /// nothing for this name.
        /// </summary>
        private void DestroySelectRadiusInsideCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SelectRadiusInsideCommand;
            m_SelectRadiusInsideCommand = null;
            RaisePropertyChanged("SelectRadiusInsideCommand");
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
		
		/// <summary> 
		/// Gets the command that selects the outside radius.
		/// </summary>
		[DisplayName("SelectRadiusOutsideCommand")]
		public ICommand SelectRadiusOutsideCommand { get { return m_SelectRadiusOutsideCommand; } }

        private void DestroySelectRadiusOutsideCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SelectRadiusOutsideCommand;
            m_SelectRadiusOutsideCommand = null;
            RaisePropertyChanged("SelectRadiusOutsideCommand");
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

		/// <summary>
		/// Unlike the command destroyers, this uses a direct cast, so the held object must
		/// implement IDisposable or the cast throws InvalidCastException; a null field skips
		/// disposal.
		/// </summary>
		private void DestroyRadiusInsideProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel oldValue = m_RadiusInside;
			m_RadiusInside = null;
			RaisePropertyChanged("RadiusInside");
			if (oldValue != null)
				((IDisposable)oldValue).Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyRadiusOutsideProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel oldValue = m_RadiusOutside;
			m_RadiusOutside = null;
			RaisePropertyChanged("RadiusOutside");
			if (oldValue != null)
				((IDisposable)oldValue).Dispose();
			GC.KeepAlive(this);
		}

		private void DestroySweepAngleStartProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel oldValue = m_SweepAngleStart;
			m_SweepAngleStart = null;
			RaisePropertyChanged("SweepAngleStart");
			if (oldValue != null)
				((IDisposable)oldValue).Dispose();
			GC.KeepAlive(this);
		}

		private void DestroySweepAngleEndProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel oldValue = m_SweepAngleEnd;
			m_SweepAngleEnd = null;
			RaisePropertyChanged("SweepAngleEnd");
			if (oldValue != null)
				((IDisposable)oldValue).Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Follows the same order for the boolean editable value, raising the change under the name
		/// DoNotCreateModelHistory.
		/// </summary>
		private void DestroyDoNotCreateModelHistoryProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel oldValue = m_DoNotCreateModelHistory;
			m_DoNotCreateModelHistory = null;
			RaisePropertyChanged("DoNotCreateModelHistory");
			if (oldValue != null)
				((IDisposable)oldValue).Dispose();
			GC.KeepAlive(this);
		}

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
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
                    base.Dispose(true);
                }
            }
            else
            {
                // Dispose(false) skips the flag and forwards false, so this level does no work on
                // that path.
                base.Dispose(false);
            }
        }
    }
}
