/*
 * Holds the curve-on-one-edge dialog's BreakAngle, EdgeAngleTolerance and FitArcsAndLines editable
 * view models on top of DialogViewModelBase6. Each has a destroyer that nulls the field, raises
 * PropertyChanged under the property's name, and disposes the old view model if it is IDisposable.
 * Dispose(true) marks this class disposed and then chains to DialogViewModelBase6, which chains on
 * to its own base.
 */
using System;
using System.Runtime.ExceptionServices;

using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class WireframeCurveOnOneEdgeManagerViewModel : DialogViewModelBase6
    {
        #region Data Members and Properties
        private bool m_IsDisposed;
        private EditableDoubleViewModel m_BreakAngle;
        private EditableDoubleViewModel m_EdgeAngleTolerance;
        private EditableBoolViewModel m_FitArcsAndLines;

        private void DestroyBreakAngleProperty()
        {
            // The change is raised after the field is cleared, so a listener reading BreakAngle
            // sees null; the old value is disposed only after the notification.
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel breakAngle = m_BreakAngle;
            m_BreakAngle = null;
            RaisePropertyChanged("BreakAngle");
            (breakAngle as IDisposable)?.Dispose();
        }

        private void DestroyEdgeAngleToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel edgeAngleTolerance = m_EdgeAngleTolerance;
            m_EdgeAngleTolerance = null;
            RaisePropertyChanged("EdgeAngleTolerance");
            (edgeAngleTolerance as IDisposable)?.Dispose();
        }

        private void DestroyFitArcsAndLinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel fitArcsAndLines = m_FitArcsAndLines;
            m_FitArcsAndLines = null;
            RaisePropertyChanged("FitArcsAndLines");
            (fitArcsAndLines as IDisposable)?.Dispose();
        }
        #endregion // Data Members and Properties

        #region Tear Down
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both paths end in the base Dispose with the same flag, and the finally keeps the
            // base call running if the try throws.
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
                base.Dispose(false);
            }
        }
        #endregion // Tear Down
    }
}
