/*
 * Adds OK, Apply, Cancel and Help command slots to the one-edge view-model base. The commands are
 * plain fields that the caller assigns, with no change notification and no disposal. Dispose only
 * forwards to the base.
 */
#nullable enable
using ManagedUI.Interop;
using System;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZENVEVEL.Interop
{
   public class WireframeCurveOnOneEdgeManagerBase : NativeBackedViewModel3, IDisposable
   {
      private ICommand m_OKCommand;
      private ICommand m_ApplyCommand;
      private ICommand m_CancelCommand;
      private ICommand m_HelpCommand;

      protected unsafe WireframeCurveOnOneEdgeManagerBase (IWireframeCurveOnOneEdgeManager* manager)
         : base (manager)
      {
      }

      /// <summary>
      /// Setting a command does not raise PropertyChanged, so a binding that has already read the
      /// property keeps the old command.
      /// </summary>
      public ICommand OKCommand {
         get {
            return m_OKCommand;
         }
         set {
            m_OKCommand = value;
         }
      }

      public ICommand ApplyCommand {
         get {
            return m_ApplyCommand;
         }
         set {
            m_ApplyCommand = value;
         }
      }

      public ICommand CancelCommand {
         get {
            return m_CancelCommand;
         }
         set {
            m_CancelCommand = value;
         }
      }

      public ICommand HelpCommand {
         get {
            return m_HelpCommand;
         }
         set {
            m_HelpCommand = value;
         }
      }

      /// <summary>
      /// Forwards unchanged; the base releases the registered children and the handles, and does
      /// not touch these four commands.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose ([MarshalAs (UnmanagedType.U1)]    bool disposing)
      {
         base.Dispose (disposing);
      }
   }
}
