/*
 * Polygon dialog view model that builds one editable child view model per native manager value. It
 * forwards two selection actions and a radius-method choice to the native manager, and observes
 * the manager's radius-method value to raise PropertyChanged("CreateRadiusAs"). CreateRadiusAs has
 * no backing field; it reads and writes the native value as an int on every access. Disposal
 * deletes the observer, disposes five editors directly and then calls the base. The nested
 * EditableGeometryTypeViewModel adds a disposed flag on top of the geometry-value editor.
 */
using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Commands;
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
    /// Raw native observer pointer held directly rather than by a handle. Dispose(true) deletes it
    /// and sets the field to null.
    /// </summary>
    private unsafe NativeLayouts.ManagedObserver* m_pCreateRadiusAsObserver;

    /// <summary>
    /// The dialog's values are the manager's own: each editable view model reads and sets one,
    /// and an observer of its radius method raises its change here.
    /// </summary>
    public unsafe WireframePolygonManagerViewModel(IWireframePolygonManager* manager)
      : base(manager)
    {
      // Each child wraps the native value returned by a manager getter. CreateAdditionalGeometry
      // and CurrentGeometryType are assigned through private setters that register destroyers; the
      // other five are plain stores.
      this.CreateAdditionalGeometry = new EditableBoolViewModel(manager->GetCreateAdditionalGeometry());
      this.CurrentGeometryType = new WireframePolygonManagerViewModel.EditableGeometryTypeViewModel(manager->GetCurrentGeometryType());
      this.NumberOfSides = new EditableIntViewModel(manager->GetNumberOfSides());
      this.Radius = new EditableDoubleViewModel(manager->GetRadius());
      this.CornerFillet = new EditableDoubleViewModel(manager->GetCornerFillet());
      this.RotationAngle = new EditableDoubleViewModel(manager->GetRotationAngle());
      this.CreateCenterPoint = new EditableBoolViewModel(manager->GetCreateCenterPoint());
      // The callback raises PropertyChanged for CreateRadiusAs, since that property's own setter
      // raises none.
      this.m_pCreateRadiusAsObserver = Module1.ObserveModel(&manager->GetCreateRadiusAs()->Model, () => RaisePropertyChanged("CreateRadiusAs"));
      // These lambdas ignore the command parameter and dereference RawNativeModel when the command
      // executes, not the manager pointer passed to the constructor.
      this.SelectRadiusCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->SelectRadius());
      this.ReselectBasePointCommand = new DelegateCommand<object>(parameter => this.RawNativeModel->ReselectBasePoint());
      this.SetCreateRadiusAsCommand = new DelegateCommand<string>(this.OnSetCreateRadiusAsCommand);
    }

    private void ReleaseEditors()
    {
      if (!this.m_IsDisposed)
        this.m_IsDisposed = true;
      // Disposes NumberOfSides, Radius, CornerFillet, RotationAngle and CreateCenterPoint.
      // CreateAdditionalGeometry and CurrentGeometryType are covered by the destroyers registered
      // in their setters.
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
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The three command properties are plain stores with no change notification.
    /// </summary>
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
        // A non-null value queues a setter that is later called with null, which sends the current
        // editor through the branch below and disposes it.
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(geometry => this.CreateAdditionalGeometry = geometry));
        EditableBoolViewModel additionalGeometry = this.m_CreateAdditionalGeometry;
        // The previous editor is disposed only after the new one is stored and announced.
        // Assigning the same instance again does nothing.
        if (additionalGeometry != value)
        {
          this.m_CreateAdditionalGeometry = value;
          this.RaisePropertyChanged(nameof (CreateAdditionalGeometry));
          if (additionalGeometry != null)
            ((IDisposable) additionalGeometry).Dispose();
        }
        GC.KeepAlive(this);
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
        // Same pattern as CreateAdditionalGeometry, using the geometry-type destroyer
        // registration.
        if (value != null)
          this.RegisterGeometryTypePropertyDestroyer(new Action<WireframePolygonManagerViewModel.EditableGeometryTypeViewModel>(geometry => this.CurrentGeometryType = geometry));
        WireframePolygonManagerViewModel.EditableGeometryTypeViewModel geometryType = this.m_CurrentGeometryType;
        if (geometryType != value)
        {
          this.m_CurrentGeometryType = value;
          this.RaisePropertyChanged(nameof (CurrentGeometryType));
          if (geometryType != null)
            ((IDisposable) geometryType).Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public EditableIntViewModel NumberOfSides
    {
      get
      {
        return this.m_NumberOfSides;
      }
      // The setters from NumberOfSides through CreateCenterPoint only store the new editor.
      // Replacing one neither disposes the old editor nor raises a notification.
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
      // "Corner" parses to RadiusMethod.Corner, which reaches the native value as SetValue(1). An
      // unknown name throws ArgumentException before anything is written.
      WireframePolygonManagerViewModel.RadiusMethod radiusMethod = (WireframePolygonManagerViewModel.RadiusMethod) Enum.Parse(typeof (WireframePolygonManagerViewModel.RadiusMethod), value);
      this.CreateRadiusAs = radiusMethod;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The observer is removed before the editors and the base are released. The finally
          // still calls base.Dispose(true) if this step or ReleaseEditors throws.
          Module1.DeleteObserver(this.m_pCreateRadiusAsObserver);
          this.m_pCreateRadiusAsObserver = null;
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
      public unsafe EditableGeometryTypeViewModel(IWireframePolygonManager.IEditableGeometryType* value)
        : base(value)
      {
      }

      private bool m_IsDisposed;

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing)
      {
        if (disposing)
        {
          try
          {
            // Returning from inside the try still runs the finally, so base.Dispose(true) runs on
            // every call. The flag only records that disposal has started.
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

    /// <summary>
    /// Member order fixes the integers exchanged with the native value: Surface is 0, Sheet is 1
    /// and Mesh is 2.
    /// </summary>
    public enum GeometryType
    {
      Surface,
      Sheet,
      Mesh,
    }

    /// <summary>
    /// Flat is 0 and Corner is 1 in the int passed to SetValue.
    /// </summary>
    public enum RadiusMethod
    {
      Flat,
      Corner,
    }

    public unsafe RadiusMethod CreateRadiusAs
    {
      get
      {
        // Read from the native manager on each access. The observer created in the constructor
        // supplies the change notification.
        return (RadiusMethod) this.RawNativeModel->GetCreateRadiusAs()->GetValue();
      }
      set
      {
        this.RawNativeModel->GetCreateRadiusAs()->SetValue((int) value);
      }
    }
  }
}
