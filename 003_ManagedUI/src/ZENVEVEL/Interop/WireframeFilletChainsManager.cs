/*
 * Builds the fillet-chains dialog's view model on top of NativeViewModel. DialogViewModel16 adds
 * four plain dialog commands. WireframeFilletChainsManagerViewModel adds three commands and three
 * editable values. Their private setters register themselves as destroyers, swap the field, raise
 * PropertyChanged and dispose the replaced object. The two enum commands turn a string parameter
 * into FilletStyle or FilletDirection and assign it to Style or Direction. Dispose passes its flag
 * up to NativeViewModel, which releases the native side only when the flag is true.
 */
namespace ZENVEVEL.Interop
{
    using CNCSoftware.MVVM;
    using ManagedUI.Interop;
    using MCCoreBase.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// The four dialog commands are plain fields: setting them raises no PropertyChanged and
    /// registers no destroyer, so ReleaseModel leaves them untouched.
    /// </summary>
    public class DialogViewModel16 : NativeViewModel, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            set
            {
                this.m_OKCommand = value;
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                return this.m_ApplyCommand;
            }
            set
            {
                this.m_ApplyCommand = value;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
            set
            {
                this.m_CancelCommand = value;
            }
        }

        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
            set
            {
                this.m_HelpCommand = value;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This class has nothing of its own to release; the flag goes unchanged to
            // NativeViewModel, which does work only for true.
            if (disposing)
            {
                try
                {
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

    public partial class WireframeFilletChainsManagerViewModel : DialogViewModel16
    {
        /// <summary>
        /// Private to this class and separate from the base's field of the same name; only Dispose
        /// sets it.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_EnumStyleCommand;
        private ICommand m_ReselectAllChainsCommand;
        private ICommand m_EnumDirectionCommand;
        private EditableDoubleViewModel m_ClearanceDistance;
        private EditableDoubleViewModel m_Radius;
        private EditableBoolViewModel m_TrimEntities;

        [DisplayName("EnumStyle")]
        public ICommand EnumStyleCommand
        {
            get
            {
                return this.m_EnumStyleCommand;
            }
            private set
            {
                // Every non-null assignment registers one more destroyer, even for the same
                // command. For example, setting A and then B adds two destroyers. ReleaseModel
                // then calls both with null: the first sets null and disposes B, and the second
                // sees null equal to null and does nothing.
                if (value != null)
                {
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.EnumStyleCommand = command));
                }
                // Compared by reference: assigning the current instance again raises no event and
                // disposes nothing.
                if (!ReferenceEquals(this.m_EnumStyleCommand, value))
                {
                    // The old command is kept until the field holds the new one and listeners have
                    // been told, and it is then disposed only if it implements IDisposable.
                    ICommand m_EnumStyleCommand = this.m_EnumStyleCommand;
                    this.m_EnumStyleCommand = value;
                    this.RaisePropertyChanged("EnumStyleCommand");
                    IDisposable disposable = m_EnumStyleCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectAllChains")]
        public ICommand ReselectAllChainsCommand
        {
            get
            {
                return this.m_ReselectAllChainsCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Registers a setter bound to this property, so ReleaseModel can clear it with
                    // null.
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ReselectAllChainsCommand = command));
                }
                if (!ReferenceEquals(this.m_ReselectAllChainsCommand, value))
                {
                    ICommand m_ReselectAllChainsCommand = this.m_ReselectAllChainsCommand;
                    this.m_ReselectAllChainsCommand = value;
                    // Listeners hear of the new value before the old command is disposed.
                    this.RaisePropertyChanged("ReselectAllChainsCommand");
                    IDisposable disposable = m_ReselectAllChainsCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("EnumDirection")]
        public ICommand EnumDirectionCommand
        {
            get
            {
                return this.m_EnumDirectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.EnumDirectionCommand = command));
                }
                if (!ReferenceEquals(this.m_EnumDirectionCommand, value))
                {
                    ICommand m_EnumDirectionCommand = this.m_EnumDirectionCommand;
                    this.m_EnumDirectionCommand = value;
                    this.RaisePropertyChanged("EnumDirectionCommand");
                    IDisposable disposable = m_EnumDirectionCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel ClearanceDistance
        {
            get
            {
                return this.m_ClearanceDistance;
            }
            private set
            {
                if (value != null)
                {
                    // This goes to m_PropertyDestroyers, not to the command delegate; ReleaseModel
                    // calls it through DynamicInvoke with a null argument.
                    this.RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(distance => this.ClearanceDistance = distance));
                }
                if (!ReferenceEquals(this.m_ClearanceDistance, value))
                {
                    IDisposable disposable;
                    EditableDoubleViewModel m_ClearanceDistance = this.m_ClearanceDistance;
                    this.m_ClearanceDistance = value;
                    this.RaisePropertyChanged("ClearanceDistance");
                    // Null on the first assignment, when there is nothing to dispose;
                    // EditableDoubleViewModel converts straight to IDisposable, so the inner check
                    // always passes.
                    if (m_ClearanceDistance != null)
                    {
                        disposable = m_ClearanceDistance;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Radius
        {
            get
            {
                return this.m_Radius;
            }
            private set
            {
                if (value != null)
                {
                    // Each non-null Radius adds a destroyer; the duplicates that run after the
                    // first null call find the field already null and return.
                    this.RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(radius => this.Radius = radius));
                }
                if (!ReferenceEquals(this.m_Radius, value))
                {
                    IDisposable disposable;
                    EditableDoubleViewModel m_Radius = this.m_Radius;
                    this.m_Radius = value;
                    this.RaisePropertyChanged("Radius");
                    if (m_Radius != null)
                    {
                        disposable = m_Radius;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel TrimEntities
        {
            get
            {
                return this.m_TrimEntities;
            }
            private set
            {
                if (value != null)
                {
                    // TrimEntities is the only bool-valued property here, so its setter goes
                    // through RegisterBoolPropertyDestroyer.
                    this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(trim => this.TrimEntities = trim));
                }
                if (!ReferenceEquals(this.m_TrimEntities, value))
                {
                    IDisposable disposable;
                    EditableBoolViewModel m_TrimEntities = this.m_TrimEntities;
                    this.m_TrimEntities = value;
                    this.RaisePropertyChanged("TrimEntities");
                    if (m_TrimEntities != null)
                    {
                        disposable = m_TrimEntities;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                // GC.KeepAlive keeps this view model reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }

        private void OnEnumStyleCommand(string value)
        {
            // Enum.Parse accepts a member name or a number as text and is case-sensitive: "Circle"
            // and "2" both give FilletStyle.Circle. "5" parses to an unnamed (FilletStyle)5, an
            // unknown name throws ArgumentException, and null throws ArgumentNullException.
            this.Style = (FilletStyle) Enum.Parse(typeof(FilletStyle), value);
            GC.KeepAlive(this);
        }

        private void OnEnumDirectionCommand(string value)
        {
            // "NegativeSweeps" parses to 2 and "AllCorners" to 0; the parsed value is assigned to
            // Direction.
            this.Direction = (FilletDirection) Enum.Parse(typeof(FilletDirection), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Only this flag is set here; the native side is released by the base call in
                    // finally, even if something here throws.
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

        /// <summary>
        /// Values follow declaration order, 0 to 2, and Enum.Parse matches these exact names.
        /// </summary>
        public enum FilletDirection
        {
            AllCorners,
            PositiveSweeps,
            NegativeSweeps
        }

        /// <summary>
        /// Numbered 0 to 3; this is a different type from
        /// WireframeFilletEntitiesManagerViewModel.FilletStyle, which adds Relief.
        /// </summary>
        public enum FilletStyle
        {
            Normal,
            Inverse,
            Circle,
            Clearance
        }
    }
}
