using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using MCCoreBase.Interop;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// This class provides a view model for the native wireframe rectangle manager.
	/// </summary>
	public partial class WireframeRectangleManagerViewModel : DialogViewModel17
	{
		/// <summary>
		/// This enum specifies the geometry type.
		/// </summary>
		public enum GeometryType {
			/// <summary>
			/// This member indicates the surface geometry type.
			/// </summary>
			Surface = 0,
			/// <summary>
			/// Sheet
			/// </summary>
			Sheet = 1,
			/// <summary>
			/// Mesh
			/// </summary>
			Mesh = 2,
		};
 
		/// <summary>
		/// This enum specifies which point to edit.
		/// </summary>
		public enum PointToEdit {
			/// <summary>
			/// The first point.
			/// </summary>
			One = 0,
			/// <summary>
			/// The second point.
			/// </summary>
			Two = 1,
			/// <summary>
			/// Nothing
			/// </summary>
			None = 2,
		};
		
		/// <summary>
		/// This method notifies observers that a property has changed. It notifies all observers of additional properties that
		/// are dependent upon the property that was changed.
		/// </summary>
		/// <param name="propertyName">This parameter is the name of the property that has changed.</param>
		public override void RaisePropertyChanged(String propertyName)
		{
			// Notify observers that the property has changed
			base.RaisePropertyChanged(propertyName);
			// Check if additional properties are dependent upon the property that was changed and raise property changes for them as well
			var dependentPropertyNames = new List<string>() {"NumberSelected", "AnchorToCenter"};
			// Only a change to NumberSelected or AnchorToCenter can change whether a point is
			// editable, so only those two names re-raise EnablePoint1 and EnablePoint2. Any other
			// name stops after the base notification.
			if (dependentPropertyNames.Contains(propertyName)) {
				// These calls re-enter this override with names outside the list, so the recursion
				// ends after one extra level.
				this.RaisePropertyChanged("EnablePoint1");
				this.RaisePropertyChanged("EnablePoint2");
			}
		}
		
		/// <summary>
		/// This command sets the active point for editing.
		/// </summary>
		public System.Windows.Input.ICommand SetCurrentlyEditingCommand {
			get { return this.m_SetCurrentlyEditingCommand; }
			set { this.m_SetCurrentlyEditingCommand = value; }
		}
		
		/// <summary>
		/// This property indicates whether or not to create additional geometry.
		/// </summary>
		public EditableBoolViewModel CreateAdditionalGeometry {
			get {
				return this.m_CreateAdditionalGeometry; }
			private set {
				if (value != null) { 
				// The setter registers itself so that ReleaseModel can later call it with null.
				// That clears the field and disposes the old value through the branch below. Each
				// non-null assignment adds one more entry to the destroyer list.
				this.RegisterPropertyDestroyer((Action<EditableBoolViewModel>)(newValue => this.CreateAdditionalGeometry = newValue)); }
				EditableBoolViewModel oldValue = this.m_CreateAdditionalGeometry;
				// Identity comparison keeps a repeated assignment of the same instance from
				// raising a change or disposing the value still in use.
				if (!Object.ReferenceEquals(oldValue, value)) {
					this.m_CreateAdditionalGeometry = value;
					this.RaisePropertyChanged("CreateAdditionalGeometry");
					// The old value is disposed only after observers have been told of the new
					// one, so no binding is left pointing at a disposed object while the
					// notification runs.
					if (oldValue != null) { ((IDisposable)oldValue).Dispose(); }
				}
				// This keeps the view model reachable until the setter has finished its work on
				// the wrapped native state.
				GC.KeepAlive(this);
			}
		}		
		
		/// <summary>
		/// This property specifies the geometry type for the wireframe rectangle.
		/// </summary>
		public WireframeRectangleManagerViewModel.EditableGeometryTypeViewModel CurrentGeometryType {
			get {
				return this.m_CurrentGeometryType; }
			private set {
				if (value != null) { 
				// This registers with the geometry-type destroyer so that releasing the model sets
				// this property back to null and disposes the current geometry type view model.
				this.RegisterGeometryTypeDestroyer((Action<WireframeRectangleManagerViewModel.EditableGeometryTypeViewModel>)(newValue => this.CurrentGeometryType = newValue)); }
				WireframeRectangleManagerViewModel.EditableGeometryTypeViewModel oldValue = this.m_CurrentGeometryType;
				if (!Object.ReferenceEquals(oldValue, value)) {
					this.m_CurrentGeometryType = value;
					this.RaisePropertyChanged("CurrentGeometryType");
					// The replaced geometry type view model owns its own native handles, so it is
					// disposed here once it is no longer referenced by the property.
					if (oldValue != null) { ((IDisposable)oldValue).Dispose(); }
				}
				GC.KeepAlive(this);
			}
		}		
		
		/// <summary>
		/// This property specifies the length or width of the rectangle.
		/// </summary>
		public EditableDoubleViewModel Width {
			get {
				return this.m_Width; }
			set {
				this.m_Width = value;
			}
		}
		
		/// <summary>
		/// This property specifies the height of the rectangle.
		/// </summary>
		public EditableDoubleViewModel Height {
			get {
				return this.m_Height; }
			set {
				this.m_Height = value;
			}
		}
		
		/// <summary>
		/// This property specifies whether the rectangle should be anchored to its center.
		/// </summary>
		public EditableBoolViewModel AnchorToCenter {
			get {
				return this.m_AnchorToCenter; }
			set {
				this.m_AnchorToCenter = value;
			}
		}
		
		/// <summary>
		/// This method is the implementation for the SetCurrentlyEditingCommand.
		/// </summary>
		/// <param name="value">This parameter is the name of the point for which you want to specify a value.</param>
		private void OnSetCurrentlyEditingCommand(String value)
		{
			
			// Declare local variable to temporarily store a new point to edit
			var newPointToEdit = (PointToEdit)(Enum.Parse(typeof(PointToEdit), value));
			// Check if the specified point to edit is the same as that currently being edited
			if (newPointToEdit != this.CurrentlyEditing) {
				// Set the newPointToEdit as the specified one
				newPointToEdit = newPointToEdit;
			}
			else {
				// Stop editing
				newPointToEdit = PointToEdit.None;
			}
			// Assign the point being edited as specified
			this.CurrentlyEditing = newPointToEdit;
		}
		
		#region EditableGeometryTypeViewModel Class
		/// <summary>
		/// This class provides an editable view model for the WireframeRectangleManagerViewModel.CurrentGeometryType property.
		/// </summary>
		public class EditableGeometryTypeViewModel : GeometryValueViewModel
		{
			#region Methods

			/// <summary>
			/// This method is the implementation for the IDisposable.Dispose method.
			/// </summary>
			/// <param name="disposing">This parameter indicates if the Dispose method has been explicitly called.</param>
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				// Check if the Dispose method has been explicitly called
				if (disposing) {
					// The finally block makes the base dispose run even if marking this instance
					// fails. The base releases the native geometry-type model and its observer.
					try {
						// Check if the Dispose method has not already been called
						if (!this.m_IsDisposed) {
							// Specify that the Dispose method has been called
							this.m_IsDisposed = true;
						}
					}
					finally {
						// Call base Dispose method
						base.Dispose(true);
					}
				}
				else {
					// Call base Dispose method
					base.Dispose(false);
				}
			}
			
			#endregion
			
			#region Fields (1) 

			private bool m_IsDisposed;
			
			#endregion

		}
		#endregion // EditableGeometryTypeViewModel Class
		
		#region Fields

		/// <summary>
		/// Width, Height and AnchorToCenter are disposed directly in Dispose.
		/// CreateAdditionalGeometry and CurrentGeometryType are released by the destroyers their
		/// setters registered with the base.
		/// </summary>
		private System.Windows.Input.ICommand m_SetCurrentlyEditingCommand;
		private EditableBoolViewModel m_CreateAdditionalGeometry;
		private WireframeRectangleManagerViewModel.EditableGeometryTypeViewModel m_CurrentGeometryType;
		private EditableDoubleViewModel m_Width;
		private EditableDoubleViewModel m_Height;
		private EditableBoolViewModel m_AnchorToCenter;
		private bool m_IsDisposed;
		
		#endregion
		
		#region Methods

		/// <summary>
		/// This method is the implementation for the IDisposable.Dispose method.
		/// </summary>
		/// <param name="disposing">This parameter indicates if the Dispose method has been explicitly called.</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Check if the Dispose method has been explicitly called
			if (disposing) {
				// The child view models are disposed before the base releases the native model
				// they may refer to.
				try {
					// Dispose of view models
					if (this.m_Height != null) { this.m_Height.Dispose(); }
					// Null checks allow Dispose to run on an instance whose properties were never
					// assigned.
					if (this.m_Width != null) { this.m_Width.Dispose(); }
					if (this.m_AnchorToCenter != null) { this.m_AnchorToCenter.Dispose(); }
					// Check if the Dispose method has not already been called
					if (!this.m_IsDisposed) {
						// Specify that the Dispose method has been called
						this.m_IsDisposed = true;
					}
				}
				finally {
					// Call base Dispose method
					base.Dispose(true);
				}
			}
			else {
				// Call base Dispose method
				base.Dispose(false);
			}
		}
		
		#endregion
	};
};
