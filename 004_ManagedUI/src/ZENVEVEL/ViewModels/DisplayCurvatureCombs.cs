/*
 * Dialog view models for editing splines. A base class holds the OK, Apply, Cancel and Help
 * commands, and a subclass adds more commands, editable value view models and enum choices. Each
 * property has a destroyer that clears the field, raises PropertyChanged for it, then disposes the
 * old value. Enum command handlers take a member name as a string, parse it and assign the
 * matching property. Each class keeps its own disposed flag and always passes Dispose on to its
 * base.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// m_InPropertyDestroyer and RaisePropertyChanged aren't declared here, so they come from
    /// DialogBase or a class above it.
    /// </summary>
    public class DialogViewModel15 : DialogBase, IDisposable
    {
        private ICommand m_OKCommand;
        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return m_OKCommand; } }
        private void DestroyOKCommandProperty()
        {
            // The flag is set before the change is raised, so it is already true while
            // PropertyChanged handlers run.
            m_InPropertyDestroyer = true;
            var oldVal = m_OKCommand;
            m_OKCommand = null;
            // The field is null and the change is announced before disposal. A binding that
            // re-reads OKCommand on this notification gets null rather than a command that has
            // already been disposed.
            RaisePropertyChanged("OKCommand");
            // A command that doesn't implement IDisposable is simply dropped.
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_ApplyCommand;
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand { get { return m_ApplyCommand; } }
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_ApplyCommand;
            m_ApplyCommand = null;
            // Same order as OKCommand: clear, announce, then dispose.
            RaisePropertyChanged("ApplyCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_CancelCommand;
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return m_CancelCommand; } }
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_CancelCommand;
            m_CancelCommand = null;
            // Announced while the old command is still live; it is disposed only after the
            // handlers return.
            RaisePropertyChanged("CancelCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_HelpCommand;
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return m_HelpCommand; } }
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_HelpCommand;
            m_HelpCommand = null;
            // Help follows the same rule: the field is null before any handler sees the change.
            RaisePropertyChanged("HelpCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        private bool m_IsDisposed = false;
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    // Only the flag changes here. base.Dispose(true) runs in finally on every
                    // call, repeats included.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                } finally {
                    base.Dispose(true);
                }
            } else {
                // The finalizer path does nothing at this level and forwards false.
                try {
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    public partial class WireframeSplineEditManagerViewModel : DialogViewModel15
    {
        #region implementation

        private ICommand m_ReselectSplinesCommand;
        [DisplayName("ReselectSplinesCommand")]
        public ICommand ReselectSplinesCommand { get { return m_ReselectSplinesCommand; } }
        private void DestroyReselectSplinesCommandProperty()
        {
            // Same sequence as the base commands: flag, clear, announce, then dispose if
            // IDisposable.
            m_InPropertyDestroyer = true;
            var oldVal = m_ReselectSplinesCommand;
            m_ReselectSplinesCommand = null;
            RaisePropertyChanged("ReselectSplinesCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_RelaxCommand;
        [DisplayName("RelaxCommand")]
        public ICommand RelaxCommand { get { return m_RelaxCommand; } }
        private void DestroyRelaxCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_RelaxCommand;
            m_RelaxCommand = null;
            RaisePropertyChanged("RelaxCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_EnumOriginalSplinesActionCommand;
        [DisplayName("EnumOriginalSplinesActionCommand")]
        public ICommand EnumOriginalSplinesActionCommand { get { return m_EnumOriginalSplinesActionCommand; } }
        private void DestroyEnumOriginalSplinesActionCommandProperty()
        {
            // Enum command destroyers follow the same sequence as the plain commands.
            m_InPropertyDestroyer = true;
            var oldVal = m_EnumOriginalSplinesActionCommand;
            m_EnumOriginalSplinesActionCommand = null;
            RaisePropertyChanged("EnumOriginalSplinesActionCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_EnumDisplayControlGeometryAsCommand;
        [DisplayName("EnumDisplayControlGeometryAsCommand")]
        public ICommand EnumDisplayControlGeometryAsCommand { get { return m_EnumDisplayControlGeometryAsCommand; } }
        private void DestroyEnumDisplayControlGeometryAsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_EnumDisplayControlGeometryAsCommand;
            m_EnumDisplayControlGeometryAsCommand = null;
            RaisePropertyChanged("EnumDisplayControlGeometryAsCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_EnumModifyPointsByCommand;
        [DisplayName("EnumModifyPointsByCommand")]
        public ICommand EnumModifyPointsByCommand { get { return m_EnumModifyPointsByCommand; } }
        private void DestroyEnumModifyPointsByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_EnumModifyPointsByCommand;
            m_EnumModifyPointsByCommand = null;
            RaisePropertyChanged("EnumModifyPointsByCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_EnumAlignGnomonToCommand;
        [DisplayName("EnumAlignGnomonToCommand")]
        public ICommand EnumAlignGnomonToCommand { get { return m_EnumAlignGnomonToCommand; } }
        private void DestroyEnumAlignGnomonToCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_EnumAlignGnomonToCommand;
            m_EnumAlignGnomonToCommand = null;
            RaisePropertyChanged("EnumAlignGnomonToCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_EnumSpaceCurvatureCombTeethByCommand;
        [DisplayName("EnumSpaceCurvatureCombTeethByCommand")]
        public ICommand EnumSpaceCurvatureCombTeethByCommand { get { return m_EnumSpaceCurvatureCombTeethByCommand; } }
        private void DestroyEnumSpaceCurvatureCombTeethByCommandProperty()
        {
            // A command that isn't disposable is released only by dropping the reference.
            m_InPropertyDestroyer = true;
            var oldVal = m_EnumSpaceCurvatureCombTeethByCommand;
            m_EnumSpaceCurvatureCombTeethByCommand = null;
            RaisePropertyChanged("EnumSpaceCurvatureCombTeethByCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_EnumTangenciesByCommand;
        [DisplayName("EnumTangenciesByCommand")]
        public ICommand EnumTangenciesByCommand { get { return m_EnumTangenciesByCommand; } }
        private void DestroyEnumTangenciesByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_EnumTangenciesByCommand;
            m_EnumTangenciesByCommand = null;
            RaisePropertyChanged("EnumTangenciesByCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        private EditableStringViewModel m_TargetSplineName;
        private void DestroyTargetSplineNameProperty()
        {
            // The same flag is used by every destroyer in the hierarchy, so it stays true once any
            // of them has run.
            m_InPropertyDestroyer = true;
            var oldVal = m_TargetSplineName;
            m_TargetSplineName = null;
            RaisePropertyChanged("TargetSplineName");
            // Unlike the command destroyers, there is no IDisposable test here: every non-null
            // value is cast and disposed.
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }
        private EditableIntViewModel m_DegreeOfCurve;
        private void DestroyDegreeOfCurveProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_DegreeOfCurve;
            m_DegreeOfCurve = null;
            // Observers of DegreeOfCurve see null before the old view model is disposed.
            RaisePropertyChanged("DegreeOfCurve");
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }
        private EditableBoolViewModel m_DisplayCurvatureComb;
        private void DestroyDisplayCurvatureCombProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_DisplayCurvatureComb;
            m_DisplayCurvatureComb = null;
            RaisePropertyChanged("DisplayCurvatureComb");
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }
        private EditableDoubleViewModel m_CurvatureCombScale;
        private void DestroyCurvatureCombScaleProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_CurvatureCombScale;
            m_CurvatureCombScale = null;
            // Scale and tolerance are separate double view models, each with its own destroyer.
            RaisePropertyChanged("CurvatureCombScale");
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }
        private EditableDoubleViewModel m_ChordHeightTol;
        private void DestroyChordHeightTolProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_ChordHeightTol;
            m_ChordHeightTol = null;
            RaisePropertyChanged("ChordHeightTol");
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }
        private EditableIntViewModel m_NumberOfTeeth;
        private void DestroyNumberOfTeethProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_NumberOfTeeth;
            m_NumberOfTeeth = null;
            // Calling this twice is harmless: the second call finds null, still raises the change,
            // and disposes nothing.
            RaisePropertyChanged("NumberOfTeeth");
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }
        private EditableBoolViewModel m_AlignEndTangents;
        private void DestroyAlignEndTangentsProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_AlignEndTangents;
            m_AlignEndTangents = null;
            // The last value destroyer; it follows the same clear, announce, dispose order.
            RaisePropertyChanged("AlignEndTangents");
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }

        private bool m_IsDisposed = false;
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    // This private m_IsDisposed is separate from DialogViewModel15's, because
                    // private fields aren't shared between classes. It only records the first
                    // call.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                } finally {
                    // Reaches DialogViewModel15.Dispose(true), which in turn always calls
                    // DialogBase.
                    base.Dispose(true);
                }
            } else {
                try {
                } finally {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Each handler below turns a member name into an enum value and assigns it to one
        /// property.
        /// </summary>
        private void OnEnumOriginalSplinesActionCommand(string value)
        {
            // GetType() on a member yields the enum type itself. Enum.Parse matches names
            // case-sensitively or accepts numeric text: "Copy" and "1" both give Copy (1), and "5"
            // gives an undefined value 5. An unknown name or null throws before the property is
            // assigned.
            OriginalSplinesAction = (OriginalSplinesOption)Enum.Parse(OriginalSplinesOption.Modify.GetType(), value);
            GC.KeepAlive(this);
        }
        
        private void OnEnumDisplayControlGeometryAsCommand(string value)
        {
            // Valid names are NodePoints, ControlVertices and Both; "2" parses to Both.
            DisplayControlGeometryAs = (DisplayMode)Enum.Parse(DisplayMode.NodePoints.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumModifyPointsByCommand(string value)
        {
            // "BinormalPlane" sets ModifyPointsBy to 1; "XYZ" sets it to 0.
            ModifyPointsBy = (ModifyMethod)Enum.Parse(ModifyMethod.XYZ.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumAlignGnomonToCommand(string value)
        {
            // Case matters: "cplane" throws, while "Cplane" gives 1.
            AlignGnomonTo = (AlignmentOption)Enum.Parse(AlignmentOption.Spline.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumSpaceCurvatureCombTeethByCommand(string value)
        {
            // The member names match the ChordHeightTol and NumberOfTeeth value view models above;
            // "NumberOfTeeth" gives 1.
            SpaceCurvatureCombTeethBy = (CurvatureCombTeethSpacingOption)Enum.Parse(CurvatureCombTeethSpacingOption.ChordHeightTol.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumTangenciesByCommand(string value)
        {
            // Preserve is 0 and Relax is 1. An empty string throws ArgumentException.
            TangenciesBy = (TangenciesOption)Enum.Parse(TangenciesOption.Preserve.GetType(), value);
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// The values are explicit, so reordering the members wouldn't change them. Each enum's
        /// zero member is its default.
        /// </summary>
        public enum AlignmentOption
        {
            Spline = 0,
            Cplane = 1,
        }

        public enum CurvatureCombTeethSpacingOption
        {
            ChordHeightTol = 0,
            NumberOfTeeth = 1,
        }

        /// <summary>
        /// The only three-member enum here; any value above 2 is undefined.
        /// </summary>
        public enum DisplayMode
        {
            NodePoints = 0,
            ControlVertices = 1,
            Both = 2,
        }

        public enum ModifyMethod
        {
            XYZ = 0,
            BinormalPlane = 1,
        }

        public enum OriginalSplinesOption
        {
            /// <summary>
            /// Copy is listed first, but Modify holds 0, so default(OriginalSplinesOption) is
            /// Modify.
            /// </summary>
            Copy = 1,
            Modify = 0,
        }

        public enum TangenciesOption
        {
            Preserve = 0,
            Relax = 1,
        }
    }
}
