/*
 * View model for the surface edit dialog. Five enums name the option-list choices. Six command
 * fields cover those choices and surface reselection, and thirteen editable value view models hold
 * the surface name, degrees, flowline and curvature comb settings. Each On...Command handler
 * parses an option name into its enum and assigns it to the matching property. Each field has a
 * destroyer that nulls it, raises PropertyChanged with the property's name, and then disposes the
 * old value. Dispose(bool) chains to DialogViewModelBase2 and then to NativeViewModelBase4, where
 * the native handles are freed.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Derived ViewModel class for SurfaceEditManagerViewModel.cs
    /// </summary>
    public partial class SurfaceEditManagerViewModel : DialogViewModelBase2
    {
        /// <summary>
        /// Declaration order fixes the underlying values: Modify is 0 and Copy is 1. Enum.Parse of
        /// "1" in OnEnumCreateResultByCommand therefore also yields Copy.
        /// </summary>
        public enum ResultMethod
        {
            Modify,
            Copy,
        }

        /// <summary>
        /// NodePoints is 0, ControlVertices is 1 and Both is 2.
        /// OnEnumDisplayControlGeometryAsCommand maps names onto these.
        /// </summary>
        public enum DisplayMode
        {
            NodePoints,
            ControlVertices,
            Both,
        }

        /// <summary>
        /// XYZ is 0, Normal is 1 and TangentPlane is 2. OnEnumModifyPointsByCommand parses these
        /// names case-sensitively.
        /// </summary>
        public enum ModifyMethod
        {
            XYZ,
            Normal,
            TangentPlane,
        }

        /// <summary>
        /// Surface is 0 and Cplane is 1. Because the match is case-sensitive, "cplane" makes
        /// OnEnumAlignGnomonToCommand throw.
        /// </summary>
        public enum AlignmentOption
        {
            Surface,
            Cplane,
        }

        /// <summary>
        /// Each member name matches one of the editable fields below, m_ChordHeightTol and
        /// m_NumberOfTeeth.
        /// </summary>
        public enum CurvatureCombTeethSpacingOption
        {
            ChordHeightTol,
            NumberOfTeeth,
        }

        /// <summary>
        /// Sets this class's own flag the first time. Later calls find it set and do nothing.
        /// </summary>
        private void DisposeManaged()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        private void DisposeUnmanaged()
        {
        }
        
        /// <summary>
        /// Private to this class and distinct from the same-named flags in DialogViewModelBase2 and
        /// NativeViewModelBase4. Setting it affects none of theirs.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing field for the result-option command. The getter returns it as stored, including
        /// null.
        /// </summary>
        private ICommand m_EnumCreateResultByCommand;
        [DisplayName("EnumCreateResultByCommand")]
        public ICommand EnumCreateResultByCommand
        {
            get
            {
                return this.m_EnumCreateResultByCommand;
            }
        }
        private void DestroyEnumCreateResultByCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Save, null, notify, dispose. For example, if the command implements IDisposable,
            // bindings first see EnumCreateResultByCommand become null, and only then is the old
            // object disposed. A command without IDisposable is just released.
            ICommand propertyValue = this.m_EnumCreateResultByCommand;
            this.m_EnumCreateResultByCommand = null;
            this.RaisePropertyChanged("EnumCreateResultByCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        private ICommand m_EnumDisplayControlGeometryAsCommand;
        [DisplayName("EnumDisplayControlGeometryAsCommand")]
        public ICommand EnumDisplayControlGeometryAsCommand
        {
            get
            {
                return this.m_EnumDisplayControlGeometryAsCommand;
            }
        }
        private void DestroyEnumDisplayControlGeometryAsCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Same order as the other command destroyers, so a bound control never reads back a
            // disposed command.
            ICommand propertyValue = this.m_EnumDisplayControlGeometryAsCommand;
            this.m_EnumDisplayControlGeometryAsCommand = null;
            this.RaisePropertyChanged("EnumDisplayControlGeometryAsCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        private ICommand m_ReselectSurfaceCommand;
        [DisplayName("ReselectSurfaceCommand")]
        public ICommand ReselectSurfaceCommand
        {
            get
            {
                return this.m_ReselectSurfaceCommand;
            }
        }
        private void DestroyReselectSurfaceCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // m_InPropertyDestroyer is raised before the notification, so code reacting to
            // PropertyChanged can check it.
            ICommand propertyValue = this.m_ReselectSurfaceCommand;
            this.m_ReselectSurfaceCommand = null;
            this.RaisePropertyChanged("ReselectSurfaceCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        private ICommand m_EnumModifyPointsByCommand;
        [DisplayName("EnumModifyPointsByCommand")]
        public ICommand EnumModifyPointsByCommand
        {
            get
            {
                return this.m_EnumModifyPointsByCommand;
            }
        }
        private void DestroyEnumModifyPointsByCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The raised name "EnumModifyPointsByCommand" must equal the property name, or
            // bindings keep the stale command.
            ICommand propertyValue = this.m_EnumModifyPointsByCommand;
            this.m_EnumModifyPointsByCommand = null;
            this.RaisePropertyChanged("EnumModifyPointsByCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        private ICommand m_EnumAlignGnomonToCommand;
        [DisplayName("EnumAlignGnomonToCommand")]
        public ICommand EnumAlignGnomonToCommand
        {
            get
            {
                return this.m_EnumAlignGnomonToCommand;
            }
        }
        private void DestroyEnumAlignGnomonToCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // A field that is already null still raises PropertyChanged. The as cast then gives
            // null, and nothing is disposed.
            ICommand propertyValue = this.m_EnumAlignGnomonToCommand;
            this.m_EnumAlignGnomonToCommand = null;
            this.RaisePropertyChanged("EnumAlignGnomonToCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        private ICommand m_EnumSpaceCurvatureCombTeethByCommand;
        [DisplayName("EnumSpaceCurvatureCombTeethByCommand")]
        public ICommand EnumSpaceCurvatureCombTeethByCommand
        {
            get
            {
                return this.m_EnumSpaceCurvatureCombTeethByCommand;
            }
        }
        private void DestroyEnumSpaceCurvatureCombTeethByCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Last of the six command destroyers, with the same save, null, notify, dispose
            // sequence.
            ICommand propertyValue = this.m_EnumSpaceCurvatureCombTeethByCommand;
            this.m_EnumSpaceCurvatureCombTeethByCommand = null;
            this.RaisePropertyChanged("EnumSpaceCurvatureCombTeethByCommand");
            IDisposable disposable = propertyValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Editable text value for the target surface name. Unlike the commands, it has no public
        /// getter in this part of the class.
        /// </summary>
        private EditableStringViewModel m_TargetSurfaceName;
        private void DestroyTargetSurfaceNameProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The command destroyers test with as, but this one checks for null and then casts
            // straight to IDisposable. A null field skips disposal, but PropertyChanged is still
            // raised.
            EditableStringViewModel propertyValue = this.m_TargetSurfaceName;
            this.m_TargetSurfaceName = null;
            this.RaisePropertyChanged("TargetSurfaceName");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Editable flag; its destroyer raises "LockTangents" before disposing the old view model.
        /// </summary>
        private EditableBoolViewModel m_LockTangents;
        private void DestroyLockTangentsProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel propertyValue = this.m_LockTangents;
            this.m_LockTangents = null;
            this.RaisePropertyChanged("LockTangents");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Integer editor for the degree in U. It is paired with m_DegreeInV, and each is cleared
        /// by its own destroyer.
        /// </summary>
        private EditableIntViewModel m_DegreeInU;
        private void DestroyDegreeInUProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableIntViewModel propertyValue = this.m_DegreeInU;
            this.m_DegreeInU = null;
            this.RaisePropertyChanged("DegreeInU");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        private EditableIntViewModel m_DegreeInV;
        private void DestroyDegreeInVProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableIntViewModel propertyValue = this.m_DegreeInV;
            this.m_DegreeInV = null;
            this.RaisePropertyChanged("DegreeInV");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The U and V flowline display flags and counts are separate fields, so each direction is
        /// cleared and notified on its own.
        /// </summary>
        private EditableBoolViewModel m_DisplayUFlowlines;
        private void DestroyDisplayUFlowlinesProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel propertyValue = this.m_DisplayUFlowlines;
            this.m_DisplayUFlowlines = null;
            this.RaisePropertyChanged("DisplayUFlowlines");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        private EditableBoolViewModel m_DisplayVFlowlines;
        private void DestroyDisplayVFlowlinesProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel propertyValue = this.m_DisplayVFlowlines;
            this.m_DisplayVFlowlines = null;
            this.RaisePropertyChanged("DisplayVFlowlines");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Integer editor for the U flowline count. The field is nulled before notification, so
        /// bindings see null rather than the disposed editor.
        /// </summary>
        private EditableIntViewModel m_UFlowlines;
        private void DestroyUFlowlinesProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableIntViewModel propertyValue = this.m_UFlowlines;
            this.m_UFlowlines = null;
            this.RaisePropertyChanged("UFlowlines");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        private EditableIntViewModel m_VFlowlines;
        private void DestroyVFlowlinesProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableIntViewModel propertyValue = this.m_VFlowlines;
            this.m_VFlowlines = null;
            this.RaisePropertyChanged("VFlowlines");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The U and V curvature comb display flags are cleared independently, each with its own
        /// notification.
        /// </summary>
        private EditableBoolViewModel m_DisplayUCurvatureComb;
        private void DestroyDisplayUCurvatureCombProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel propertyValue = this.m_DisplayUCurvatureComb;
            this.m_DisplayUCurvatureComb = null;
            this.RaisePropertyChanged("DisplayUCurvatureComb");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        private EditableBoolViewModel m_DisplayVCurvatureComb;
        private void DestroyDisplayVCurvatureCombProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel propertyValue = this.m_DisplayVCurvatureComb;
            this.m_DisplayVCurvatureComb = null;
            this.RaisePropertyChanged("DisplayVCurvatureComb");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Floating-point editor for the comb scale, cleared and disposed like the other value
        /// editors.
        /// </summary>
        private EditableDoubleViewModel m_CurvatureCombScale;
        private void DestroyCurvatureCombScaleProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableDoubleViewModel propertyValue = this.m_CurvatureCombScale;
            this.m_CurvatureCombScale = null;
            this.RaisePropertyChanged("CurvatureCombScale");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Chord height tolerance editor. Its name matches
        /// CurvatureCombTeethSpacingOption.ChordHeightTol.
        /// </summary>
        private EditableDoubleViewModel m_ChordHeightTol;
        private void DestroyChordHeightTolProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableDoubleViewModel propertyValue = this.m_ChordHeightTol;
            this.m_ChordHeightTol = null;
            this.RaisePropertyChanged("ChordHeightTol");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Integer editor for the tooth count, the counterpart of
        /// CurvatureCombTeethSpacingOption.NumberOfTeeth.
        /// </summary>
        private EditableIntViewModel m_NumberOfTeeth;
        private void DestroyNumberOfTeethProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableIntViewModel propertyValue = this.m_NumberOfTeeth;
            this.m_NumberOfTeeth = null;
            this.RaisePropertyChanged("NumberOfTeeth");
            if (propertyValue != null)
            {
                ((IDisposable)propertyValue).Dispose();
            }
            GC.KeepAlive(this);
        }
        private void OnEnumCreateResultByCommand(String value)
        {
            // ResultMethod.Modify.GetType() is just typeof(ResultMethod). "Copy" gives Copy, and
            // "1" gives Copy too. An unknown name throws ArgumentException and null throws
            // ArgumentNullException, both before CreateResultBy is assigned.
            this.CreateResultBy = (ResultMethod)Enum.Parse(ResultMethod.Modify.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumDisplayControlGeometryAsCommand(String value)
        {
            // "Both" parses to DisplayMode.Both (value 2). Any name outside the enum throws before
            // DisplayControlGeometryAs changes.
            this.DisplayControlGeometryAs = (DisplayMode)Enum.Parse(DisplayMode.NodePoints.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumModifyPointsByCommand(String value)
        {
            // The match is case-sensitive, so "Normal" works and "normal" throws.
            this.ModifyPointsBy = (ModifyMethod)Enum.Parse(ModifyMethod.XYZ.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumAlignGnomonToCommand(String value)
        {
            // "Surface" gives AlignmentOption.Surface (value 0). Parsing happens before the
            // assignment, so a bad name leaves AlignGnomonTo unchanged.
            this.AlignGnomonTo = (AlignmentOption)Enum.Parse(AlignmentOption.Surface.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumSpaceCurvatureCombTeethByCommand(String value)
        {
            // "NumberOfTeeth" gives value 1. A failing parse leaves SpaceCurvatureCombTeethBy
            // unchanged.
            this.SpaceCurvatureCombTeethBy = (CurvatureCombTeethSpacingOption)Enum.Parse(CurvatureCombTeethSpacingOption.ChordHeightTol.GetType(), value);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Dispose(true) sets this class's flag, then in finally calls
        /// DialogViewModelBase2.Dispose(true), which ends in NativeViewModelBase4 disposing the
        /// managed part, the observer and the native model. The finally block means a throw here
        /// cannot skip that chain.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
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
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
