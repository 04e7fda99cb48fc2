/*
 * Binds a spline-editing dialog to a native manager. Seven editable field view models are built
 * from the manager's getters, six enum options are read and written on the manager as ints, and
 * two plain commands plus six string-to-enum commands act on it. Native changes to the options
 * reach bindings through six observers created in the constructor, each raising PropertyChanged
 * with its option's name. Every command and field view model is stored through a private setter
 * that registers a destroyer assigning its argument back to the property, and a changed value
 * raises PropertyChanged before the old one is disposed. Dispose(true) deletes the observers
 * before the base teardown runs.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.ComponentModel;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.Interop
{
    public partial class WireframeSplineEditManagerViewModel : SplineEditDialogViewModel
    {
        /// <summary>
        /// Members map to the integers the native option stores, by declaration order, so Spline is
        /// 0 and Cplane is 1; getters cast the stored int straight back, and a stored value with no
        /// member comes out as an unnamed enum value.
        /// </summary>
        public enum AlignmentOption
        {
            Spline,
            Cplane
        }
        public enum ModifyMethod
        {
            XYZ,
            BinormalPlane
        }
        /// <summary>
        /// The only enum with explicit values, Modify = 0 and Copy = 1, which match what the
        /// default order would give.
        /// </summary>
        public enum OriginalSplinesOption
        {
            Modify = 0,
            Copy = 1,
        }
        /// <summary>
        /// Three members, so the stored values run from 0 to 2.
        /// </summary>
        public enum DisplayMode
        {
            NodePoints,
            ControlVertices,
            Both
        }
        public enum CurvatureCombTeethSpacingOption
        {
            ChordHeightTol,
            NumberOfTeeth
        }
        public enum TangenciesOption
        {
            Preserve,
            Relax
        }

        /// <summary>
        /// One observer for each of the six options, each reporting the option's property by name.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver*[] m_pOptionObservers;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each option is read and set on the manager.
        /// </summary>
        public unsafe WireframeSplineEditManagerViewModel(IWireframeSplineEditManager* manager)
            : base(manager)
        {
            // Each field is assigned through its private setter, so every assignment here also
            // registers a destroyer and raises PropertyChanged; the value passed in is whatever
            // the manager's getter returns.
            TargetSplineName = new EditableStringViewModel(manager->GetTargetSplineName());
            DegreeOfCurve = new EditableIntViewModel(manager->GetDegreeOfCurve());
            DisplayCurvatureComb = new EditableBoolViewModel(manager->GetDisplayCurvatureComb());
            CurvatureCombScale = new EditableDoubleViewModel(manager->GetCurvatureCombScale());
            ChordHeightTol = new EditableDoubleViewModel(manager->GetChordHeightTol());
            NumberOfTeeth = new EditableIntViewModel(manager->GetNumberOfTeeth());
            AlignEndTangents = new EditableBoolViewModel(manager->GetAlignEndTangents());
            // Each observer watches the Model member of one option on the manager and, when
            // notified, raises PropertyChanged with that option's property name. The lambdas
            // capture this, and Dispose deletes all six entries before the base teardown.
            m_pOptionObservers = new NativeLayouts.ManagedObserver*[]
            {
                Module1.ObserveModel(&manager->GetOriginalSplinesAction()->Model, () => RaisePropertyChanged("OriginalSplinesAction")),
                Module1.ObserveModel(&manager->GetDisplayControlGeometryAs()->Model, () => RaisePropertyChanged("DisplayControlGeometryAs")),
                Module1.ObserveModel(&manager->GetModifyPointsBy()->Model, () => RaisePropertyChanged("ModifyPointsBy")),
                Module1.ObserveModel(&manager->GetAlignGnomonTo()->Model, () => RaisePropertyChanged("AlignGnomonTo")),
                Module1.ObserveModel(&manager->GetSpaceCurvatureCombTeethBy()->Model, () => RaisePropertyChanged("SpaceCurvatureCombTeethBy")),
                Module1.ObserveModel(&manager->GetTangenciesBy()->Model, () => RaisePropertyChanged("TangenciesBy")),
            };
            // These two commands ignore their parameter and call the manager through
            // RawNativeModel when executed, not at construction.
            ReselectSplinesCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSplines());
            RelaxCommand = new DelegateCommand<object>(parameter => RawNativeModel->Relax());
            // The six enum commands take a member name as their string parameter and route it to
            // the matching handler below.
            EnumOriginalSplinesActionCommand = new DelegateCommand<string>(OnEnumOriginalSplinesActionCommand);
            EnumDisplayControlGeometryAsCommand = new DelegateCommand<string>(OnEnumDisplayControlGeometryAsCommand);
            EnumModifyPointsByCommand = new DelegateCommand<string>(OnEnumModifyPointsByCommand);
            EnumAlignGnomonToCommand = new DelegateCommand<string>(OnEnumAlignGnomonToCommand);
            EnumSpaceCurvatureCombTeethByCommand = new DelegateCommand<string>(OnEnumSpaceCurvatureCombTeethByCommand);
            EnumTangenciesByCommand = new DelegateCommand<string>(OnEnumTangenciesByCommand);
        }

        #region METHOD

        private void OnEnumOriginalSplinesActionCommand(string value)
        {
            // Enum.Parse takes a member name, case-sensitively, or a number string: "Copy" and "1"
            // both give Copy, while "7" gives an unnamed value 7 that the setter passes on as 7.
            // An unknown name throws ArgumentException and null throws ArgumentNullException.
            // GetType on any member yields the enum type.
            OriginalSplinesAction = (OriginalSplinesOption)Enum.Parse(OriginalSplinesOption.Modify.GetType(), value);
            GC.KeepAlive(this);
        }
        private void OnEnumDisplayControlGeometryAsCommand(string value)
        {
            // Same parse; "Both" sets 2 on the manager.
            DisplayControlGeometryAs = (DisplayMode)Enum.Parse(DisplayMode.NodePoints.GetType(), value);
            GC.KeepAlive(this);
        }
        private void OnEnumModifyPointsByCommand(string value)
        {
            // "BinormalPlane" sets 1 and "XYZ" sets 0.
            ModifyPointsBy = (ModifyMethod)Enum.Parse(ModifyMethod.XYZ.GetType(), value);
            GC.KeepAlive(this);
        }
        private void OnEnumAlignGnomonToCommand(string value)
        {
            // "Cplane" sets 1 and "Spline" sets 0.
            AlignGnomonTo = (AlignmentOption)Enum.Parse(AlignmentOption.Spline.GetType(), value);
            GC.KeepAlive(this);
        }
        private void OnEnumSpaceCurvatureCombTeethByCommand(string value)
        {
            // "NumberOfTeeth" sets 1 and "ChordHeightTol" sets 0.
            SpaceCurvatureCombTeethBy = (CurvatureCombTeethSpacingOption)Enum.Parse(CurvatureCombTeethSpacingOption.ChordHeightTol.GetType(), value);
            GC.KeepAlive(this);
        }
        private void OnEnumTangenciesByCommand(string value)
        {
            // "Relax" sets 1 and "Preserve" sets 0.
            TangenciesBy = (TangenciesOption)Enum.Parse(TangenciesOption.Preserve.GetType(), value);
            GC.KeepAlive(this);
        }
        #endregion

        #region DESTRUCTOR
        /// <summary>
        /// This class's own flag, and it does not gate the loop; a second call skips the loop
        /// because the array is null by then.
        /// </summary>
        private bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The null check sits in the loop condition, so after the array has been
                    // cleared a second Dispose(true) deletes nothing.
                    for (int i = 0; m_pOptionObservers != null && i < m_pOptionObservers.Length; i++)
                    {
                        Module1.DeleteObserver(m_pOptionObservers[i]);
                    }
                    // Clearing the array keeps a later call from deleting the same observers
                    // twice.
                    m_pOptionObservers = null;
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs even if deleting an observer throws, so the base teardown is not
                    // skipped.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path has nothing of its own to release and only forwards to the
                // base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Read and set on the manager; its change comes back through its observer.
        /// </summary>
        public unsafe OriginalSplinesOption OriginalSplinesAction
        {
            get
            {
                // Read from the manager on every get and never cached here; the int is cast to the
                // enum without a range check.
                return (OriginalSplinesOption)RawNativeModel->GetOriginalSplinesAction()->GetValue();
            }
            set
            {
                RawNativeModel->GetOriginalSplinesAction()->SetValue((int)value);
            }
        }

        /// <summary>
        /// The getter reads the manager and the setter writes (int)value, with no PropertyChanged
        /// raised here; bindings learn of the change through the DisplayControlGeometryAs observer.
        /// </summary>
        public unsafe DisplayMode DisplayControlGeometryAs
        {
            get
            {
                return (DisplayMode)RawNativeModel->GetDisplayControlGeometryAs()->GetValue();
            }
            set
            {
                RawNativeModel->GetDisplayControlGeometryAs()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Stored as 0 for XYZ and 1 for BinormalPlane; change notification comes from its
        /// observer.
        /// </summary>
        public unsafe ModifyMethod ModifyPointsBy
        {
            get
            {
                return (ModifyMethod)RawNativeModel->GetModifyPointsBy()->GetValue();
            }
            set
            {
                RawNativeModel->GetModifyPointsBy()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Stored as 0 for Spline and 1 for Cplane; change notification comes from its observer.
        /// </summary>
        public unsafe AlignmentOption AlignGnomonTo
        {
            get
            {
                return (AlignmentOption)RawNativeModel->GetAlignGnomonTo()->GetValue();
            }
            set
            {
                RawNativeModel->GetAlignGnomonTo()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Stored as 0 for ChordHeightTol and 1 for NumberOfTeeth; change notification comes from
        /// its observer.
        /// </summary>
        public unsafe CurvatureCombTeethSpacingOption SpaceCurvatureCombTeethBy
        {
            get
            {
                return (CurvatureCombTeethSpacingOption)RawNativeModel->GetSpaceCurvatureCombTeethBy()->GetValue();
            }
            set
            {
                RawNativeModel->GetSpaceCurvatureCombTeethBy()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Stored as 0 for Preserve and 1 for Relax; change notification comes from its observer.
        /// </summary>
        public unsafe TangenciesOption TangenciesBy
        {
            get
            {
                return (TangenciesOption)RawNativeModel->GetTangenciesBy()->GetValue();
            }
            set
            {
                RawNativeModel->GetTangenciesBy()->SetValue((int)value);
            }
        }
    }


    public partial class WireframeSplineEditManagerViewModel : SplineEditDialogViewModel
    {
        #region COMMAND_PROPERTY

        private ICommand m_ReselectSplinesCommand;
        [DisplayName("ReselectSplines")]
        public ICommand ReselectSplinesCommand
        {
            get
            {
                return m_ReselectSplinesCommand;
            }
            private set
            {
                // RegisterCommandDestroyer is called on every non-null set, even when value is the
                // current command. The destroyer assigns its argument back to this property, so
                // calling it with null runs the branch below, which clears the field, raises
                // PropertyChanged and disposes the old command if it is IDisposable.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectSplinesCommand = command);
                }

                // The comparison is by reference, and the old command is disposed only after the
                // change has been raised.
                if (m_ReselectSplinesCommand != value)
                {
                    var oldValue = m_ReselectSplinesCommand;

                    m_ReselectSplinesCommand = value;

                    RaisePropertyChanged("ReselectSplinesCommand");

                    // Commands that are not IDisposable are dropped without disposal.
                    if (oldValue is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }

                // GC.KeepAlive holds this object reachable to the end of the setter.
                GC.KeepAlive(this);
            }
        }

        private ICommand m_RelaxCommand;
        [DisplayName("Relax")]
        public ICommand RelaxCommand
        {
            get
            {
                return m_RelaxCommand;
            }
            private set
            {
                // Same pattern as ReselectSplinesCommand: register on non-null, then swap, raise
                // and dispose the old value.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => RelaxCommand = command);
                }

                if (m_RelaxCommand != value)
                {
                    var oldValue = m_RelaxCommand;

                    m_RelaxCommand = value;

                    RaisePropertyChanged("RelaxCommand");

                    if (oldValue is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// No access modifier is given, which leaves the field private like the others.
        /// </summary>
        ICommand m_EnumOriginalSplinesActionCommand;
        [DisplayName("EnumOriginalSplinesAction")]
        public ICommand EnumOriginalSplinesActionCommand
        {
            get
            {
                return m_EnumOriginalSplinesActionCommand;
            }
            private set
            {
                // Registers on any non-null value, including the one the constructor passes.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumOriginalSplinesActionCommand = command);
                }

                if (m_EnumOriginalSplinesActionCommand != value)
                {
                    var oldValue = m_EnumOriginalSplinesActionCommand;

                    m_EnumOriginalSplinesActionCommand = value;

                    RaisePropertyChanged("EnumOriginalSplinesActionCommand");

                    if (oldValue is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }

        private ICommand m_EnumDisplayControlGeometryAsCommand;
        [DisplayName("EnumDisplayControlGeometryAs")]
        public ICommand EnumDisplayControlGeometryAsCommand
        {
            get
            {
                return m_EnumDisplayControlGeometryAsCommand;
            }
            private set
            {
                // Same register, swap, raise and dispose order as the commands above.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumDisplayControlGeometryAsCommand = command);
                }

                if (m_EnumDisplayControlGeometryAsCommand != value)
                {
                    var oldValue = m_EnumDisplayControlGeometryAsCommand;

                    m_EnumDisplayControlGeometryAsCommand = value;

                    RaisePropertyChanged("EnumDisplayControlGeometryAsCommand");

                    if (oldValue is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }

        private ICommand m_EnumModifyPointsByCommand;
        [DisplayName("EnumModifyPointsBy")]
        public ICommand EnumModifyPointsByCommand
        {
            get
            {
                return m_EnumModifyPointsByCommand;
            }
            private set
            {
                // Same register, swap, raise and dispose order as the commands above.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumModifyPointsByCommand = command);
                }

                if (m_EnumModifyPointsByCommand != value)
                {
                    var oldValue = m_EnumModifyPointsByCommand;

                    m_EnumModifyPointsByCommand = value;

                    RaisePropertyChanged("EnumModifyPointsByCommand");

                    if (oldValue is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }

        private ICommand m_EnumAlignGnomonToCommand;
        [DisplayName("EnumAlignGnomonTo")]
        public ICommand EnumAlignGnomonToCommand
        {
            get
            {
                return m_EnumAlignGnomonToCommand;
            }
            private set
            {
                // Same register, swap, raise and dispose order as the commands above.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumAlignGnomonToCommand = command);
                }

                if (m_EnumAlignGnomonToCommand != value)
                {
                    var oldValue = m_EnumAlignGnomonToCommand;

                    m_EnumAlignGnomonToCommand = value;

                    RaisePropertyChanged("EnumAlignGnomonToCommand");

                    if (oldValue is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }

        private ICommand m_EnumSpaceCurvatureCombTeethByCommand;
        [DisplayName("EnumSpaceCurvatureCombTeethBy")]
        public ICommand EnumSpaceCurvatureCombTeethByCommand
        {
            get
            {
                return m_EnumSpaceCurvatureCombTeethByCommand;
            }
            private set
            {
                // Same register, swap, raise and dispose order as the commands above.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumSpaceCurvatureCombTeethByCommand = command);
                }

                if (m_EnumSpaceCurvatureCombTeethByCommand != value)
                {
                    var oldValue = m_EnumSpaceCurvatureCombTeethByCommand;

                    m_EnumSpaceCurvatureCombTeethByCommand = value;

                    RaisePropertyChanged("EnumSpaceCurvatureCombTeethByCommand");

                    if (oldValue is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }

        private ICommand m_EnumTangenciesByCommand;
        [DisplayName("EnumTangenciesBy")]
        public ICommand EnumTangenciesByCommand
        {
            get
            {
                return m_EnumTangenciesByCommand;
            }
            private set
            {
                // Same register, swap, raise and dispose order as the commands above.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnumTangenciesByCommand = command);
                }

                if (m_EnumTangenciesByCommand != value)
                {
                    var oldValue = m_EnumTangenciesByCommand;

                    m_EnumTangenciesByCommand = value;

                    RaisePropertyChanged("EnumTangenciesByCommand");

                    if (oldValue is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }

                GC.KeepAlive(this);
            }
        }
        #endregion

        #region MODEL_PROPERTY

        /// <summary>
        /// Field view models follow the command pattern but use a registration call for each value
        /// type (string, int, bool or double), and they dispose the old value with ?., which skips
        /// a null old value as on the first set.
        /// </summary>
        private EditableStringViewModel m_TargetSplineName;
        public EditableStringViewModel TargetSplineName
        {
            get
            {
                return m_TargetSplineName;
            }
            private set
            {
                if (value != null)
                {
                    // On the constructor's first set, value is non-null and m_TargetSplineName is
                    // null, so this registers the destroyer, stores the value, raises
                    // TargetSplineName and disposes nothing.
                    RegisterStringDestroyer(model => TargetSplineName = model);
                }

                if (m_TargetSplineName != value)
                {
                    var oldValue = m_TargetSplineName;

                    m_TargetSplineName = value;

                    RaisePropertyChanged("TargetSplineName");

                    oldValue?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }


        private EditableIntViewModel m_DegreeOfCurve;
        public EditableIntViewModel DegreeOfCurve
        {
            get
            {
                return m_DegreeOfCurve;
            }
            private set
            {
                if (value != null)
                {
                    // Registered through the int variant, matching EditableIntViewModel.
                    RegisterIntDestroyer(model => DegreeOfCurve = model);
                }

                if (m_DegreeOfCurve != value)
                {
                    var oldValue = m_DegreeOfCurve;

                    m_DegreeOfCurve = value;

                    RaisePropertyChanged("DegreeOfCurve");

                    oldValue?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }


        private EditableBoolViewModel m_DisplayCurvatureComb;
        public EditableBoolViewModel DisplayCurvatureComb
        {
            get
            {
                return m_DisplayCurvatureComb;
            }
            private set
            {
                if (value != null)
                {
                    // Registered through the bool variant, matching EditableBoolViewModel.
                    RegisterBoolDestroyer(model => DisplayCurvatureComb = model);
                }

                if (m_DisplayCurvatureComb != value)
                {
                    var oldValue = m_DisplayCurvatureComb;

                    m_DisplayCurvatureComb = value;

                    RaisePropertyChanged("DisplayCurvatureComb");

                    oldValue?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }


        private EditableDoubleViewModel m_CurvatureCombScale;
        public EditableDoubleViewModel CurvatureCombScale
        {
            get
            {
                return m_CurvatureCombScale;
            }
            private set
            {
                if (value != null)
                {
                    // Both double fields share RegisterDoubleDestroyer, each with its own lambda
                    // writing back to its own property.
                    RegisterDoubleDestroyer(model => CurvatureCombScale = model);
                }

                if (m_CurvatureCombScale != value)
                {
                    var oldValue = m_CurvatureCombScale;

                    m_CurvatureCombScale = value;

                    RaisePropertyChanged("CurvatureCombScale");

                    oldValue?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }


        private EditableDoubleViewModel m_ChordHeightTol;
        public EditableDoubleViewModel ChordHeightTol
        {
            get
            {
                return m_ChordHeightTol;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(model => ChordHeightTol = model);
                }

                if (m_ChordHeightTol != value)
                {
                    var oldValue = m_ChordHeightTol;

                    m_ChordHeightTol = value;

                    RaisePropertyChanged("ChordHeightTol");

                    oldValue?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }


        private EditableIntViewModel m_NumberOfTeeth;
        public EditableIntViewModel NumberOfTeeth
        {
            get
            {
                return m_NumberOfTeeth;
            }
            private set
            {
                if (value != null)
                {
                    RegisterIntDestroyer(model => NumberOfTeeth = model);
                }

                if (m_NumberOfTeeth != value)
                {
                    var oldValue = m_NumberOfTeeth;

                    m_NumberOfTeeth = value;

                    RaisePropertyChanged("NumberOfTeeth");

                    // The old view model is disposed after the PropertyChanged raise, as in every
                    // setter here.
                    oldValue?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }


        private EditableBoolViewModel m_AlignEndTangents;
        public EditableBoolViewModel AlignEndTangents
        {
            get
            {
                return m_AlignEndTangents;
            }
            private set
            {
                if (value != null)
                {
                    // Registered through the bool variant, like DisplayCurvatureComb.
                    RegisterBoolDestroyer(model => AlignEndTangents = model);
                }

                if (m_AlignEndTangents != value)
                {
                    var oldValue = m_AlignEndTangents;

                    m_AlignEndTangents = value;

                    RaisePropertyChanged("AlignEndTangents");

                    oldValue?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }
        #endregion
    }
}
