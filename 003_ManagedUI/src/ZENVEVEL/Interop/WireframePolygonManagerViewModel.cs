using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ZENVEVEL.Interop
{
  public partial class WireframePolygonManagerViewModel : PolygonDialogViewModel
  {
    private ICommand m_SelectRadiusCommand;
    private ICommand m_ReselectBasePointCommand;
    private ICommand m_SetCreateRadiusAsCommand;
    private EditableBoolViewModel m_CreateAdditionalGeometry;
    private WireframePolygonManagerViewModel.EditableGeometryTypeViewModel m_CurrentGeometryType;
    private EditableIntViewModel m_NumberOfSides;
    private EditableDoubleViewModel m_Radius;
    private EditableDoubleViewModel m_CornerFillet;
    private EditableDoubleViewModel m_RotationAngle;
    private EditableBoolViewModel m_CreateCenterPoint;
    private bool m_IsDisposed;

    /// <summary>
    /// Disposes the five editors whose setters are not wrapped. It does not clear the fields, so
    /// the editors can still be reached after disposal.
    /// </summary>
    private void ReleaseEditors()
    {
      // The flag is set here but never read here; a second call disposes the editors again.
      if (!this.m_IsDisposed)
        this.m_IsDisposed = true;
      EditableIntViewModel numberOfSides = this.m_NumberOfSides;
      if (numberOfSides != null)
        ((IDisposable) numberOfSides).Dispose();
      EditableDoubleViewModel radius = this.m_Radius;
      if (radius != null)
        ((IDisposable) radius).Dispose();
      EditableDoubleViewModel cornerFillet = this.m_CornerFillet;
      if (cornerFillet != null)
        ((IDisposable) cornerFillet).Dispose();
      EditableDoubleViewModel rotationAngle = this.m_RotationAngle;
      if (rotationAngle != null)
        ((IDisposable) rotationAngle).Dispose();
      EditableBoolViewModel createCenterPoint = this.m_CreateCenterPoint;
      if (createCenterPoint != null)
        ((IDisposable) createCenterPoint).Dispose();
      GC.KeepAlive((object) this);
    }

    public ICommand SelectRadiusCommand
    {
      get
      {
        return this.m_SelectRadiusCommand;
      }
      set
      {
        this.m_SelectRadiusCommand = value;
      }
    }

    public ICommand ReselectBasePointCommand
    {
      get
      {
        return this.m_ReselectBasePointCommand;
      }
      set
      {
        this.m_ReselectBasePointCommand = value;
      }
    }

    public ICommand SetCreateRadiusAsCommand
    {
      get
      {
        return this.m_SetCreateRadiusAsCommand;
      }
      set
      {
        this.m_SetCreateRadiusAsCommand = value;
      }
    }

    public EditableBoolViewModel CreateAdditionalGeometry
    {
      get
      {
        return this.m_CreateAdditionalGeometry;
      }
      private set
      {
        // Registering the setter means release assigns null, which disposes the current editor and
        // notifies the bindings.
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(geometry => this.CreateAdditionalGeometry = geometry));
        EditableBoolViewModel additionalGeometry = this.m_CreateAdditionalGeometry;
        if (additionalGeometry != value)
        {
          this.m_CreateAdditionalGeometry = value;
          this.RaisePropertyChanged(nameof (CreateAdditionalGeometry));
          if (additionalGeometry != null)
            ((IDisposable) additionalGeometry).Dispose();
        }
        GC.KeepAlive((object) this);
      }
    }

    public WireframePolygonManagerViewModel.EditableGeometryTypeViewModel CurrentGeometryType
    {
      get
      {
        return this.m_CurrentGeometryType;
      }
      private set
      {
        if (value != null)
          this.RegisterGeometryTypePropertyDestroyer(new Action<WireframePolygonManagerViewModel.EditableGeometryTypeViewModel>(geometryType => this.CurrentGeometryType = geometryType));
        WireframePolygonManagerViewModel.EditableGeometryTypeViewModel geometryType = this.m_CurrentGeometryType;
        if (geometryType != value)
        {
          this.m_CurrentGeometryType = value;
          this.RaisePropertyChanged(nameof (CurrentGeometryType));
          // The outgoing editor is disposed only after listeners have moved to the new one.
          if (geometryType != null)
            ((IDisposable) geometryType).Dispose();
        }
        GC.KeepAlive((object) this);
      }
    }

    public EditableIntViewModel NumberOfSides
    {
      get
      {
        return this.m_NumberOfSides;
      }
      set
      {
        this.m_NumberOfSides = value;
      }
    }

    public EditableDoubleViewModel Radius
    {
      get
      {
        return this.m_Radius;
      }
      set
      {
        this.m_Radius = value;
      }
    }

    public EditableDoubleViewModel CornerFillet
    {
      get
      {
        return this.m_CornerFillet;
      }
      set
      {
        this.m_CornerFillet = value;
      }
    }

    public EditableDoubleViewModel RotationAngle
    {
      get
      {
        return this.m_RotationAngle;
      }
      set
      {
        this.m_RotationAngle = value;
      }
    }

    public EditableBoolViewModel CreateCenterPoint
    {
      get
      {
        return this.m_CreateCenterPoint;
      }
      set
      {
        this.m_CreateCenterPoint = value;
      }
    }

    private void OnSetCreateRadiusAsCommand(string value)
    {
      // Throws on a name that is not a RadiusMethod member, for example anything other than "Flat"
      // or "Corner".
      WireframePolygonManagerViewModel.RadiusMethod radiusMethod = (WireframePolygonManagerViewModel.RadiusMethod) Enum.Parse(typeof (WireframePolygonManagerViewModel.RadiusMethod), value);
      this.CreateRadiusAs = radiusMethod;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ReleaseEditors();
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
          ;
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    public class EditableGeometryTypeViewModel : EditableGeometryValueViewModel
    {
      private bool m_IsDisposed;

      /// <summary>
      /// The flag makes a second Dispose(true) return early; the base call in finally still runs on
      /// that second call.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing)
      {
        if (disposing)
        {
          try
          {
            if (this.m_IsDisposed)
              return;
            this.m_IsDisposed = true;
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
            ;
          }
          finally
          {
            base.Dispose(false);
          }
        }
      }
    }

    public enum GeometryType
    {
      Surface,
      Sheet,
      Mesh,
    }

    public enum RadiusMethod
    {
      Flat,
      Corner,
    }

      private RadiusMethod m_CreateRadiusAs;

      public RadiusMethod CreateRadiusAs
      {
          get
          {
              return m_CreateRadiusAs;
          }
          set
          {
              if (m_CreateRadiusAs != value)
              {
                  m_CreateRadiusAs = value;
                  RaisePropertyChanged("CreateRadiusAs");
              }
          }
      }
  }
}
