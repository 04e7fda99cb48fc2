/*
 * Presents a cylinder primitive's settings and actions to the UI, all backed by the native
 * cylinder manager passed to the constructor. The constructor wraps each of the manager's editable
 * values (radius, height, sweep angles, model-history flag, push-pull and point-definition enums,
 * arc text) in an editable view model. It also attaches an observer to the manager's direction and
 * builds commands that call the manager's definition and selection operations through
 * RawNativeModel. Every non-null assignment to a command or editable property registers a
 * destroyer delegate that sets the property back to null. When
 * NativeBackedViewModelBase.Dispose(true) invokes those delegates with null, the setters swap out
 * and dispose the objects they hold. Dispose here deletes the direction observer first and then
 * defers to the base Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Commands;

using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    public partial class PrimitiveCylinderManagerViewModel : PrimitiveCylinderResultViewModel
    {
        /// <summary>
        /// This enumeration defines the direction for the creation of the primitive (which side of the base). e.g. for arc, Selsected_Side = Creation on the side
        /// selected by user, Opposite_Side = Creation on the other side in relation to the point selected, Both_Sides = Creation on both sides of the point selected.
        /// </summary>
        public enum CylinderDirection
        {
            /// <summary>
            /// Declaration order sets the integers that the Direction property sends to and reads
            /// from the manager: SelectedSide is 0, OppositeSide is 1 and BothSides is 2.
            /// </summary>
            SelectedSide,
            OppositeSide,
            BothSides
        }
        /// <summary>
        /// This enumeration defines the type of Pushpull in creation of the primitive.
        /// </summary>
        public enum PushPullMethod
        {
            /// <summary>
            /// By declaration order, Incremental is 0 and Absolute is 1.
            /// </summary>
            Incremental,
            Absolute
        }
        /// <summary>
        /// Enumeration for the definitions of the points.
        /// </summary>
        public enum PointDefinitionMethod
        {
            /// <summary>
            /// By declaration order, Manual is 0 and Tangent is 1.
            /// </summary>
            Manual,
            Tangent
        }
        /// <summary>
        /// Wraps the manager's push-pull value, which the outer constructor passes in cast to an
        /// IEditableEnum pointer; beyond its base, the class adds only a disposed flag.
        /// </summary>
        public class EditablePushPullMethodViewModel : EditablePushPullEnumViewModel
        {
            // "Members Start" and "Members End" comments required!
            //---------------------- Members Start ----------------------
            bool m_IsDisposed;
            //----------------------- Members End -----------------------

            public unsafe EditablePushPullMethodViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            #region IDisposable Support

            //---------------------- Dispose Start ----------------------
            /// <summary>
            /// Release all unmanaged and managed memory allocations.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Both branches end in the base Dispose with the same flag; on the disposing path
                // the call sits in finally, so the base release is not skipped.
                if (disposing)
                    try
                    {
                        if (m_IsDisposed == false)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                else
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
            }
            //----------------------- Dispose End -----------------------

            #endregion
        }
        /// <summary>
        /// Same shape as the push-pull wrapper, applied to the manager's point-definition value.
        /// </summary>
        public class EditablePointDefinitionMethodViewModel : EditablePointDefinitionEnumViewModel
        {
            // "Members Start" and "Members End" comments required!
            //---------------------- Members Start ----------------------
            bool m_IsDisposed;
            //----------------------- Members End -----------------------

            public unsafe EditablePointDefinitionMethodViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            #region IDisposable Support

            //---------------------- Dispose Start ----------------------
            /// <summary>
            /// Release all unmanaged and managed memory allocations.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // As in the push-pull wrapper, the flag is set at most once and the base Dispose
                // always follows.
                if (disposing)
                    try
                    {
                        if (m_IsDisposed == false)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                else
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
            }
            //----------------------- Dispose End -----------------------

            #endregion
        }
        // "Members Start" and "Members End" comments required!
        //---------------------- Members Start ----------------------
        bool m_IsDisposed;

        /// <summary>
        /// The command fields change only through their private setters, which register destroyers
        /// and dispose a replaced command.
        /// </summary>
        private ICommand m_DefinitionCenterPointCommand;
        private ICommand m_DefinitionTwoEdgesCommand;
        private ICommand m_DefinitionThreeEdgesCommand;
        private ICommand m_DefinitionEndpointsCommand;
        private ICommand m_DefinitionGeometryCommand;
        private ICommand m_SelectRadiusCommand;
        private ICommand m_SelectHeightCommand;
        private ICommand m_EnumDirectionCommand;

        /// <summary>
        /// This view model owns each editable view model; replacing or clearing one through its
        /// setter disposes the previous instance.
        /// </summary>
        private EditableDoubleViewModel m_Radius;
        private EditableDoubleViewModel m_Height;
        private EditableDoubleViewModel m_SweepAngleStart;
        private EditableDoubleViewModel m_SweepAngleEnd;
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        private EditablePushPullMethodViewModel m_PushPullBy;
        private EditablePointDefinitionMethodViewModel m_PointDefinitionBy;
        private EditableStringViewModel m_ArcText;
        /// <summary>
        /// Raw observer of the manager's direction, owned here; Dispose deletes it and then nulls
        /// the field.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;
        //----------------------- Members End -----------------------
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe PrimitiveCylinderManagerViewModel(IPrimitiveCylinderManager* manager)
            : base(manager)
        {
            // Assigning through the property setters rather than the fields registers each view
            // model's destroyer and raises PropertyChanged for it; on this first assignment there
            // is no previous value to dispose.
            Radius = new EditableDoubleViewModel(manager->GetRadius());
            Height = new EditableDoubleViewModel(manager->GetHeight());
            SweepAngleStart = new EditableDoubleViewModel(manager->GetSweepAngleStart());
            SweepAngleEnd = new EditableDoubleViewModel(manager->GetSweepAngleEnd());
            DoNotCreateModelHistory = new EditableBoolViewModel(manager->GetDoNotCreateModelHistory());
            // The push-pull and point-definition values are cast to IEditableEnum* to fit the
            // nested wrappers' constructors.
            PushPullBy = new EditablePushPullMethodViewModel((IEditableEnum*)manager->GetPushPullBy());
            PointDefinitionBy = new EditablePointDefinitionMethodViewModel((IEditableEnum*)manager->GetPointDefinitionBy());
            ArcText = new EditableStringViewModel(manager->GetArcText());
            // The pointer is stored so that Dispose can delete the observer; the callback raises
            // only "Direction", and the Direction getter then re-reads the value from the manager.
            m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
            // The commands are built last; each lambda reads RawNativeModel when it executes, not
            // when it is created.
            AttachedCommandToProperties();
        }

        /// <summary>
        /// All eight command properties are assigned through their private setters, so each one
        /// registers a destroyer with the base.
        /// </summary>
        private unsafe void AttachedCommandToProperties()
        {
            // These parameterless operations ignore the command parameter and call the manager
            // directly.
            DefinitionCenterPointCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefinitionCenterPoint());
            DefinitionTwoEdgesCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefinitionTwoEdges());
            DefinitionThreeEdgesCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefinitionThreeEdges());
            DefinitionEndpointsCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefinitionEndpoints());
            DefinitionGeometryCommand = new DelegateCommand<object>(parameter => RawNativeModel->DefinitionGeometry());
            SelectRadiusCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectRadius());
            SelectHeightCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectHeight());
            // The direction command takes its value as a string that names a CylinderDirection
            // member.
            EnumDirectionCommand = new DelegateCommand<string>(OnEnumDirectionCommand);
        }
        /// <summary>
        /// Getter for the DefinitionCenterPoint command
        /// </summary>
        [System.ComponentModel.DisplayName("DefinitionCenterPoint")]
        public ICommand DefinitionCenterPointCommand
        {
            get
            {
                return m_DefinitionCenterPointCommand;
            }
            // Each non-null assignment adds a destroyer, so assigning twice adds two; during
            // dispose the second destroyer finds the property already null and does nothing. A
            // null assignment registers nothing, so a destroyer's own null assignment does not add
            // another.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(new System.Action<ICommand>((v) => DefinitionCenterPointCommand = v));
                // The old command is captured before the swap so that it can be disposed once the
                // field holds the new one.
                var Originalvalue = m_DefinitionCenterPointCommand;
                // ReferenceEquals compares identity, so assigning the same command again neither
                // notifies nor disposes it.
                if (!ReferenceEquals(m_DefinitionCenterPointCommand, value))
                {
                    // An ICommand need not be disposable, so the old command is disposed only if
                    // it implements IDisposable, and only after the field and PropertyChanged are
                    // updated; a listener that re-reads the property therefore never gets the
                    // disposed object.
                    var disposable = Originalvalue as IDisposable;
                    m_DefinitionCenterPointCommand = value;
                    RaisePropertyChanged("DefinitionCenterPointCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                // Keeps this view model reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the DefinitionTwoEdges command
        /// </summary>
        [System.ComponentModel.DisplayName("DefinitionTwoEdges")]
        public ICommand DefinitionTwoEdgesCommand
        {
            get
            {
                return m_DefinitionTwoEdgesCommand;
            }
            // Same registration, swap and dispose order as DefinitionCenterPointCommand.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(new System.Action<ICommand>((v) => DefinitionTwoEdgesCommand = v));
                var Originalvalue = m_DefinitionTwoEdgesCommand;
                if (!ReferenceEquals(m_DefinitionTwoEdgesCommand, value))
                {
                    var disposable = Originalvalue as IDisposable;
                    m_DefinitionTwoEdgesCommand = value;
                    RaisePropertyChanged("DefinitionTwoEdgesCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the DefinitionThreeEdges command
        /// </summary>
        [System.ComponentModel.DisplayName("DefinitionThreeEdges")]
        public ICommand DefinitionThreeEdgesCommand
        {
            get
            {
                return m_DefinitionThreeEdgesCommand;
            }
            // Same pattern: when a destroyer passes null, the setter clears the field, raises
            // PropertyChanged("DefinitionThreeEdgesCommand") and disposes the old command if it is
            // disposable.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(new System.Action<ICommand>((v) => DefinitionThreeEdgesCommand = v));
                var Originalvalue = m_DefinitionThreeEdgesCommand;
                if (!ReferenceEquals(m_DefinitionThreeEdgesCommand, value))
                {
                    var disposable = Originalvalue as IDisposable;
                    m_DefinitionThreeEdgesCommand = value;
                    RaisePropertyChanged("DefinitionThreeEdgesCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the DefinitionEndpoints command
        /// </summary>
        [System.ComponentModel.DisplayName("DefinitionEndpoints")]
        public ICommand DefinitionEndpointsCommand
        {
            get
            {
                return m_DefinitionEndpointsCommand;
            }
            // Same pattern as the other command setters, for the endpoints command.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(new System.Action<ICommand>((v) => DefinitionEndpointsCommand = v));
                var Originalvalue = m_DefinitionEndpointsCommand;
                if (!ReferenceEquals(m_DefinitionEndpointsCommand, value))
                {
                    var disposable = Originalvalue as IDisposable;
                    m_DefinitionEndpointsCommand = value;
                    RaisePropertyChanged("DefinitionEndpointsCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the DefinitionGeometry command
        /// </summary>
        [System.ComponentModel.DisplayName("DefinitionGeometry")]
        public ICommand DefinitionGeometryCommand
        {
            get
            {
                return m_DefinitionGeometryCommand;
            }
            // Same pattern, for the geometry command.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(new System.Action<ICommand>((v) => DefinitionGeometryCommand = v));
                var Originalvalue = m_DefinitionGeometryCommand;
                if (!ReferenceEquals(m_DefinitionGeometryCommand, value))
                {
                    var disposable = Originalvalue as IDisposable;
                    m_DefinitionGeometryCommand = value;
                    RaisePropertyChanged("DefinitionGeometryCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the SelectRadius command
        /// </summary>
        [System.ComponentModel.DisplayName("SelectRadius")]
        public ICommand SelectRadiusCommand
        {
            get
            {
                return m_SelectRadiusCommand;
            }
            // Same pattern, for the radius selection command.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(new System.Action<ICommand>((v) => SelectRadiusCommand = v));
                var Originalvalue = m_SelectRadiusCommand;
                if (!ReferenceEquals(m_SelectRadiusCommand, value))
                {
                    var disposable = Originalvalue as IDisposable;
                    m_SelectRadiusCommand = value;
                    RaisePropertyChanged("SelectRadiusCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the SelectHeight command
        /// </summary>
        [System.ComponentModel.DisplayName("SelectHeight")]
        public ICommand SelectHeightCommand
        {
            get
            {
                return m_SelectHeightCommand;
            }
            // Same pattern, for the height selection command.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(new System.Action<ICommand>((v) => SelectHeightCommand = v));
                var Originalvalue = m_SelectHeightCommand;
                if (!ReferenceEquals(m_SelectHeightCommand, value))
                {
                    var disposable = Originalvalue as IDisposable;
                    m_SelectHeightCommand = value;
                    RaisePropertyChanged("SelectHeightCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the EnumDirection command
        /// </summary>
        [System.ComponentModel.DisplayName("EnumDirection")]
        public ICommand EnumDirectionCommand
        {
            get
            {
                return m_EnumDirectionCommand;
            }
            // Same pattern, for the string-parameter direction command built from
            // OnEnumDirectionCommand.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(new System.Action<ICommand>((v) => EnumDirectionCommand = v));
                var Originalvalue = m_EnumDirectionCommand;
                if (!ReferenceEquals(m_EnumDirectionCommand, value))
                {
                    var disposable = Originalvalue as IDisposable;
                    m_EnumDirectionCommand = value;
                    RaisePropertyChanged("EnumDirectionCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This method handles the Command of EnumDirection
        /// </summary>
        private void OnEnumDirectionCommand(string value)
        {
            // CylinderDirection.SelectedSide.GetType() is typeof(CylinderDirection), and this
            // Enum.Parse overload is case-sensitive, so "BothSides" yields 2, which the Direction
            // setter sends as SetValue(2). A null string, or one that names no member, throws.
            Direction = (CylinderDirection)Enum.Parse(CylinderDirection.SelectedSide.GetType(), value);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Getter for the EditableDoubleViewModel Radius
        /// </summary>
        public EditableDoubleViewModel Radius
        {
            get
            {
                return m_Radius;
            }
            // Destroyers for double view models go into the base's m_PropertyDestroyers list,
            // which Dispose walks with foreach, calling DynamicInvoke with null. The null check
            // keeps that null assignment from adding to the list while it is being walked, which
            // would make the enumeration throw.
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(new System.Action<EditableDoubleViewModel>((v) => Radius = v));
                var originalValue = m_Radius;
                // Identity comparison: assigning the same instance again neither notifies nor
                // disposes it.
                if (!ReferenceEquals(m_Radius, value))
                {
                    m_Radius = value;
                    RaisePropertyChanged("Radius");
                    // The replaced view model is disposed after the field and PropertyChanged are
                    // updated; the constructor's first assignment has no previous value and skips
                    // this step.
                    if (originalValue != null)
                        originalValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the EditableDoubleViewModel Height
        /// </summary>
        public EditableDoubleViewModel Height
        {
            get
            {
                return m_Height;
            }
            // Same register, swap, notify and dispose order as Radius.
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(new System.Action<EditableDoubleViewModel>((v) => Height = v));
                var originalValue = m_Height;
                if (!ReferenceEquals(m_Height, value))
                {
                    m_Height = value;
                    RaisePropertyChanged("Height");
                    if (originalValue != null)
                        originalValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the EditableDoubleViewModel SweepAngleStart
        /// </summary>
        public EditableDoubleViewModel SweepAngleStart
        {
            get
            {
                return m_SweepAngleStart;
            }
            // Same order as Radius, for the start sweep angle.
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(new System.Action<EditableDoubleViewModel>((v) => SweepAngleStart = v));
                var originalValue = m_SweepAngleStart;
                if (!ReferenceEquals(m_SweepAngleStart, value))
                {
                    m_SweepAngleStart = value;
                    RaisePropertyChanged("SweepAngleStart");
                    if (originalValue != null)
                        originalValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the EditableDoubleViewModel SweepAngleEnd
        /// </summary>
        public EditableDoubleViewModel SweepAngleEnd
        {
            get
            {
                return m_SweepAngleEnd;
            }
            // Same order as Radius, for the end sweep angle.
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(new System.Action<EditableDoubleViewModel>((v) => SweepAngleEnd = v));
                var originalValue = m_SweepAngleEnd;
                if (!ReferenceEquals(m_SweepAngleEnd, value))
                {
                    m_SweepAngleEnd = value;
                    RaisePropertyChanged("SweepAngleEnd");
                    if (originalValue != null)
                        originalValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the EditableBoolViewModel DoNotCreateModelHistory
        /// </summary>
        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return m_DoNotCreateModelHistory;
            }
            // Bool view models register through RegisterBoolPropertyDestroyer, which adds to the
            // same list as the double view models, so the same null check matters here.
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(new System.Action<EditableBoolViewModel>((v) => DoNotCreateModelHistory = v));
                var originalValue = m_DoNotCreateModelHistory;
                if (!ReferenceEquals(m_DoNotCreateModelHistory, value))
                {
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    if (originalValue != null)
                        originalValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the EditablePushPullMethodViewModel PushPullBy
        /// </summary>
        public EditablePushPullMethodViewModel PushPullBy
        {
            get
            {
                return m_PushPullBy;
            }
            private set
            {
                // Registers through RegisterPushPullPropertyDestroyer; the swap, notify and
                // dispose order is the same as for Radius.
                if (value != null)
                    RegisterPushPullPropertyDestroyer(new System.Action<EditablePushPullMethodViewModel>((v) => PushPullBy = v));
                var originalValue = m_PushPullBy;
                if (!ReferenceEquals(m_PushPullBy, value))
                {
                    m_PushPullBy = value;
                    RaisePropertyChanged("PushPullBy");
                    if (originalValue != null)
                        originalValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the EditablePointDefinitionMethodViewModel PointDefinitionBy
        /// </summary>
        public EditablePointDefinitionMethodViewModel PointDefinitionBy
        {
            get
            {
                return m_PointDefinitionBy;
            }
            private set
            {
                // Registers through RegisterPointDefinitionPropertyDestroyer; otherwise the same
                // order as Radius.
                if (value != null)
                    RegisterPointDefinitionPropertyDestroyer(new System.Action<EditablePointDefinitionMethodViewModel>((v) => PointDefinitionBy = v));
                var originalValue = m_PointDefinitionBy;
                if (!ReferenceEquals(m_PointDefinitionBy, value))
                {
                    m_PointDefinitionBy = value;
                    RaisePropertyChanged("PointDefinitionBy");
                    if (originalValue != null)
                        originalValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Getter for the EditableStringViewModel ArcText
        /// </summary>
        public EditableStringViewModel ArcText
        {
            get
            {
                return m_ArcText;
            }
            private set
            {
                // Registers through RegisterStringPropertyDestroyer; otherwise the same order as
                // Radius.
                if (value != null)
                    RegisterStringPropertyDestroyer(new System.Action<EditableStringViewModel>((v) => ArcText = v));
                var originalValue = m_ArcText;
                if (!ReferenceEquals(m_ArcText, value))
                {
                    m_ArcText = value;
                    RaisePropertyChanged("ArcText");
                    if (originalValue != null)
                        originalValue.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        #region IDisposable Support

        //---------------------- Dispose Start ----------------------
        /// <summary>
        /// Release all unmanaged and managed memory allocations.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
                try
                {
                    // The direction observer is deleted while the manager it watches is still
                    // held, before the base Dispose runs.
                    Module1.DeleteObserver(m_pDirectionObserver);
                    m_pDirectionObserver = null;
                    if (m_IsDisposed == false)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // The finally block runs the base Dispose even if deleting the observer
                    // throws.
                    base.Dispose(disposing);
                }
            else
                try
                {
                }
                finally
                {
                    // With disposing false nothing is released here; the flag is passed on
                    // unchanged.
                    base.Dispose(disposing);
                }
        }
        //----------------------- Dispose End -----------------------

        #endregion

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe CylinderDirection Direction
        {
            get
            {
                // Each read asks the manager and casts its integer to CylinderDirection, so 1
                // reads as OppositeSide.
                return (CylinderDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                // Sends the enum's integer, for example BothSides as 2; no copy is kept here.
                RawNativeModel->GetDirection()->SetValue((int)value);
            }
        }
    }
}
