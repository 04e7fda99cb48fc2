/*
 * Binds an all-edges wireframe-curve manager to a dialog. The constructor wraps six of the
 * manager's values in editable bool and double view models, observes the manager's KeepLoopsOn
 * model so its changes raise PropertyChanged, and builds two commands. Each property setter
 * registers itself with the base as a destroyer, so teardown sets every child back to null, which
 * raises PropertyChanged and disposes the old child. KeepLoopsOn is not cached: it reads and
 * writes the native value directly. Dispose deletes the KeepLoopsOn observer before the base
 * releases everything else.
 */
#nullable enable
using ManagedUI.Interop;
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
   public partial class WireframeCurveOnAllEdgesManagerViewModel : WireframeCurveCommandViewModel
   {
      /// <summary>
      /// The dialog's values are the manager's own: each editable view model reads and sets one.
      /// </summary>
      public unsafe WireframeCurveOnAllEdgesManagerViewModel (IWireframeCurveOnAllEdgesManager* manager)
         : base (manager)
      {
         // Each assignment goes through a private setter, which also registers that property for
         // teardown.
         OnlyOpenEdges = new EditableBoolViewModel(manager->GetOnlyOpenEdges());
         OpenEdgesTolerance = new EditableDoubleViewModel(manager->GetOpenEdgesTolerance());
         IgnoreSharedEdges = new EditableBoolViewModel(manager->GetIgnoreSharedEdges());
         BreakAngle = new EditableDoubleViewModel(manager->GetBreakAngle());
         EdgeAngleTolerance = new EditableDoubleViewModel(manager->GetEdgeAngleTolerance());
         FitArcsAndLines = new EditableBoolViewModel(manager->GetFitArcsAndLines());
         // The returned observer is kept in a raw field rather than a handle, so Dispose must
         // delete it explicitly.
         m_pKeepLoopsOnObserver = Module1.ObserveModel(&manager->GetKeepLoopsOn()->Model, () => RaisePropertyChanged(nameof(KeepLoopsOn)));
         // RawNativeModel is read when the command runs, not at construction, and the command
         // parameter is ignored.
         ReselectAllCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectAll());
         // The string parameter must name a LoopLocation member; see OnEnumKeepLoopsOnCommand for
         // how it is parsed.
         EnumKeepLoopsOnCommand = new DelegateCommand<string>(OnEnumKeepLoopsOnCommand);
      }

      [DisplayName("ReselectAll")]
      public ICommand ReselectAllCommand {
         get {
            return m_ReselectAllCommand;
         }
         // A non-null value first registers a destroyer, so each non-null assignment registers
         // once more. A different reference is stored and announced, then the old command is
         // disposed if it is IDisposable; assigning the same reference changes nothing. At
         // teardown the destroyer passes null: nothing is registered, the field is cleared,
         // PropertyChanged fires and the old command is disposed.
         private set {
            if(value != null)
            {
               // The lambda calls this same setter, so the base's single call with null runs the
               // clearing path below.
               RegisterCommandDestroyer(node => ReselectAllCommand = node);
            }
            ICommand original = m_ReselectAllCommand;
            if(!object.ReferenceEquals(original, value))
            {
               ICommand oldValue = m_ReselectAllCommand;
               {
                  // set new value
                  m_ReselectAllCommand = value;
                  // Listeners are told of the new value before the old one is disposed.
                  RaisePropertyChanged(nameof(ReselectAllCommand));
               }
               IDisposable disposable = oldValue as IDisposable;
               if (disposable != null)
               {
                  disposable.Dispose();
               }
            }
            GC.KeepAlive(this);
         }
      }
      [DisplayName("EnumKeepLoopsOn")]
      public ICommand EnumKeepLoopsOnCommand {
         get {
            return m_EnumKeepLoopsOnCommand;
         }
         private set {
            if(value != null)
            {
               RegisterCommandDestroyer(node => EnumKeepLoopsOnCommand = node);
            }
            ICommand original = m_EnumKeepLoopsOnCommand;
            if(!object.ReferenceEquals(original, value))
            {
               ICommand oldValue = m_EnumKeepLoopsOnCommand;
               {
                  // set new value
                  m_EnumKeepLoopsOnCommand = value;
                  RaisePropertyChanged(nameof(EnumKeepLoopsOnCommand));
               }
               IDisposable disposable = oldValue as IDisposable;
               if (disposable != null)
               {
                  disposable.Dispose();
               }
            }
            GC.KeepAlive(this);
         }
      }
      public EditableBoolViewModel OnlyOpenEdges {
         get {
            return m_OnlyOpenEdges;
         }
         // Same pattern as the commands, but the old child is disposed directly, and ?. skips
         // disposal when there was no previous value.
         private set {
            if(value != null)
            {
               // This registration ties the child to the base's teardown; Dispose in this class
               // does not clear or dispose the children itself.
               RegisterBoolPropertyDestroyer(node => OnlyOpenEdges = node);
            }
            EditableBoolViewModel original = m_OnlyOpenEdges;
            if(!object.ReferenceEquals(original, value))
            {
               EditableBoolViewModel oldValue = m_OnlyOpenEdges;
               {
                  // set new value
                  m_OnlyOpenEdges = value;
                  RaisePropertyChanged(nameof(OnlyOpenEdges));
               }
               oldValue?.Dispose();
            }
            GC.KeepAlive(this);
         }
      }
      public EditableDoubleViewModel OpenEdgesTolerance {
         get {
            return m_OpenEdgesTolerance;
         }
         private set {
            if(value != null)
            {
               // Double-valued children register through the double overload, but they join the
               // same base list as the bool ones.
               RegisterDoublePropertyDestroyer(node => OpenEdgesTolerance = node);
            }
            EditableDoubleViewModel original = m_OpenEdgesTolerance;
            if(!object.ReferenceEquals(original, value))
            {
               EditableDoubleViewModel oldValue = m_OpenEdgesTolerance;
               {
                  // set new value
                  m_OpenEdgesTolerance = value;
                  RaisePropertyChanged(nameof(OpenEdgesTolerance));
               }
               oldValue?.Dispose();
            }
            GC.KeepAlive(this);
         }
      }
      public EditableBoolViewModel IgnoreSharedEdges {
         get {
            return m_IgnoreSharedEdges;
         }
         private set {
            if(value != null)
            {
               RegisterBoolPropertyDestroyer(node => IgnoreSharedEdges = node);
            }
            EditableBoolViewModel original = m_IgnoreSharedEdges;
            if(!object.ReferenceEquals(original, value))
            {
               EditableBoolViewModel oldValue = m_IgnoreSharedEdges;
               {
                  // set new value
                  m_IgnoreSharedEdges = value;
                  RaisePropertyChanged(nameof(IgnoreSharedEdges));
               }
               oldValue?.Dispose();
            }
            GC.KeepAlive(this);
         }
      }
      public EditableDoubleViewModel BreakAngle {
         get {
            return m_BreakAngle;
         }
         private set {
            if(value != null)
            {
               // Same setter pattern; teardown passes null here, which clears the field and
               // disposes the old child.
               RegisterDoublePropertyDestroyer(node => BreakAngle = node);
            }
            EditableDoubleViewModel original = m_BreakAngle;
            if(!object.ReferenceEquals(original, value))
            {
               EditableDoubleViewModel oldValue = m_BreakAngle;
               {
                  // set new value
                  m_BreakAngle = value;
                  RaisePropertyChanged(nameof(BreakAngle));
               }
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
               // Same setter pattern as the other bool children.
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
      /// Enum.Parse here is case-sensitive and accepts names or numeric text: "Inside" gives 1 and
      /// "2" gives Outside. An unknown name or null throws, while numeric text such as "5" parses
      /// without error and is passed on as 5.
      /// </summary>
      private void OnEnumKeepLoopsOnCommand (string value)
      {
         KeepLoopsOn = (LoopLocation) Enum.Parse (LoopLocation.Both.GetType (), value);
         GC.KeepAlive(this);
      }

      /// <summary>
      /// The finally runs base.Dispose even if deleting the observer throws.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override unsafe void Dispose ([MarshalAs (UnmanagedType.U1)]    bool disposing)
      {
         try {
            if(disposing)
            {
               // Deleted before the base teardown, so no KeepLoopsOn notification is raised while
               // the base releases the handles.
               Module1.DeleteObserver(m_pKeepLoopsOnObserver);
               // Cleared so the field no longer holds the deleted observer's address.
               m_pKeepLoopsOnObserver = null;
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

      /// <summary>
      /// KeepLoopsOn casts to and from the native int, so these values must match the native side:
      /// Both 0, Inside 1, Outside 2.
      /// </summary>
      public enum LoopLocation : int { Both = 0, Inside = 1, Outside = 2 };

      private bool m_IsDisposed;
      private ICommand m_ReselectAllCommand;
      private ICommand m_EnumKeepLoopsOnCommand;
      private EditableBoolViewModel m_OnlyOpenEdges;
      private EditableDoubleViewModel m_OpenEdgesTolerance;
      private EditableBoolViewModel m_IgnoreSharedEdges;
      private EditableDoubleViewModel m_BreakAngle;
      private EditableDoubleViewModel m_EdgeAngleTolerance;
      private EditableBoolViewModel m_FitArcsAndLines;

       /// <summary>
       /// Created by Module1.ObserveModel in the constructor and deleted only in Dispose(true).
       /// </summary>
       private unsafe NativeLayouts.ManagedObserver* m_pKeepLoopsOnObserver;

       /// <summary>
       /// Read and set on the manager; its change comes back through the observer.
       /// </summary>
       public unsafe LoopLocation KeepLoopsOn
       {
           get
           {
               // Reads the native value on each access; an int with no matching member still
               // casts, so 5 yields (LoopLocation)5.
               return (LoopLocation)RawNativeModel->GetKeepLoopsOn()->GetValue();
           }
           set
           {
               RawNativeModel->GetKeepLoopsOn()->SetValue((int)value);
           }
       }
   }
}
