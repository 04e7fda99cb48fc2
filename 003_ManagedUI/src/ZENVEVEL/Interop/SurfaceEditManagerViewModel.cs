/*
 * Binds the surface-edit manager's settings to a dialog. The constructor reads each setting once
 * into an editable view model and creates one command per enum choice plus a reselect command.
 * Every private setter registers a destroyer, raises PropertyChanged and disposes the value it
 * replaces, so base teardown can clear each property by assigning null. Enum commands parse a
 * member name and pass it to the enum properties. Those properties keep no managed copy: they read
 * and write the native model on every access and raise a change notification after each write.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

// *****************************************************************************
//                                                                Public Members
// *****************************************************************************

namespace ZENVEVEL.Interop
{
  public partial class SurfaceEditManagerViewModel : DialogViewModelBase2
  {
    /// <summary>
    /// The dialog's values are the manager's own: each editable view model reads and sets one, each
    /// enum command sets an enum value of the manager's by name, and reselecting asks the manager.
    /// </summary>
    public unsafe SurfaceEditManagerViewModel(ISurfaceEditManager* manager)
      : base(manager)
    {
      // The commands are assigned through their private setters, so each one registers its command
      // destroyer while the constructor runs.
      EnumCreateResultByCommand = new DelegateCommand<string>(OnEnumCreateResultByCommand);
      EnumDisplayControlGeometryAsCommand = new DelegateCommand<string>(OnEnumDisplayControlGeometryAsCommand);
      // The lambda ignores its parameter and dereferences RawNativeModel only when it is executed.
      // It therefore acts on whatever model the handle holds at that time, not at construction.
      ReselectSurfaceCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurface());
      EnumModifyPointsByCommand = new DelegateCommand<string>(OnEnumModifyPointsByCommand);
      EnumAlignGnomonToCommand = new DelegateCommand<string>(OnEnumAlignGnomonToCommand);
      EnumSpaceCurvatureCombTeethByCommand = new DelegateCommand<string>(OnEnumSpaceCurvatureCombTeethByCommand);
      // Each editable view model is built from the manager's value as it is at construction; the
      // manager getter is called only here.
      TargetSurfaceName = new ManagedUI.Interop.EditableStringViewModel(manager->GetTargetSurfaceName());
      LockTangents = new ManagedUI.Interop.EditableBoolViewModel(manager->GetLockTangents());
      DegreeInU = new ManagedUI.Interop.EditableIntViewModel(manager->GetDegreeInU());
      DegreeInV = new ManagedUI.Interop.EditableIntViewModel(manager->GetDegreeInV());
      // The four flowline values are read from the manager's Flowlines member, not from the
      // manager itself.
      DisplayUFlowlines = new ManagedUI.Interop.EditableBoolViewModel(manager->Flowlines.GetDisplayUFlowlines());
      DisplayVFlowlines = new ManagedUI.Interop.EditableBoolViewModel(manager->Flowlines.GetDisplayVFlowlines());
      UFlowlines = new ManagedUI.Interop.EditableIntViewModel(manager->Flowlines.GetUFlowlines());
      VFlowlines = new ManagedUI.Interop.EditableIntViewModel(manager->Flowlines.GetVFlowlines());
      DisplayUCurvatureComb = new ManagedUI.Interop.EditableBoolViewModel(manager->GetDisplayUCurvatureComb());
      DisplayVCurvatureComb = new ManagedUI.Interop.EditableBoolViewModel(manager->GetDisplayVCurvatureComb());
      CurvatureCombScale = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetCurvatureCombScale());
      ChordHeightTol = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetChordHeightTol());
      NumberOfTeeth = new ManagedUI.Interop.EditableIntViewModel(manager->GetNumberOfTeeth());
    }

    #region Enums

    /// <summary>
    /// Members keep their implicit values, counting up from 0, and the enum properties cast the
    /// native int straight to these types. Reordering or inserting members therefore changes which
    /// native value each name stands for. Example: Copy is 1, so choosing Copy writes 1.
    /// </summary>
    public enum ResultMethod
    {
      Modify,
      Copy
    };

    /// <summary>
    /// NodePoints, ControlVertices and Both correspond to native values 0, 1 and 2.
    /// </summary>
    public enum DisplayMode
    {
      NodePoints,
      ControlVertices,
      Both
    };

    /// <summary>
    /// XYZ, Normal and TangentPlane correspond to native values 0, 1 and 2.
    /// </summary>
    public enum ModifyMethod
    {
      XYZ,
      Normal,
      TangentPlane
    };

    public enum AlignmentOption
    {
      Surface,
      Cplane
    };

    /// <summary>
    /// Its member names match the ChordHeightTol and NumberOfTeeth properties, but they are
    /// separate: these members are just the native values 0 and 1.
    /// </summary>
    public enum CurvatureCombTeethSpacingOption
    {
      ChordHeightTol,
      NumberOfTeeth
    };

    #endregion

    #region Fields

    private bool m_IsDisposed;
    private ICommand m_EnumCreateResultByCommand;
    private ICommand m_EnumDisplayControlGeometryAsCommand;
    private ICommand m_ReselectSurfaceCommand;
    private ICommand m_EnumModifyPointsByCommand;
    private ICommand m_EnumAlignGnomonToCommand;
    private ICommand m_EnumSpaceCurvatureCombTeethByCommand;
    private ManagedUI.Interop.EditableStringViewModel m_TargetSurfaceName;
    private ManagedUI.Interop.EditableBoolViewModel m_LockTangents;
    private ManagedUI.Interop.EditableIntViewModel m_DegreeInU;
    private ManagedUI.Interop.EditableIntViewModel m_DegreeInV;
    private ManagedUI.Interop.EditableBoolViewModel m_DisplayUFlowlines;
    private ManagedUI.Interop.EditableBoolViewModel m_DisplayVFlowlines;
    private ManagedUI.Interop.EditableIntViewModel m_UFlowlines;
    private ManagedUI.Interop.EditableIntViewModel m_VFlowlines;
    private ManagedUI.Interop.EditableBoolViewModel m_DisplayUCurvatureComb;
    private ManagedUI.Interop.EditableBoolViewModel m_DisplayVCurvatureComb;
    private ManagedUI.Interop.EditableDoubleViewModel m_CurvatureCombScale;
    private ManagedUI.Interop.EditableDoubleViewModel m_ChordHeightTol;
    private ManagedUI.Interop.EditableIntViewModel m_NumberOfTeeth;

    #endregion

    #region Properties

    /// <summary>
    /// DisplayName gives TypeDescriptor-based consumers such as property grids the name without the
    /// Command suffix.
    /// </summary>
    [DisplayName("EnumCreateResultBy")]
    public ICommand EnumCreateResultByCommand
    {
      get
      {
        return m_EnumCreateResultByCommand;
      }
      private set
      {
        // Registration happens on every non-null assignment and before the equality check.
        // Assigning the same command again still adds another entry to the command destroyer. A
        // null assignment, which is what the destroyer makes, never registers.
        if (value != null)
        {
          RegisterCommandDestroyer(x => EnumCreateResultByCommand = x);
        }
        // At teardown the destroyer calls this setter with null. oldValue is the current command,
        // so the field becomes null, PropertyChanged fires for this name, and the old command is
        // disposed if it implements IDisposable.
        ICommand oldValue = m_EnumCreateResultByCommand;
        if (oldValue != value)
        {
          m_EnumCreateResultByCommand = value;
          // The notification is raised after the field is written, so handlers reading the
          // property see the new value. It is raised before the old value is disposed.
          RaisePropertyChanged("EnumCreateResultByCommand");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("EnumDisplayControlGeometryAs")]
    public ICommand EnumDisplayControlGeometryAsCommand
    {
      get
      {
        return m_EnumDisplayControlGeometryAsCommand;
      }
      private set
      {
        if (value != null)
        {
          // The destroyer lambda assigns through the property rather than the field, so clearing
          // at teardown also raises the change notification.
          RegisterCommandDestroyer(x => EnumDisplayControlGeometryAsCommand = x);
        }
        ICommand oldValue = m_EnumDisplayControlGeometryAsCommand;
        if (oldValue != value)
        {
          m_EnumDisplayControlGeometryAsCommand = value;
          RaisePropertyChanged("EnumDisplayControlGeometryAsCommand");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("ReselectSurface")]
    public ICommand ReselectSurfaceCommand
    {
      get
      {
        return m_ReselectSurfaceCommand;
      }
      private set
      {
        if (value != null)
        {
          // Clearing this at teardown releases the lambda that dereferences RawNativeModel.
          RegisterCommandDestroyer(x => ReselectSurfaceCommand = x);
        }
        ICommand oldValue = m_ReselectSurfaceCommand;
        if (oldValue != value)
        {
          m_ReselectSurfaceCommand = value;
          RaisePropertyChanged("ReselectSurfaceCommand");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("EnumModifyPointsBy")]
    public ICommand EnumModifyPointsByCommand
    {
      get
      {
        return m_EnumModifyPointsByCommand;
      }
      private set
      {
        if (value != null)
        {
          RegisterCommandDestroyer(x => EnumModifyPointsByCommand = x);
        }
        ICommand oldValue = m_EnumModifyPointsByCommand;
        if (oldValue != value)
        {
          m_EnumModifyPointsByCommand = value;
          // The raised name must match the property name exactly, or bindings on this property
          // miss the change.
          RaisePropertyChanged("EnumModifyPointsByCommand");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("EnumAlignGnomonTo")]
    public ICommand EnumAlignGnomonToCommand
    {
      get
      {
        return m_EnumAlignGnomonToCommand;
      }
      private set
      {
        if (value != null)
        {
          // Same registration rule: one more command destroyer entry for each non-null assignment.
          RegisterCommandDestroyer(x => EnumAlignGnomonToCommand = x);
        }
        ICommand oldValue = m_EnumAlignGnomonToCommand;
        if (oldValue != value)
        {
          m_EnumAlignGnomonToCommand = value;
          RaisePropertyChanged("EnumAlignGnomonToCommand");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("EnumSpaceCurvatureCombTeethBy")]
    public ICommand EnumSpaceCurvatureCombTeethByCommand
    {
      get
      {
        return m_EnumSpaceCurvatureCombTeethByCommand;
      }
      private set
      {
        if (value != null)
        {
          // Created last in the constructor, so its setter runs last when the combined command
          // destroyer is invoked.
          RegisterCommandDestroyer(x => EnumSpaceCurvatureCombTeethByCommand = x);
        }
        ICommand oldValue = m_EnumSpaceCurvatureCombTeethByCommand;
        if (oldValue != value)
        {
          m_EnumSpaceCurvatureCombTeethByCommand = value;
          RaisePropertyChanged("EnumSpaceCurvatureCombTeethByCommand");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableStringViewModel TargetSurfaceName
    {
      get
      {
        return m_TargetSurfaceName;
      }
      private set
      {
        if (value != null)
        {
          // Uses the string destroyer registration, the only property in the class that does.
          RegisterStringPropertyDestroyer(x => TargetSurfaceName = x);
        }
        ManagedUI.Interop.EditableStringViewModel oldValue = m_TargetSurfaceName;
        if (oldValue != value)
        {
          m_TargetSurfaceName = value;
          RaisePropertyChanged("TargetSurfaceName");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableBoolViewModel LockTangents
    {
      get
      {
        return m_LockTangents;
      }
      private set
      {
        if (value != null)
        {
          // The register method is chosen by view model type, so the lambda's parameter x gets the
          // type this property's setter accepts.
          RegisterBoolPropertyDestroyer(x => LockTangents = x);
        }
        ManagedUI.Interop.EditableBoolViewModel oldValue = m_LockTangents;
        if (oldValue != value)
        {
          m_LockTangents = value;
          RaisePropertyChanged("LockTangents");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableIntViewModel DegreeInU
    {
      get
      {
        return m_DegreeInU;
      }
      private set
      {
        if (value != null)
        {
          // DegreeInU and DegreeInV are separate view models, and each setter notifies only its
          // own name.
          RegisterIntPropertyDestroyer(x => DegreeInU = x);
        }
        ManagedUI.Interop.EditableIntViewModel oldValue = m_DegreeInU;
        if (oldValue != value)
        {
          m_DegreeInU = value;
          RaisePropertyChanged("DegreeInU");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableIntViewModel DegreeInV
    {
      get
      {
        return m_DegreeInV;
      }
      private set
      {
        if (value != null)
        {
          // Registers a separate int destroyer entry, independent of DegreeInU's.
          RegisterIntPropertyDestroyer(x => DegreeInV = x);
        }
        ManagedUI.Interop.EditableIntViewModel oldValue = m_DegreeInV;
        if (oldValue != value)
        {
          m_DegreeInV = value;
          RaisePropertyChanged("DegreeInV");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableBoolViewModel DisplayUFlowlines
    {
      get
      {
        return m_DisplayUFlowlines;
      }
      private set
      {
        if (value != null)
        {
          // Built from manager->Flowlines in the constructor but cleared at teardown like the
          // other bool properties.
          RegisterBoolPropertyDestroyer(x => DisplayUFlowlines = x);
        }
        ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayUFlowlines;
        if (oldValue != value)
        {
          m_DisplayUFlowlines = value;
          RaisePropertyChanged("DisplayUFlowlines");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableBoolViewModel DisplayVFlowlines
    {
      get
      {
        return m_DisplayVFlowlines;
      }
      private set
      {
        if (value != null)
        {
          RegisterBoolPropertyDestroyer(x => DisplayVFlowlines = x);
        }
        ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayVFlowlines;
        if (oldValue != value)
        {
          m_DisplayVFlowlines = value;
          RaisePropertyChanged("DisplayVFlowlines");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableIntViewModel UFlowlines
    {
      get
      {
        return m_UFlowlines;
      }
      private set
      {
        if (value != null)
        {
          // Flowline counts use the int registration, the same as the degrees and NumberOfTeeth.
          RegisterIntPropertyDestroyer(x => UFlowlines = x);
        }
        ManagedUI.Interop.EditableIntViewModel oldValue = m_UFlowlines;
        if (oldValue != value)
        {
          m_UFlowlines = value;
          RaisePropertyChanged("UFlowlines");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableIntViewModel VFlowlines
    {
      get
      {
        return m_VFlowlines;
      }
      private set
      {
        if (value != null)
        {
          RegisterIntPropertyDestroyer(x => VFlowlines = x);
        }
        ManagedUI.Interop.EditableIntViewModel oldValue = m_VFlowlines;
        if (oldValue != value)
        {
          m_VFlowlines = value;
          RaisePropertyChanged("VFlowlines");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableBoolViewModel DisplayUCurvatureComb
    {
      get
      {
        return m_DisplayUCurvatureComb;
      }
      private set
      {
        if (value != null)
        {
          // Replacing this view model disposes the previous one only after listeners have been
          // told of the change.
          RegisterBoolPropertyDestroyer(x => DisplayUCurvatureComb = x);
        }
        ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayUCurvatureComb;
        if (oldValue != value)
        {
          m_DisplayUCurvatureComb = value;
          RaisePropertyChanged("DisplayUCurvatureComb");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableBoolViewModel DisplayVCurvatureComb
    {
      get
      {
        return m_DisplayVCurvatureComb;
      }
      private set
      {
        if (value != null)
        {
          RegisterBoolPropertyDestroyer(x => DisplayVCurvatureComb = x);
        }
        ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayVCurvatureComb;
        if (oldValue != value)
        {
          m_DisplayVCurvatureComb = value;
          RaisePropertyChanged("DisplayVCurvatureComb");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableDoubleViewModel CurvatureCombScale
    {
      get
      {
        return m_CurvatureCombScale;
      }
      private set
      {
        if (value != null)
        {
          // Double-typed properties use the double destroyer registration, which ChordHeightTol
          // uses as well.
          RegisterDoublePropertyDestroyer(x => CurvatureCombScale = x);
        }
        ManagedUI.Interop.EditableDoubleViewModel oldValue = m_CurvatureCombScale;
        if (oldValue != value)
        {
          m_CurvatureCombScale = value;
          RaisePropertyChanged("CurvatureCombScale");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableDoubleViewModel ChordHeightTol
    {
      get
      {
        return m_ChordHeightTol;
      }
      private set
      {
        if (value != null)
        {
          // Each non-null assignment adds another double destroyer entry, as with
          // CurvatureCombScale.
          RegisterDoublePropertyDestroyer(x => ChordHeightTol = x);
        }
        ManagedUI.Interop.EditableDoubleViewModel oldValue = m_ChordHeightTol;
        if (oldValue != value)
        {
          m_ChordHeightTol = value;
          RaisePropertyChanged("ChordHeightTol");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableIntViewModel NumberOfTeeth
    {
      get
      {
        return m_NumberOfTeeth;
      }
      private set
      {
        if (value != null)
        {
          // The last property assigned in the constructor, so its int destroyer is the last of the
          // int entries.
          RegisterIntPropertyDestroyer(x => NumberOfTeeth = x);
        }
        ManagedUI.Interop.EditableIntViewModel oldValue = m_NumberOfTeeth;
        if (oldValue != value)
        {
          m_NumberOfTeeth = value;
          RaisePropertyChanged("NumberOfTeeth");
          (oldValue as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    #endregion

    #region Methods

    // ---------------------------------------------------------------------
    // OnEnum... Update

    private void OnEnumCreateResultByCommand(string value)
    {
      // Enum.Parse matches member names case-sensitively. An unknown name throws
      // ArgumentException, null throws ArgumentNullException, and a numeric string such as "1"
      // parses to that value even if no member has it. Example: "Copy" gives ResultMethod.Copy,
      // and the CreateResultBy setter then writes 1 to the native value.
      CreateResultBy = (ResultMethod)Enum.Parse((ResultMethod.Modify).GetType(), value);
      GC.KeepAlive(this);
    }

    private void OnEnumDisplayControlGeometryAsCommand(string value)
    {
      // "Both" gives DisplayMode.Both, which the DisplayControlGeometryAs setter writes natively
      // as 2.
      DisplayControlGeometryAs= (DisplayMode)Enum.Parse((DisplayMode.NodePoints).GetType(), value);
      GC.KeepAlive(this);
    }

    private void OnEnumModifyPointsByCommand(string value)
    {
      // "Normal" gives ModifyMethod.Normal, stored natively as 1.
      ModifyPointsBy = (ModifyMethod)Enum.Parse((ModifyMethod.XYZ).GetType(), value);
      GC.KeepAlive(this);
    }

    private void OnEnumAlignGnomonToCommand(string value)
    {
      // "Cplane" gives AlignmentOption.Cplane, stored natively as 1.
      AlignGnomonTo = (AlignmentOption)Enum.Parse((AlignmentOption.Surface).GetType(), value);
      GC.KeepAlive(this);
    }

    private void OnEnumSpaceCurvatureCombTeethByCommand(string value)
    {
      // "NumberOfTeeth" gives the enum member of that name, value 1; it does not touch the
      // NumberOfTeeth property.
      SpaceCurvatureCombTeethBy = (CurvatureCombTeethSpacingOption)Enum.Parse((CurvatureCombTeethSpacingOption.ChordHeightTol).GetType(), value);
      GC.KeepAlive(this);
    }

    #endregion

      public unsafe ResultMethod CreateResultBy
      {
          get
          {
              // Each get calls into the native model, so the value reflects the native state at
              // that moment rather than a cached copy.
              return (ResultMethod)RawNativeModel->GetCreateResultBy()->GetValue();
          }
          set
          {
              // The native write happens first. The notification is raised every time, even when
              // the value written equals the current one.
              RawNativeModel->GetCreateResultBy()->SetValue((int)value);
              RaisePropertyChanged("CreateResultBy");
          }
      }

      public unsafe DisplayMode DisplayControlGeometryAs
      {
          get
          {
              return (DisplayMode)RawNativeModel->GetDisplayControlGeometryAs()->GetValue();
          }
          set
          {
              // Setting this property directly and going through
              // EnumDisplayControlGeometryAsCommand take the same path, so both raise the
              // notification.
              RawNativeModel->GetDisplayControlGeometryAs()->SetValue((int)value);
              RaisePropertyChanged("DisplayControlGeometryAs");
          }
      }

      public unsafe ModifyMethod ModifyPointsBy
      {
          get
          {
              return (ModifyMethod)RawNativeModel->GetModifyPointsBy()->GetValue();
          }
          set
          {
              // Writes the enum's int value, for example TangentPlane as 2.
              RawNativeModel->GetModifyPointsBy()->SetValue((int)value);
              RaisePropertyChanged("ModifyPointsBy");
          }
      }

      public unsafe AlignmentOption AlignGnomonTo
      {
          get
          {
              return (AlignmentOption)RawNativeModel->GetAlignGnomonTo()->GetValue();
          }
          set
          {
              // Writes 0 for Surface and 1 for Cplane, then notifies.
              RawNativeModel->GetAlignGnomonTo()->SetValue((int)value);
              RaisePropertyChanged("AlignGnomonTo");
          }
      }

      public unsafe CurvatureCombTeethSpacingOption SpaceCurvatureCombTeethBy
      {
          get
          {
              return (CurvatureCombTeethSpacingOption)RawNativeModel->GetSpaceCurvatureCombTeethBy()->GetValue();
          }
          set
          {
              // Writes 0 for ChordHeightTol or 1 for NumberOfTeeth, then notifies under the
              // property's own name.
              RawNativeModel->GetSpaceCurvatureCombTeethBy()->SetValue((int)value);
              RaisePropertyChanged("SpaceCurvatureCombTeethBy");
          }
      }
  }
}
