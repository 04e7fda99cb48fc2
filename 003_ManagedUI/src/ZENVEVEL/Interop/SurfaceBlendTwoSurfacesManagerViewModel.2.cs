/*
 * Adds two enums, two commands and an editable geometry-type property to the blend view model.
 * Each command takes a string, parses it into a SurfaceSet and assigns the result to TrimOption or
 * KeepOption. Property setters register callbacks that reset them to a given value, and replacing
 * a value raises PropertyChanged and disposes the old one. Dispose here marks the object as
 * disposed and, on both paths, passes the flag on to the base.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;

using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ZENVEVEL.Interop {
  public partial class SurfaceBlendTwoSurfacesManagerViewModel
    : SurfaceBlendViewModel {
    /// <summary>
    /// Bit values: Both is First | Second, so 1 | 2 = 3, and each surface can be tested with &amp;.
    /// </summary>
    public enum SurfaceSet {
      First = 1,

      Second = 2,

      Both = First | Second,
    };

    /// <summary>
    /// GeometryType values run from 0 to 2 and, unlike SurfaceSet, aren't bit flags.
    /// </summary>
    public enum GeometryType {
      Surface = 0,

      Sheet = 1,

      Mesh = 2
    };

    private bool m_IsDisposed = false;

    private ICommand m_SetTrimOptionCommand;

    private ICommand m_SetKeepOptionCommand;


    private EditableGeometryTypeViewModel m_GeometryTypeAs;

    [DisplayName("SetTrimOption")]
    public ICommand SetTrimOptionCommand {
      get {
        return m_SetTrimOptionCommand;
      }

      private set {
        if (value != null) {
          // Each non-null assignment registers another destroyer; on disposal the first one sets
          // the command to null, and the later ones find null already stored and do nothing.
          RegisterCommandDestroyer(delegate (ICommand v) {
            SetTrimOptionCommand = v;
          });
        }

        if (!ReferenceEquals(m_SetTrimOptionCommand, value)) {
          var oldValue = m_SetTrimOptionCommand;

          m_SetTrimOptionCommand = value;

          RaisePropertyChanged("SetTrimOptionCommand");

          var oldValueAsDisposable = oldValue as IDisposable;

          if (oldValueAsDisposable != null) {
            oldValueAsDisposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("SetKeepOption")]
    public ICommand SetKeepOptionCommand {
      get {
        return m_SetKeepOptionCommand;
      }

      private set {
        if (value != null) {
          RegisterCommandDestroyer(delegate (ICommand v) {
            SetKeepOptionCommand = v;
          });
        }

        if (!ReferenceEquals(m_SetKeepOptionCommand, value)) {
          var oldValue = m_SetKeepOptionCommand;

          m_SetKeepOptionCommand = value;

          RaisePropertyChanged("SetKeepOptionCommand");

          var oldValueAsDisposable = oldValue as IDisposable;

          if (oldValueAsDisposable != null) {
            oldValueAsDisposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableGeometryTypeViewModel GeometryTypeAs {
      get {
        return m_GeometryTypeAs;
      }

      private set {
        if (value != null) {
          RegisterGeometryDestroyer(delegate (EditableGeometryTypeViewModel v) {
            GeometryTypeAs = v;
          });
        }

        // Here the old editor is always disposed when it is replaced, without the IDisposable
        // check that the command setters make.
        if (!ReferenceEquals(m_GeometryTypeAs, value)) {
          var oldValue = m_GeometryTypeAs;

          m_GeometryTypeAs = value;

          RaisePropertyChanged("GeometryTypeAs");

          if (oldValue != null) {
            oldValue.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    private void OnSetTrimOptionCommand(string value) {
      // Enum.Parse also accepts comma-separated names: "First, Second" gives 1 | 2 = Both, "3"
      // gives Both too, and an unknown name throws ArgumentException.
      TrimOption = (SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet)Enum.Parse(typeof(SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet), value);
      GC.KeepAlive(this);
    }

    private void OnSetKeepOptionCommand(string value) {
      KeepOption = (SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet)Enum.Parse(typeof(SurfaceBlendTwoSurfacesManagerViewModel.SurfaceSet), value);
      GC.KeepAlive(this);
    }

    #region "IDisposable Support"

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing) {
      if (disposing) {
        // m_IsDisposed is set once, and the base call in the finally block does the destroyer and
        // native teardown.
        try {
          if (!m_IsDisposed) {
            m_IsDisposed = true;
          }
        }
        finally {
          base.Dispose(true);
        }
      }
      else {
        try {}
        finally {
          base.Dispose(false);
        }
      }
    }

    #endregion

    /// <summary>
    /// Nested editor for GeometryType values; it adds only a disposed flag to
    /// GeometryTypeEditorViewModel.
    /// </summary>
    public class EditableGeometryTypeViewModel : GeometryTypeEditorViewModel {
      private bool m_IsDisposed = false;

      #region "IDisposable Support"

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing) {
        if (disposing) {
          try {
            if (!m_IsDisposed) {
              m_IsDisposed = true;
            }
          }
          finally {
            base.Dispose(true);
          }
        }
        else {
          try {}
          finally {
            base.Dispose(false);
          }
        }
      }

      #endregion
    }
  }

}
