/*
 * Dialog view model for the cross hatch manager. Beyond the base dialog commands it exposes
 * Preview, SetCustomOptions and Select commands, editable Spacing and Angle values, an AutoPreview
 * flag and the collection of hatch pattern references. Dispose(true) runs once through the
 * m_IsDisposed guard and calls one Destroy method per property; each nulls its field, announces
 * the change and disposes the old value. The base Dispose then runs in a finally, so the dialog
 * level and ModelViewModelBase4 release the native observer and manager after these properties are
 * gone.
 */
namespace ZENVEVEL.ViewModels
{

    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Windows.Input;

    
    /// <summary>View model backing the drafting cross hatch manager dialog.</summary>
    public class DraftingCrossHatchManagerViewModel : DialogViewModelBase11
    {

        #region Fields

        private ICommand m_PreviewCommand;

        private ICommand m_SetCustomOptionsCommand;

        private ICommand m_SelectCommand;


        /// <summary>
        /// Editable values held by this view model; their destroyers dispose them during teardown.
        /// </summary>
        private EditableDoubleViewModel m_Spacing;
        private EditableDoubleViewModel m_Angle;
        private EditableBoolViewModel m_AutoPreview;

        /// <summary>
        /// Held here and disposed by DestroyHatchPatternReferencesProperty. Disposal destroys the
        /// collection's native observer and disposes every non-null item.
        /// </summary>
        private HatchPatternReferenceCollection m_HatchPatternReferences;

        /// <summary>Stores whether or not the object has been disposed.</summary>
        private Boolean m_IsDisposed = false;

        #endregion

        #region Properties

        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get { return this.m_PreviewCommand; }
        }

        private void DestroyPreviewCommandProperty()
        {
            // Flags the teardown and swaps the field to null before raising, so bindings re-read
            // null rather than a command about to be disposed.
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_PreviewCommand;
            m_PreviewCommand = null;

            this.RaisePropertyChanged("PreviewCommand");

            // The is test checks the runtime type; a command without IDisposable is simply
            // dropped.
            if(oldValue is IDisposable)
            {
                ((IDisposable)oldValue).Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SetCustomOptionsCommand")]
        public ICommand SetCustomOptionsCommand
        {
            get { return this.m_SetCustomOptionsCommand; }
        }

        private void DestroySetCustomOptionsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SetCustomOptionsCommand;
            m_SetCustomOptionsCommand = null;

            this.RaisePropertyChanged("SetCustomOptionsCommand");

            if(oldValue is IDisposable)
            {
                ((IDisposable)oldValue).Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SelectCommand")]
        public ICommand SelectCommand
        {
            get { return this.m_SelectCommand; }
        }

        private void DestroySelectCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_SelectCommand;
            m_SelectCommand = null;

            this.RaisePropertyChanged("SelectCommand");

            if(oldValue is IDisposable)
            {
                ((IDisposable)oldValue).Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableDoubleViewModel Spacing
        {
            get { return this.m_Spacing; }
        }

        private void DestroySpacingProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_Spacing;
            m_Spacing = null;

            this.RaisePropertyChanged("Spacing");

            // Casting to object makes this a reference null test that ignores any overloaded == on
            // the view model type. The IDisposable cast that follows relies on the type
            // implementing it, unlike the command checks above.
            if((object)oldValue != null)
            {
                ((IDisposable)oldValue).Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableDoubleViewModel Angle
        {
            get { return this.m_Angle; }
        }

        private void DestroyAngleProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel oldValue = m_Angle;
            m_Angle = null;

            this.RaisePropertyChanged("Angle");

            if((object)oldValue != null)
            {
                ((IDisposable)oldValue).Dispose();
            }
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel AutoPreview
        {
            get { return this.m_AutoPreview; }
        }

        private void DestroyAutoPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel oldValue = m_AutoPreview;
            m_AutoPreview = null;

            this.RaisePropertyChanged("AutoPreview");

            if((object)oldValue != null)
            {
                ((IDisposable)oldValue).Dispose();
            }
            GC.KeepAlive(this);
        }

        public HatchPatternReferenceCollection HatchPatternReferences
        {
            get { return this.m_HatchPatternReferences; }
        }

        private void DestroyHatchPatternReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            HatchPatternReferenceCollection oldValue = m_HatchPatternReferences;
            m_HatchPatternReferences = null;

            // Announced before disposal: listeners reading the property get null before the old
            // collection disposes its observer and items.
            this.RaisePropertyChanged("HatchPatternReferences");

            if(oldValue != null)
            {
                ((IDisposable)oldValue).Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Methods
        /// <summary>Tears down this instance and its resources.</summary>
        /// <remarks>
        /// <para>This Dispose pattern is from the following web page.</para>
        /// <para>http://msdn.microsoft.com/en-us/library/fs2xkftw(v=vs.110).aspx</para>
        /// </remarks>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            if(disposing)
            {
                try
                {
                    // The guard makes the seven destroyers run at most once; a second
                    // Dispose(true) goes straight to the base.
                    if(m_IsDisposed == false)
                    {
                        m_IsDisposed = true;
                        // Commands go first, then the editable values, then the pattern
                        // collection, all while the native manager handle in the base is still
                        // alive.
                        DestroyPreviewCommandProperty();
                        DestroySetCustomOptionsCommandProperty();
                        DestroySelectCommandProperty();
                        DestroySpacingProperty();
                        DestroyAngleProperty();
                        DestroyAutoPreviewProperty();
                        DestroyHatchPatternReferencesProperty();
                    }
                }
                finally
                {
                    // In finally, so the base teardown still happens if a destroyer throws. Any
                    // destroyers after the one that threw are skipped.
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // Finalizer path: nothing is destroyed here, and false is passed through.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion

    }

}
