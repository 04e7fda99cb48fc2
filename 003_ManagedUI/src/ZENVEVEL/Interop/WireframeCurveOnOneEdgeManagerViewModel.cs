/*
 * Binds a one-edge wireframe-curve manager to a dialog by wrapping three of its values in editable
 * view models: break angle, edge angle tolerance, and fit arcs and lines. Each private setter
 * registers itself with the base, which sets it to null at teardown. The setter then raises
 * PropertyChanged and disposes the old child. Dispose here only sets this class's own flag and
 * leaves the rest to the base.
 */
#nullable enable
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZENVEVEL.Interop
{
   public class WireframeCurveOnOneEdgeManagerViewModel : WireframeCurveOnOneEdgeManagerBase
   {
      /// <summary>
      /// The dialog's values are the manager's own: each editable view model reads and sets one.
      /// </summary>
      public unsafe WireframeCurveOnOneEdgeManagerViewModel (IWireframeCurveOnOneEdgeManager* manager)
         : base (manager)
      {
         // Each assignment runs the private setter, which registers a destroyer in the list the
         // base constructor has already created.
         BreakAngle = new EditableDoubleViewModel(manager->GetBreakAngle());
         EdgeAngleTolerance = new EditableDoubleViewModel(manager->GetEdgeAngleTolerance());
         FitArcsAndLines = new EditableBoolViewModel(manager->GetFitArcsAndLines());
      }

      public EditableDoubleViewModel BreakAngle {
         get {
            return m_BreakAngle;
         }
         // A non-null value registers a destroyer, so setting the property twice registers it
         // twice. At teardown both registrations pass null: the first clears the field, raises
         // PropertyChanged and disposes the old child, and the second finds the field already null
         // and does nothing.
         private set {
            if(value != null)
            {
               RegisterDoublePropertyDestroyer(node => BreakAngle = node);
            }
            EditableDoubleViewModel original = m_BreakAngle;
            if(!object.ReferenceEquals(original, value))
            {
               EditableDoubleViewModel oldValue = m_BreakAngle;
               {
                  // set new value
                  m_BreakAngle = value;
                  // Listeners are told of the new value before the old one is disposed.
                  RaisePropertyChanged(nameof(BreakAngle));
               }
               // ?. skips disposal when the field was null, as on the first assignment in the
               // constructor.
               oldValue?.Dispose();
            }
            GC.KeepAlive(this);
         }
      }
      public EditableDoubleViewModel EdgeAngleTolerance {
         get {
            return m_EdgeAngleTolerance;
         }
         private set {
            if(value != null)
            {
               // Registered through the double overload, in the same base list as the bool child.
               RegisterDoublePropertyDestroyer(node => EdgeAngleTolerance = node);
            }
            EditableDoubleViewModel original = m_EdgeAngleTolerance;
            if(!object.ReferenceEquals(original, value))
            {
               EditableDoubleViewModel oldValue = m_EdgeAngleTolerance;
               {
                  // set new value
                  m_EdgeAngleTolerance = value;
                  RaisePropertyChanged(nameof(EdgeAngleTolerance));
               }
               oldValue?.Dispose();
            }
            GC.KeepAlive(this);
         }
      }
      public EditableBoolViewModel FitArcsAndLines {
         get {
            return m_FitArcsAndLines;
         }
         private set {
            if(value != null)
            {
               // Registered through the bool overload; teardown clears and disposes this child
               // like the other two.
               RegisterBoolPropertyDestroyer(node => FitArcsAndLines = node);
            }
            EditableBoolViewModel original = m_FitArcsAndLines;
            if(!object.ReferenceEquals(original, value))
            {
               EditableBoolViewModel oldValue = m_FitArcsAndLines;
               {
                  // set new value
                  m_FitArcsAndLines = value;
                  RaisePropertyChanged(nameof(FitArcsAndLines));
               }
               oldValue?.Dispose();
            }
            GC.KeepAlive(this);
         }
      }

      /// <summary>
      /// The finally makes base.Dispose run even if the work above throws; the base nulls and
      /// disposes the three children and releases the native handles.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose ([MarshalAs (UnmanagedType.U1)]    bool disposing)
      {
         try {
            if(disposing)
            {
               // get rid of managed resources
               if (!m_IsDisposed) {
                  {
                     m_IsDisposed = true;
                  }
               }
            }
         }
         finally {
            // get rid of unmanaged resources
            base.Dispose (disposing);
         }
      }

      private bool m_IsDisposed;
      private EditableDoubleViewModel m_BreakAngle;
      private EditableDoubleViewModel m_EdgeAngleTolerance;
      private EditableBoolViewModel m_FitArcsAndLines;
   }
}
