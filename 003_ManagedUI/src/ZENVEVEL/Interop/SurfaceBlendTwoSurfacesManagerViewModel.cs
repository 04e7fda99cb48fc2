/*
 * Builds the blend-surfaces dialog view model as a chain. DialogViewModel4 adds OK, Apply, Cancel
 * and Help commands to the manager-backed base, and SurfaceBlendViewModel adds reselection and
 * endpoint commands, per-surface spline parameters and two boolean editors. Command and editor
 * properties register a null-setting delegate with the base when given a value, so base disposal
 * clears and disposes them. A second namespace block defines a geometry-type editor over the
 * editable-geometry base, whose assign operation parses a string into the enum.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM;
using GeometryType = ZENVEVEL.ViewModels.SurfaceBlendTwoSurfacesManagerViewModel.GeometryType;
namespace ZENVEVEL.Interop
{
    public class DialogViewModel4 : ManagedUI.Interop.BlendTwoSurfacesNativeViewModel
    {
        private ICommand _OKCommand;
        private ICommand _ApplyCommand;
        private ICommand _CancelCommand;
        private ICommand _HelpCommand;

        /// <summary>
        /// These setters store the value without raising PropertyChanged or registering a
        /// destroyer, so the base release leaves these four commands untouched.
        /// </summary>
        public ICommand OKCommand { get { return _OKCommand; } set { _OKCommand = value; } }
        public ICommand ApplyCommand { get { return _ApplyCommand; } set { _ApplyCommand = value; } }
        public ICommand CancelCommand { get { return _CancelCommand; } set { _CancelCommand = value; } }
        public ICommand HelpCommand { get { return _HelpCommand; } set { _HelpCommand = value; } }

        #region IDispose implementation

        protected override void Dispose(bool disposing)
        {
            // Nothing is released at this level; the finally makes sure base.Dispose always runs.
            try
            {
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
    }

    public class SurfaceBlendViewModel : DialogViewModel4
    {
        /// <summary>
        /// Set on the first Dispose(true); it does not stop base.Dispose from running on later
        /// calls.
        /// </summary>
        private bool _IsDisposed = false;

        private ICommand _ReselectSurface1Command;
        private ICommand _ReselectSurface2Command;
        private ICommand _ModifyEndpointsCommand;
        private ICommand _TwistEndpointsCommand;

        [DisplayName("ReselectSurface1")]
        public ICommand ReselectSurface1Command
        {
            get
            {
                return _ReselectSurface1Command;
            }
            private set
            {
                // Registration happens before the change check, so reassigning the same non-null
                // command adds another delegate; at release the first call clears the command, and
                // later ones find null and do nothing.
                if (value != null)
                    RegisterCommandDestroyer((v) => ReselectSurface1Command = v);

                // PropertyChanged is raised while the old command is still alive, and only then is
                // it disposed; a null value, as sent at release, clears the property and disposes
                // the old command.
                if (_ReselectSurface1Command != value)
                {
                    var oldValue = _ReselectSurface1Command;
                    _ReselectSurface1Command = value;
                    RaisePropertyChanged("ReselectSurface1Command");
                    if (oldValue is IDisposable)
                        (oldValue as IDisposable).Dispose();
                }
            }
        }

        [DisplayName("ReselectSurface2")]
        public ICommand ReselectSurface2Command
        {
            get
            {
                return _ReselectSurface2Command;
            }
            private set
            {
                // Same registration and change handling as ReselectSurface1Command.
                if (value != null)
                    RegisterCommandDestroyer((v) => ReselectSurface2Command = v);

                if (_ReselectSurface2Command != value)
                {
                    var oldValue = _ReselectSurface2Command;
                    _ReselectSurface2Command = value;
                    RaisePropertyChanged("ReselectSurface2Command");
                    if (oldValue is IDisposable)
                        (oldValue as IDisposable).Dispose();
                }
            }
        }

        [DisplayName("ModifyEndpoints")]
        public ICommand ModifyEndpointsCommand
        {
            get
            {
                return _ModifyEndpointsCommand;
            }
            private set
            {
                // Same registration and change handling as ReselectSurface1Command.
                if (value != null)
                    RegisterCommandDestroyer((v) => ModifyEndpointsCommand = v);

                if (_ModifyEndpointsCommand != value)
                {
                    var oldValue = _ModifyEndpointsCommand;
                    _ModifyEndpointsCommand = value;
                    RaisePropertyChanged("ModifyEndpointsCommand");
                    if (oldValue is IDisposable)
                        (oldValue as IDisposable).Dispose();
                }
            }
        }

        [DisplayName("TwistEndpoints")]
        public ICommand TwistEndpointsCommand
        {
            get
            {
                return _TwistEndpointsCommand;
            }
            private set
            {
                // Same registration and change handling as ReselectSurface1Command.
                if (value != null)
                    RegisterCommandDestroyer((v) => TwistEndpointsCommand = v);

                if (_TwistEndpointsCommand != value)
                {
                    var oldValue = _TwistEndpointsCommand;
                    _TwistEndpointsCommand = value;
                    RaisePropertyChanged("TwistEndpointsCommand");
                    if (oldValue is IDisposable)
                        (oldValue as IDisposable).Dispose();
                }
            }
        }

        private SurfaceBlendSplineParametersViewModel _Surface1Parameters;

        public SurfaceBlendSplineParametersViewModel Surface1Parameters
        {
            get
            {
                return this._Surface1Parameters;
            }

            // Unlike the command and editor properties, these parameter objects register no
            // destroyer, and the old value is not disposed when it is replaced.
            private set
            {
                if (this._Surface1Parameters != value)
                {
                    this._Surface1Parameters = value;
                    this.RaisePropertyChanged("Surface1Parameters");
                }
            }
        }
        private SurfaceBlendSplineParametersViewModel _Surface2Parameters;

        public SurfaceBlendSplineParametersViewModel Surface2Parameters
        {
            get
            {
                return this._Surface2Parameters;
            }

            private set
            {
                if (this._Surface2Parameters != value)
                {
                    this._Surface2Parameters = value;
                    this.RaisePropertyChanged("Surface2Parameters");
                }
            }
        }

        private ManagedUI.Interop.EditableBoolViewModel _TrimSurfaces;

        public ManagedUI.Interop.EditableBoolViewModel TrimSurfaces
        {
            get
            {
                return this._TrimSurfaces;
            }
            private set
            {
                // Adds a setter to the base's property-destroyer list; release invokes it with
                // null, which sets TrimSurfaces to null and disposes the editor held at that time.
                if (value != null)
                    RegisterPropertyDestroyer((v) => TrimSurfaces = v);

                var oldValue = this._TrimSurfaces;

                // The old value is disposed after the notification; assigning null disposes the
                // current editor, and assigning the same instance changes nothing.
                if (oldValue != value)
                {
                    this._TrimSurfaces = value;
                    this.RaisePropertyChanged("TrimSurfaces");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }

        private ManagedUI.Interop.EditableBoolViewModel _KeepCurves;

        public ManagedUI.Interop.EditableBoolViewModel KeepCurves
        {
            get
            {
                return this._KeepCurves;
            }
            private set
            {
                // Same destroyer registration and change handling as TrimSurfaces.
                if (value != null)
                    RegisterPropertyDestroyer((v) => KeepCurves = v);

                var oldValue = this._KeepCurves;

                if (oldValue != value)
                {
                    this._KeepCurves = value;
                    this.RaisePropertyChanged("KeepCurves");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }

        #region IDispose implementation

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only a disposing call marks this level disposed; base.Dispose still runs in the
                // finally whatever the flag's state or any exception.
                if (disposing && !_IsDisposed)
                {
                    _IsDisposed = true;
                }
            }
            finally
            {
                // Call Dispose on your base class.
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}

namespace ManagedUI.Interop
{
    /// <summary>
    /// Abstract editor over a native editable-geometry handle that holds a GeometryType value and
    /// state flags; the flags are plain auto-properties and raise no notification.
    /// </summary>
    public abstract class EditableValueViewModel : NativeDataViewModelBase
    {
        #region Properties

        private ICommand _EnterKeyCommand;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return _EnterKeyCommand;
            }
            private set
            {
                // As with the dialog commands, a non-null assignment registers a setter that the
                // base calls with null during release.
                if (value != null)
                    RegisterCommandDestroyer((v) => EnterKeyCommand = v);

                if (_EnterKeyCommand != value)
                {
                    var oldValue = _EnterKeyCommand;
                    _EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    if (oldValue is IDisposable)
                        (oldValue as IDisposable).Dispose();
                }
            }
        }

        /// <summary>
        /// Backing store for the base Value; an override that supplies its own storage bypasses it.
        /// </summary>
        private GeometryType _GeometryType;
        public virtual GeometryType Value
        {
            get { return _GeometryType; }
            set { _GeometryType = value; }
        }

        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        #endregion
        #region IDispose implementation

        protected override void Dispose(bool disposing)
        {
            try
            {
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
    }

    public class GeometryTypeEditorViewModel : EditableValueViewModel
    {
        private ICommand _AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return _AssignValueCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((v) => AssignValueCommand = v);

                if (_AssignValueCommand != value)
                {
                    var oldValue = _AssignValueCommand;
                    _AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    if (oldValue is IDisposable)
                        (oldValue as IDisposable).Dispose();
                }
            }
        }

        /// <summary>
        /// Auto-property override: reads and writes here use this class's own storage rather than
        /// _GeometryType, and raise no change notification.
        /// </summary>
        public override GeometryType Value
        {
            get;
            set;
        }
        #region Operations

        private void OnAssignValueCommand(string value)
        {
            // GeometryType.Surface.GetType() yields the GeometryType enum type, and Enum.Parse is
            // case-sensitive: "Surface" gives GeometryType.Surface, a numeric string such as "1"
            // gives the value 1, an unknown name throws ArgumentException and null throws
            // ArgumentNullException.
            Value = (GeometryType)Enum.Parse(GeometryType.Surface.GetType(), value);
        }
        #endregion
        #region IDispose implementation

        /// <summary>
        /// There are no editor-specific resources; base teardown runs the registered destroyers and
        /// resets the native geometry handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
