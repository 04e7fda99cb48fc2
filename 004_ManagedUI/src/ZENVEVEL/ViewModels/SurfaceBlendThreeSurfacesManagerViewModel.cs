/*
 * View model for the three-surface blend manager, adding a geometry-type choice, a third surface's
 * parameters and a command to reselect that surface on top of SurfaceBlendViewModel. Each property
 * has a destroy method that clears its field, tells bindings the value is gone, and only then
 * disposes the old object. Dispose(true) runs the three destroyers, marks the object disposed and,
 * even if one of them throws, still calls the base Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class SurfaceBlendThreeSurfacesManagerViewModel : SurfaceBlendViewModel
    {
        #region Nested Types

        /// <summary>
        /// Enum-value view model for the geometry type whose only extra state is a disposed flag,
        /// set before base disposal on the explicit path and left untouched on the false path.
        /// </summary>
        public class EditableGeometryTypeViewModel : EnumValueViewModel
        {
            #region Fields
            private bool m_IsDisposed;
            #endregion

            #region Public Methods and Operators

            private void MarkDisposed()
            {
                // An already-set flag returns early, so repeat calls change nothing.
                if (m_IsDisposed)
                    return;
                m_IsDisposed = true;
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if ( disposing )
                {
                    try
                    {
                        MarkDisposed();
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
            #endregion
        }
        #endregion

        #region Fields
        private bool m_IsDisposed;
        private EditableGeometryTypeViewModel m_GeometryTypeAs;
        private System.Windows.Input.ICommand m_ReselectSurface3Command;
        private SurfaceBlendSplineParametersViewModel m_Surface3Parameters;
        #endregion

        #region Properties
        [DisplayName("ReselectSurface3Command")]
        public System.Windows.Input.ICommand ReselectSurface3Command
        {
            get { return this.m_ReselectSurface3Command; }
        }

        #endregion

        private void MarkDisposed()
        {
            if (m_IsDisposed)
                return;
            m_IsDisposed = true;
        }

        #region GeometryTypeAs
        private void DestroyGeometryTypeAsProperty()
        {
            m_InPropertyDestroyer = true;
            var oldvalue = m_GeometryTypeAs;
            m_GeometryTypeAs = null;
            // Raising PropertyChanged before disposing means listeners read null from the property
            // rather than a disposed object.
            RaisePropertyChanged("GeometryTypeAs");
            if( oldvalue != null )
                ((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
        }
		#endregion

        #region ReselectSurface3Command
        private void DestroyReselectSurface3CommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldvalue = m_ReselectSurface3Command;
            m_ReselectSurface3Command = null;
            RaisePropertyChanged("ReselectSurface3Command");
            // A command is disposed only when it implements IDisposable, while the view-model
            // destroyers test for null and cast directly.
            if( oldvalue is IDisposable )
                ((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
        }
        #endregion


        #region Surface3Parameters
        private void DestroySurface3ParametersProperty()
        {
            m_InPropertyDestroyer = true;
            var oldvalue = m_Surface3Parameters;
            m_Surface3Parameters = null;
            RaisePropertyChanged("Surface3Parameters");
            if( oldvalue != null )
                ((IDisposable)oldvalue).Dispose();
			GC.KeepAlive( this );
        }
        #endregion

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            if( disposing )
            {
                try
                {
                    // Order is Surface3Parameters, then GeometryTypeAs, then
                    // ReselectSurface3Command; if any throws, the remaining steps and MarkDisposed
                    // are skipped, but the finally still reaches the base.
                    DestroySurface3ParametersProperty();
                    DestroyGeometryTypeAsProperty();
                    DestroyReselectSurface3CommandProperty();
                    MarkDisposed();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }

        /// <summary>
        /// Surface is 0 and the rest follow in order, so Sheet is 1 and Mesh is 2.
        /// </summary>
        public enum GeometryType
        {
            Surface = 0,
            Sheet,
            Mesh,
        }
    }
}
