/*
 * Presents a native surface manager to a dialog as bindable properties and commands. The
 * constructor passes the manager to the base class, wraps each editable value the manager returns
 * in a typed editable view model, and builds five DelegateCommands that call into RawNativeModel
 * when they run. Every wrapper and command setter follows one protocol: a non-null value registers
 * a destroyer delegate with the base class, a changed reference is stored and announced, and the
 * replaced value is disposed. Running a destroyer assigns null through the same setter, so the
 * held object is announced away and disposed. Nested classes wrap the tangency and geometry
 * editables and forward disposal to their bases.
 */
namespace ZENVEVEL.Interop
{
    using ManagedUI.Interop;

    using System;
    using System.Windows.Input;
    using System.Collections.Generic;
    using CNCSoftware.MVVM.Commands;
    public class SurfacePowerSurfaceManagerViewModel : DialogViewModel9
    {
        /// <summary>
        /// Explicit values fix each member's integer, so reordering the members would not change
        /// the number a stored or converted GeometryType carries.
        /// </summary>
        public enum GeometryType
        {
            Surface = 0,
            Sheet = 1,
            Mesh = 2
        }
        /// <summary>
        /// Values run from 0 through 8 with no gaps; None is 0, which is also what a default
        /// NormalTangency field holds.
        /// </summary>
        public enum NormalTangency
        {
            None = 0,
            Surface = 1,
            PlaneOfChain = 2,
            CPlane = 3,
            XAxisProjection = 4,
            YAxisProjection = 5,
            ZAxisProjection = 6,
            OriginProjection = 7,
            SurfaceAndCPlane = 8
        }

        /// <summary>
        /// Wraps a native editable-tangency pointer, which goes unchanged to
        /// NormalTangencyViewModel; this class adds only its own disposal handling.
        /// </summary>
        public class EditableNormalTangencyViewModel : NormalTangencyViewModel
        {
            /// <summary>
            /// Set on the first explicit disposal; the finalizer path leaves it untouched.
            /// </summary>
            private bool m_IsDisposed;

            public unsafe EditableNormalTangencyViewModel(ISurfacePowerSurfaceManager.IEditableNormalTangency* value)
                : base(value)
            {
            }

            /// <summary>
            /// Explicit disposal sets the flag, then the finally block calls base.Dispose(true)
            /// even if setting the flag threw. The flag does not guard the base call, so a second
            /// explicit Dispose reaches the base again, and the base must tolerate repeated calls.
            /// </summary>
            protected override void Dispose(bool explicitDisposing)
            {
                if (explicitDisposing)
                {
                    try
                    {
                        if (m_IsDisposed == false)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    // On the finalizer path no managed state is touched here; false tells the base
                    // to release only what it can without other objects.
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Same shape as EditableNormalTangencyViewModel, but the native editable is a
        /// geometry-type pointer and the base is GeometryViewModel.
        /// </summary>
        public class EditableGeometryTypeViewModel : GeometryViewModel
        {
            private bool m_IsDisposed;

            public unsafe EditableGeometryTypeViewModel(ISurfacePowerSurfaceManager.IEditableGeometryType* value)
                : base(value)
            {
            }

            /// <summary>
            /// The base always receives the same disposing value this method got: true on the
            /// explicit path after the flag is set, false from the finalizer.
            /// </summary>
            protected override void Dispose(bool explicitDisposing)
            {
                if (explicitDisposing)
                {
                    try
                    {
                        if (m_IsDisposed == false)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Adds no state; both branches pass the incoming flag on unchanged, so its disposal is
        /// exactly SurfaceViewModelBase's.
        /// </summary>
        public class IntegerValueViewModel : SurfaceViewModelBase
        {
            protected override void Dispose(bool explicitDisposing)
            {
                if (explicitDisposing)
                {
                    base.Dispose(true);
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Records that explicit disposal of the dialog view model has begun; each nested class
        /// keeps its own separate flag.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Mirrors the nested classes: explicit disposal sets the flag, then always calls
        /// base.Dispose(true) from finally, so an exception while setting the flag still lets the
        /// base release its members.
        /// </summary>
        protected override void Dispose(bool explicitDisposing)
        {
            if (explicitDisposing)
            {
                try
                {
                    if (m_IsDisposed == false)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The try block is empty, so base.Dispose(false) runs unconditionally on the
                // finalizer path.
                try
                {
                }
                finally
                {
                    // If disposing equals false, the method has been called by the 
                    // runtime from inside the finalizer and you should not reference 
                    // other objects. Only unmanaged resources can be disposed.
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Backing fields for the five commands. They are written only through the private setters,
        /// so a replaced command is always announced and then disposed.
        /// </summary>
        private System.Windows.Input.ICommand m_UDirectionPlusCommand;
        private System.Windows.Input.ICommand m_UDirectionMinusCommand;
        private System.Windows.Input.ICommand m_VDirectionPlusCommand;
        private System.Windows.Input.ICommand m_VDirectionMinusCommand;
        private System.Windows.Input.ICommand m_ReselectCurvesCommand;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each command asks the manager for a selection or an action; the point count and
        /// density lists start empty.
        /// </summary>
        public unsafe SurfacePowerSurfaceManagerViewModel(ISurfacePowerSurfaceManager* manager)
            : base(manager)
        {
            // Each lambda ignores its parameter and reads RawNativeModel when the command
            // executes, not when it is built, so it acts on whatever native model the base class
            // exposes at that moment.
            UDirectionPlusCommand = new DelegateCommand<object>(parameter => RawNativeModel->UDirectionPlus());
            UDirectionMinusCommand = new DelegateCommand<object>(parameter => RawNativeModel->UDirectionMinus());
            VDirectionPlusCommand = new DelegateCommand<object>(parameter => RawNativeModel->VDirectionPlus());
            VDirectionMinusCommand = new DelegateCommand<object>(parameter => RawNativeModel->VDirectionMinus());
            ReselectCurvesCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectCurves());
            // The cast gives the null a definite pointer type, which selects the
            // ModelProxyCollection constructor that takes EntityCollectionNativeBase*.
            PointCounts = new ModelProxyCollection((EntityCollectionNativeBase*)null);
            // Assignments go through the private setters, so this order is also the order in which
            // destroyers are registered with the base class. Each getter result goes straight into
            // its wrapper, with no null check here.
            UPointCount = new EditableIntViewModel(manager->GetUPointCount());
            VPointCount = new EditableIntViewModel(manager->GetVPointCount());
            CurveWeight = new EditableDoubleViewModel(manager->GetCurveWeight());
            PointWeight = new EditableDoubleViewModel(manager->GetPointWeight());
            // These two use the nested wrappers declared above instead of the shared Editable
            // types, so disposal of them reaches those classes' Dispose overrides.
            NormalsTangentTo = new EditableNormalTangencyViewModel(manager->GetNormalTangency());
            GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryType());
            TrimOuter = new EditableBoolViewModel(manager->GetTrimOuter());
            TrimInner = new EditableBoolViewModel(manager->GetTrimInner());
            Offset = new EditableDoubleViewModel(manager->GetOffset());
            StretchEffect = new EditableIntViewModel(manager->GetStretchEffect());
            BendEffect = new EditableIntViewModel(manager->GetBendEffect());
            ExtensionPercentage = new EditableDoubleViewModel(manager->GetExtensionPercentage());
            RotationAngle = new EditableDoubleViewModel(manager->GetRotationAngle());
            PreviewOn = new EditableBoolViewModel(manager->GetPreviewOn());
            // Built the same way as PointCounts; placed between PreviewOn and Density, so its
            // destroyer is registered at that point in the sequence.
            Densities = new ModelProxyCollection((EntityCollectionNativeBase*)null);
            Density = new EditableIntViewModel(manager->GetDensity());
            VisualizePoints = new EditableBoolViewModel(manager->GetVisualizePoints());
            VisualizeVectors = new EditableBoolViewModel(manager->GetVisualizeVectors());
            VectorLength = new EditableDoubleViewModel(manager->GetVectorLength());
            ChainingMaxSpacing = new EditableDoubleViewModel(manager->GetChainingMaxSpacing());
            ChainingMaxPointCount = new EditableIntViewModel(manager->GetChainingMaxPointCount());
            ChainingMaxChordHeight = new EditableDoubleViewModel(manager->GetChainingMaxChordHeight());
            ChainingProjectionDistance = new EditableDoubleViewModel(manager->GetChainingProjectionDistance());
            ChainingOrientPlane = new EditableBoolViewModel(manager->GetChainingOrientPlane());
            // Last assignment: once it returns, all five commands, both collections and every
            // editable wrapper have registered a destroyer, since each was set to a new, non-null
            // instance.
            CalculateResults = new EditableBoolViewModel(manager->GetCalculateResults());
        }

        /// <summary>
        /// The display name drops the Command suffix that the property name and its PropertyChanged
        /// notification both carry.
        /// </summary>
        [System.ComponentModel.DisplayName("UDirectionPlus")]
        public System.Windows.Input.ICommand UDirectionPlusCommand
        {
            get
            {
                return m_UDirectionPlusCommand;
            }
            // Trace for the command built in the constructor when its destroyer later runs: value
            // is null, so nothing new is registered; oldValue is the DelegateCommand, the field
            // becomes null, UDirectionPlusCommand is announced, and the DelegateCommand is
            // disposed if its type implements IDisposable.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(delegate
                    {
                        UDirectionPlusCommand = null;
                    });

                // Comparison is by reference. Assigning the current command again skips the
                // notification and disposal, yet the block above has already registered one more
                // destroyer.
                ICommand oldValue = m_UDirectionPlusCommand;
                if (oldValue != value)
                {
                    m_UDirectionPlusCommand = value;
                    // Listeners hear of the change while the old command is still intact; disposal
                    // comes only after the notification.
                    RaisePropertyChanged("UDirectionPlusCommand");
                    // ICommand does not extend IDisposable, so the old command is disposed only
                    // when its concrete type implements that interface.
                    IDisposable oldDisp = oldValue as IDisposable;
                    if (oldDisp != null)
                        oldDisp.Dispose();
                }
                // Keeps this instance reachable until the setter ends, so its finalizer cannot run
                // while the setter is still using the object.
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Same protocol as UDirectionPlusCommand; its destroyer clears only this property and
        /// leaves the other commands alone.
        /// </summary>
        [System.ComponentModel.DisplayName("UDirectionMinus")]
        public System.Windows.Input.ICommand UDirectionMinusCommand
        {
            get
            {
                return m_UDirectionMinusCommand;
            }
            private set
            {
                // The delegate calls the setter instead of capturing a command, so when it runs it
                // clears and disposes whatever command this property holds at that time, not
                // necessarily the one set here.
                if (value != null)
                    RegisterCommandDestroyer(delegate
                    {
                        UDirectionMinusCommand = null;
                    });

                ICommand oldValue = m_UDirectionMinusCommand;
                if (oldValue != value)
                {
                    m_UDirectionMinusCommand = value;
                    RaisePropertyChanged("UDirectionMinusCommand");
                    IDisposable oldDisp = oldValue as IDisposable;
                    if (oldDisp != null)
                        oldDisp.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Its executed lambda calls VDirectionPlus on the native model; registration and
        /// replacement follow the other command setters exactly.
        /// </summary>
        [System.ComponentModel.DisplayName("VDirectionPlus")]
        public System.Windows.Input.ICommand VDirectionPlusCommand
        {
            get
            {
                return m_VDirectionPlusCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(delegate
                    {
                        VDirectionPlusCommand = null;
                    });

                ICommand oldValue = m_VDirectionPlusCommand;
                if (oldValue != value)
                {
                    m_VDirectionPlusCommand = value;
                    RaisePropertyChanged("VDirectionPlusCommand");
                    IDisposable oldDisp = oldValue as IDisposable;
                    if (oldDisp != null)
                        oldDisp.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Minus counterpart of VDirectionPlusCommand, with the same setter protocol and its own
        /// destroyer.
        /// </summary>
        [System.ComponentModel.DisplayName("VDirectionMinus")]
        public System.Windows.Input.ICommand VDirectionMinusCommand
        {
            get
            {
                return m_VDirectionMinusCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(delegate
                    {
                        VDirectionMinusCommand = null;
                    });

                ICommand oldValue = m_VDirectionMinusCommand;
                if (oldValue != value)
                {
                    m_VDirectionMinusCommand = value;
                    RaisePropertyChanged("VDirectionMinusCommand");
                    IDisposable oldDisp = oldValue as IDisposable;
                    if (oldDisp != null)
                        oldDisp.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The one command whose action is not a U or V direction step; its setter still follows
        /// the shared command protocol.
        /// </summary>
        [System.ComponentModel.DisplayName("ReselectCurves")]
        public System.Windows.Input.ICommand ReselectCurvesCommand
        {
            get
            {
                return m_ReselectCurvesCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(delegate
                    {
                        ReselectCurvesCommand = null;
                    });

                ICommand oldValue = m_ReselectCurvesCommand;
                if (oldValue != value)
                {
                    m_ReselectCurvesCommand = value;
                    RaisePropertyChanged("ReselectCurvesCommand");
                    IDisposable oldDisp = oldValue as IDisposable;
                    if (oldDisp != null)
                        oldDisp.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Owned collection: replacing or clearing it disposes the previous ModelProxyCollection
        /// directly, with no IDisposable cast needed.
        /// </summary>
        private ModelProxyCollection m_PointCounts;
        public ModelProxyCollection PointCounts
        {
            get
            {
                return m_PointCounts;
            }
            private set
            {
                // Collections register through RegisterEntityCollectionDestroyer, a different base
                // method from the one the commands use.
                if (value != null)
                    RegisterEntityCollectionDestroyer(delegate
                    {
                        PointCounts = null;
                    });

                ModelProxyCollection oldValue = m_PointCounts;
                if (oldValue != value)
                {
                    m_PointCounts = value;
                    RaisePropertyChanged("PointCounts");
                    // The null check covers the first assignment, when the field is still null,
                    // and any assignment after a destroyer has already cleared the field.
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Int editables register through RegisterIntPropertyDestroyer; the wrapper is disposed
        /// when it is replaced or when its destroyer sets the property to null.
        /// </summary>
        private EditableIntViewModel m_UPointCount;
        public EditableIntViewModel UPointCount
        {
            get
            {
                return m_UPointCount;
            }
            private set
            {
                if (value != null)
                    RegisterIntPropertyDestroyer(delegate
                    {
                        UPointCount = null;
                    });

                // Trace for the constructor call: m_UPointCount is null, the new wrapper differs
                // from it, so the wrapper is stored, UPointCount is announced, and nothing is
                // disposed because oldValue is null.
                EditableIntViewModel oldValue = m_UPointCount;
                if (oldValue != value)
                {
                    m_UPointCount = value;
                    RaisePropertyChanged("UPointCount");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Same int protocol as UPointCount, wrapping the value from GetVPointCount.
        /// </summary>
        private EditableIntViewModel m_VPointCount;
        public EditableIntViewModel VPointCount
        {
            get
            {
                return m_VPointCount;
            }
            private set
            {
                if (value != null)
                    RegisterIntPropertyDestroyer(delegate
                    {
                        VPointCount = null;
                    });

                EditableIntViewModel oldValue = m_VPointCount;
                if (oldValue != value)
                {
                    m_VPointCount = value;
                    RaisePropertyChanged("VPointCount");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Double editables register through RegisterDoublePropertyDestroyer; otherwise the setter
        /// matches the int properties step for step.
        /// </summary>
        private EditableDoubleViewModel m_CurveWeight;
        public EditableDoubleViewModel CurveWeight
        {
            get
            {
                return m_CurveWeight;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        CurveWeight = null;
                    });

                EditableDoubleViewModel oldValue = m_CurveWeight;
                if (oldValue != value)
                {
                    m_CurveWeight = value;
                    RaisePropertyChanged("CurveWeight");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Kept as a separate double editable from CurveWeight, with its own destroyer, so clearing
        /// one leaves the other in place.
        /// </summary>
        private EditableDoubleViewModel m_PointWeight;
        public EditableDoubleViewModel PointWeight
        {
            get
            {
                return m_PointWeight;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        PointWeight = null;
                    });

                EditableDoubleViewModel oldValue = m_PointWeight;
                if (oldValue != value)
                {
                    m_PointWeight = value;
                    RaisePropertyChanged("PointWeight");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The only setter that registers through RegisterNormalTangencyDestroyer; it holds the
        /// nested tangency wrapper.
        /// </summary>
        private EditableNormalTangencyViewModel m_NormalsTangentTo;
        public EditableNormalTangencyViewModel NormalsTangentTo
        {
            get
            {
                return m_NormalsTangentTo;
            }
            private set
            {
                if (value != null)
                    RegisterNormalTangencyDestroyer(delegate
                    {
                        NormalsTangentTo = null;
                    });

                EditableNormalTangencyViewModel oldValue = m_NormalsTangentTo;
                if (oldValue != value)
                {
                    m_NormalsTangentTo = value;
                    RaisePropertyChanged("NormalsTangentTo");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The only setter that registers through RegisterGeometryTypeDestroyer; it holds the
        /// nested geometry wrapper.
        /// </summary>
        private EditableGeometryTypeViewModel m_GeometryTypeAs;
        public EditableGeometryTypeViewModel GeometryTypeAs
        {
            get
            {
                return m_GeometryTypeAs;
            }
            private set
            {
                if (value != null)
                    RegisterGeometryTypeDestroyer(delegate
                    {
                        GeometryTypeAs = null;
                    });

                EditableGeometryTypeViewModel oldValue = m_GeometryTypeAs;
                if (oldValue != value)
                {
                    m_GeometryTypeAs = value;
                    RaisePropertyChanged("GeometryTypeAs");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Bool editables register through RegisterBoolPropertyDestroyer; replacement and clearing
        /// work as for the int and double properties.
        /// </summary>
        private EditableBoolViewModel m_TrimOuter;
        public EditableBoolViewModel TrimOuter
        {
            get
            {
                return m_TrimOuter;
            }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(delegate
                    {
                        TrimOuter = null;
                    });

                EditableBoolViewModel oldValue = m_TrimOuter;
                if (oldValue != value)
                {
                    m_TrimOuter = value;
                    RaisePropertyChanged("TrimOuter");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Independent of TrimOuter: each has its own wrapper and destroyer, so clearing one leaves
        /// the other untouched.
        /// </summary>
        private EditableBoolViewModel m_TrimInner;
        public EditableBoolViewModel TrimInner
        {
            get
            {
                return m_TrimInner;
            }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(delegate
                    {
                        TrimInner = null;
                    });

                EditableBoolViewModel oldValue = m_TrimInner;
                if (oldValue != value)
                {
                    m_TrimInner = value;
                    RaisePropertyChanged("TrimInner");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Double editable wrapping GetOffset's result; disposed on replacement or when its
        /// destroyer runs.
        /// </summary>
        private EditableDoubleViewModel m_Offset;
        public EditableDoubleViewModel Offset
        {
            get
            {
                return m_Offset;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        Offset = null;
                    });

                EditableDoubleViewModel oldValue = m_Offset;
                if (oldValue != value)
                {
                    m_Offset = value;
                    RaisePropertyChanged("Offset");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Held as an int editable while ExtensionPercentage uses a double editable; the wrapper
        /// type must accept what GetStretchEffect returns.
        /// </summary>
        private EditableIntViewModel m_StretchEffect;
        public EditableIntViewModel StretchEffect
        {
            get
            {
                return m_StretchEffect;
            }
            private set
            {
                if (value != null)
                    RegisterIntPropertyDestroyer(delegate
                    {
                        StretchEffect = null;
                    });

                EditableIntViewModel oldValue = m_StretchEffect;
                if (oldValue != value)
                {
                    m_StretchEffect = value;
                    RaisePropertyChanged("StretchEffect");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Int editable paired with StretchEffect; each registers its own destroyer.
        /// </summary>
        private EditableIntViewModel m_BendEffect;
        public EditableIntViewModel BendEffect
        {
            get
            {
                return m_BendEffect;
            }
            private set
            {
                if (value != null)
                    RegisterIntPropertyDestroyer(delegate
                    {
                        BendEffect = null;
                    });

                EditableIntViewModel oldValue = m_BendEffect;
                if (oldValue != value)
                {
                    m_BendEffect = value;
                    RaisePropertyChanged("BendEffect");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Double editable wrapping GetExtensionPercentage's result; it follows the double protocol
        /// above.
        /// </summary>
        private EditableDoubleViewModel m_ExtensionPercentage;
        public EditableDoubleViewModel ExtensionPercentage
        {
            get
            {
                return m_ExtensionPercentage;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        ExtensionPercentage = null;
                    });

                EditableDoubleViewModel oldValue = m_ExtensionPercentage;
                if (oldValue != value)
                {
                    m_ExtensionPercentage = value;
                    RaisePropertyChanged("ExtensionPercentage");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Double editable wrapping GetRotationAngle's result; it follows the double protocol
        /// above.
        /// </summary>
        private EditableDoubleViewModel m_RotationAngle;
        public EditableDoubleViewModel RotationAngle
        {
            get
            {
                return m_RotationAngle;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        RotationAngle = null;
                    });

                EditableDoubleViewModel oldValue = m_RotationAngle;
                if (oldValue != value)
                {
                    m_RotationAngle = value;
                    RaisePropertyChanged("RotationAngle");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Bool editable wrapping GetPreviewOn's result; replacing it announces PreviewOn before
        /// disposing the old wrapper.
        /// </summary>
        private EditableBoolViewModel m_PreviewOn;
        public EditableBoolViewModel PreviewOn
        {
            get
            {
                return m_PreviewOn;
            }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(delegate
                    {
                        PreviewOn = null;
                    });

                EditableBoolViewModel oldValue = m_PreviewOn;
                if (oldValue != value)
                {
                    m_PreviewOn = value;
                    RaisePropertyChanged("PreviewOn");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Second owned collection, registered and disposed like PointCounts but through a
        /// destroyer of its own.
        /// </summary>
        private ModelProxyCollection m_Densities;
        public ModelProxyCollection Densities
        {
            get
            {
                return m_Densities;
            }
            private set
            {
                if (value != null)
                    RegisterEntityCollectionDestroyer(delegate
                    {
                        Densities = null;
                    });

                ModelProxyCollection oldValue = m_Densities;
                if (oldValue != value)
                {
                    m_Densities = value;
                    RaisePropertyChanged("Densities");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Int editable alongside the Densities collection; the two are separate objects with
        /// separate destroyers.
        /// </summary>
        private EditableIntViewModel m_Density;
        public EditableIntViewModel Density
        {
            get
            {
                return m_Density;
            }
            private set
            {
                if (value != null)
                    RegisterIntPropertyDestroyer(delegate
                    {
                        Density = null;
                    });

                EditableIntViewModel oldValue = m_Density;
                if (oldValue != value)
                {
                    m_Density = value;
                    RaisePropertyChanged("Density");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Bool editable; clearing it disposes only this wrapper, not VisualizeVectors.
        /// </summary>
        private EditableBoolViewModel m_VisualizePoints;
        public EditableBoolViewModel VisualizePoints
        {
            get
            {
                return m_VisualizePoints;
            }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(delegate
                    {
                        VisualizePoints = null;
                    });

                EditableBoolViewModel oldValue = m_VisualizePoints;
                if (oldValue != value)
                {
                    m_VisualizePoints = value;
                    RaisePropertyChanged("VisualizePoints");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Bool editable wrapping GetVisualizeVectors' result; it follows the bool protocol above.
        /// </summary>
        private EditableBoolViewModel m_VisualizeVectors;
        public EditableBoolViewModel VisualizeVectors
        {
            get
            {
                return m_VisualizeVectors;
            }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(delegate
                    {
                        VisualizeVectors = null;
                    });

                EditableBoolViewModel oldValue = m_VisualizeVectors;
                if (oldValue != value)
                {
                    m_VisualizeVectors = value;
                    RaisePropertyChanged("VisualizeVectors");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Double editable wrapping GetVectorLength's result; it follows the double protocol above.
        /// </summary>
        private EditableDoubleViewModel m_VectorLength;
        public EditableDoubleViewModel VectorLength
        {
            get
            {
                return m_VectorLength;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        VectorLength = null;
                    });

                EditableDoubleViewModel oldValue = m_VectorLength;
                if (oldValue != value)
                {
                    m_VectorLength = value;
                    RaisePropertyChanged("VectorLength");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// First of the chaining settings; each of the five chaining properties registers its own
        /// destroyer with the base class.
        /// </summary>
        private EditableDoubleViewModel m_ChainingMaxSpacing;
        public EditableDoubleViewModel ChainingMaxSpacing
        {
            get
            {
                return m_ChainingMaxSpacing;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        ChainingMaxSpacing = null;
                    });

                EditableDoubleViewModel oldValue = m_ChainingMaxSpacing;
                if (oldValue != value)
                {
                    m_ChainingMaxSpacing = value;
                    RaisePropertyChanged("ChainingMaxSpacing");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Int editable among the otherwise mostly double chaining settings; it registers through
        /// RegisterIntPropertyDestroyer.
        /// </summary>
        private EditableIntViewModel m_ChainingMaxPointCount;
        public EditableIntViewModel ChainingMaxPointCount
        {
            get
            {
                return m_ChainingMaxPointCount;
            }
            private set
            {
                if (value != null)
                    RegisterIntPropertyDestroyer(delegate
                    {
                        ChainingMaxPointCount = null;
                    });

                EditableIntViewModel oldValue = m_ChainingMaxPointCount;
                if (oldValue != value)
                {
                    m_ChainingMaxPointCount = value;
                    RaisePropertyChanged("ChainingMaxPointCount");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Double editable wrapping GetChainingMaxChordHeight's result; it follows the double
        /// protocol above.
        /// </summary>
        private EditableDoubleViewModel m_ChainingMaxChordHeight;
        public EditableDoubleViewModel ChainingMaxChordHeight
        {
            get
            {
                return m_ChainingMaxChordHeight;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        ChainingMaxChordHeight = null;
                    });

                EditableDoubleViewModel oldValue = m_ChainingMaxChordHeight;
                if (oldValue != value)
                {
                    m_ChainingMaxChordHeight = value;
                    RaisePropertyChanged("ChainingMaxChordHeight");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Double editable wrapping GetChainingProjectionDistance's result; it follows the double
        /// protocol above.
        /// </summary>
        private EditableDoubleViewModel m_ChainingProjectionDistance;
        public EditableDoubleViewModel ChainingProjectionDistance
        {
            get
            {
                return m_ChainingProjectionDistance;
            }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(delegate
                    {
                        ChainingProjectionDistance = null;
                    });

                EditableDoubleViewModel oldValue = m_ChainingProjectionDistance;
                if (oldValue != value)
                {
                    m_ChainingProjectionDistance = value;
                    RaisePropertyChanged("ChainingProjectionDistance");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The only bool among the chaining settings; it registers through
        /// RegisterBoolPropertyDestroyer.
        /// </summary>
        private EditableBoolViewModel m_ChainingOrientPlane;
        public EditableBoolViewModel ChainingOrientPlane
        {
            get
            {
                return m_ChainingOrientPlane;
            }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(delegate
                    {
                        ChainingOrientPlane = null;
                    });

                EditableBoolViewModel oldValue = m_ChainingOrientPlane;
                if (oldValue != value)
                {
                    m_ChainingOrientPlane = value;
                    RaisePropertyChanged("ChainingOrientPlane");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Last editable wrapper; its setter is the final one the constructor calls.
        /// </summary>
        private EditableBoolViewModel m_CalculateResults;
        public EditableBoolViewModel CalculateResults
        {
            get
            {
                return m_CalculateResults;
            }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(delegate
                    {
                        CalculateResults = null;
                    });

                EditableBoolViewModel oldValue = m_CalculateResults;
                if (oldValue != value)
                {
                    m_CalculateResults = value;
                    RaisePropertyChanged("CalculateResults");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// A plain enum sequence: its setter registers no destroyer, disposes nothing and does not
        /// call GC.KeepAlive.
        /// </summary>
        private IEnumerable<NormalTangency> m_NormalTangencies;
        public IEnumerable<NormalTangency> NormalTangencies
        {
            // Returns null until the private setter assigns a sequence.
            get { return m_NormalTangencies; }
            private set
            {
                // Reference comparison only: assigning a different sequence with the same contents
                // still raises NormalTangencies.
                if (m_NormalTangencies != value)
                {
                    m_NormalTangencies = value;
                    RaisePropertyChanged("NormalTangencies");
                }
            }
        }
    }
}
