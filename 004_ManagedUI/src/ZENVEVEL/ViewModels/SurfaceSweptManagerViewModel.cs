/*
 * Dialog view model on DialogButtonsViewModel2 that offers geometry and orientation choices as
 * nested enums and holds commands and editable values in fields. Each property is torn down by a
 * Destroy...Property method that clears the field, raises PropertyChanged and then disposes the
 * old value. OnSetOrientationCommand turns a string into an OrientationMode. Dispose records the
 * first call and passes every call on to the base class.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public partial class SurfaceSweptManagerViewModel : DialogButtonsViewModel2
    {
	    #region DisplayTypeView
        /// <summary>
        /// Underlying values follow declaration order: Surface is 0, Sheet is 1 and Mesh is 2, so
        /// default(GeometryType) is Surface.
        /// </summary>
        public enum GeometryType
	    {
            Surface,
            Sheet,
            Mesh
	    }
	    #endregion

	    #region OrientationTypeView
	    /// <summary>
	    /// Values run from Translate at 0 to Pivot at 4, and default(OrientationMode) is Translate.
	    /// OnSetOrientationCommand maps strings onto these names.
	    /// </summary>
	    public enum OrientationMode
	    {
            Translate,
            Rotate,
            NormalToSurface,
            TwoRails,
            Pivot
	    }
	    #endregion

    	    #region EditableGeometryTypeViewModel
        public class EditableGeometryTypeViewModel : global::ManagedUI.Interop.AssignableValueViewModel6
        {
            private bool m_IsDisposed;

            /// <summary>
            /// The flag is set on the first disposing call, but base.Dispose(true) sits in the
            /// finally block and runs on every disposing call, repeated ones included.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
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
        #endregion
    

        private bool m_IsDisposed;

        private ICommand m_SetOrientationCommand;

        private ICommand m_RechainAllCommand;

        private global::ManagedUI.Interop.EditableBoolViewModel m_UseCplane;

		private EditableGeometryTypeViewModel m_GeometryTypeAs;

        
        /// <summary>
        /// The field is nulled before PropertyChanged, so handlers that read SetOrientationCommand
        /// see null rather than a command about to be disposed. The old command is disposed only
        /// after the event, and a command that does not implement IDisposable is simply dropped.
        /// </summary>
        private void DestroySetOrientationCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand propertyValueTmp = m_SetOrientationCommand;
            m_SetOrientationCommand = null;
            RaisePropertyChanged("SetOrientationCommand");
            (propertyValueTmp as IDisposable)?.Dispose();
        }
        
        [DisplayName("SetOrientationCommand")]
        public ICommand SetOrientationCommand
        {
            get { return m_SetOrientationCommand; }
        }

        
        private void DestroyRechainAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand propertyValueTmp = m_RechainAllCommand;
            m_RechainAllCommand = null;
            RaisePropertyChanged("RechainAllCommand");
            (propertyValueTmp as IDisposable)?.Dispose();
        }
        
        [DisplayName("RechainAllCommand")]
        public ICommand RechainAllCommand
        {
            get { return m_RechainAllCommand; }
        }

        
        private void DestroyUseCplaneProperty()
        {
            m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel propertyValueTmp = m_UseCplane;
            m_UseCplane = null;
            RaisePropertyChanged("UseCplane");
            (propertyValueTmp as IDisposable)?.Dispose();
        }

        
        /// <summary>
        /// The nested geometry-type view model goes through the same clear, notify, dispose
        /// sequence, and its Dispose then reaches base.Dispose(true).
        /// </summary>
        private void DestroyGeometryTypeAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableGeometryTypeViewModel propertyValueTmp = m_GeometryTypeAs;
            m_GeometryTypeAs = null;
            RaisePropertyChanged("GeometryTypeAs");
            (propertyValueTmp as IDisposable)?.Dispose();
        }
        
        /// <summary>
        /// Enum.Parse is case-sensitive here. "Rotate" gives Rotate and a numeric string such as
        /// "3" gives TwoRails. Null or an unknown name throws before Orientation is assigned.
        /// OrientationMode.Translate.GetType() is typeof(OrientationMode).
        /// </summary>
        private void OnSetOrientationCommand(String value)
        {
            Orientation = (OrientationMode)Enum.Parse(OrientationMode.Translate.GetType(), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // A return inside try still runs the finally block, so a repeated
                    // Dispose(true) skips nothing and reaches base.Dispose(true) again.
                    if (m_IsDisposed)
                    {
                        return;
                    }
                    else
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
}
