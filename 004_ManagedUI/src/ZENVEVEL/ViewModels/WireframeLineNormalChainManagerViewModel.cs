namespace ZENVEVEL.ViewModels
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Input;
	using System.ComponentModel;

	using ManagedUI.Interop;
	using MCCoreBase.ViewModels.Entity;
	using MCCoreBase.ViewModels.Chaining;

	/// <summary>
	/// The view model of WireframeLineNormalChainManager right panel commands.
	/// </summary>
	public class WireframeLineNormalChainManagerViewModel : DialogViewModel14
	{
		#region DestroyProperty
		/// <summary>
		/// Each Destroy*Property method follows the same order: set the flag, clear the field,
		/// raise PropertyChanged, then dispose the old value. Bindings are detached before the
		/// object is disposed. A value that is not IDisposable is only dropped.
		/// </summary>
		void DestroyContactPointProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_ContactPoint;
			this.m_ContactPoint = null;
			this.RaisePropertyChanged("ContactPoint");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyEndPointProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_EndPoint;
			this.m_EndPoint = null;
			this.RaisePropertyChanged("EndPoint");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroySpacingProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_Spacing;
			this.m_Spacing = null;
			this.RaisePropertyChanged("Spacing");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyDistanceProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_Distance;
			this.m_Distance = null;
			this.RaisePropertyChanged("Distance");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyNumberProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_Number;
			this.m_Number = null;
			this.RaisePropertyChanged("Number");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyHeightProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_Height;
			this.m_Height = null;
			this.RaisePropertyChanged("Height");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyLengthProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_Length;
			this.m_Length = null;
			this.RaisePropertyChanged("Length");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyDirectionProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_Direction;
			this.m_Direction = null;
			this.RaisePropertyChanged("Direction");

			(oldValue as IDisposable)?.Dispose();
		}

		/// <summary>
		/// The collection is disposed only after the UI has been told that the property is null.
		/// </summary>
		void DestroyEntityReferencesProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_EntityReferences;
			this.m_EntityReferences = null;
			this.RaisePropertyChanged("EntityReferences");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyChainReferencesProperty()
		{
			this.m_InPropertyDestroyer = true;
			var oldValue = this.m_ChainReferences;
			this.m_ChainReferences = null;
			this.RaisePropertyChanged("ChainReferences");

			(oldValue as IDisposable)?.Dispose();
		}

		/// <summary>
		/// Commands follow the same order as the value properties: clear and notify first, dispose
		/// last.
		/// </summary>
		void DestroyGeometryAddCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_GeometryAddCommand;
			this.m_GeometryAddCommand = null;
			this.RaisePropertyChanged("GeometryAddCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyGeometryReSelectCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_GeometryReSelectCommand;
			this.m_GeometryReSelectCommand = null;
			this.RaisePropertyChanged("GeometryReSelectCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyGeometryRemoveCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_GeometryRemoveCommand;
			this.m_GeometryRemoveCommand = null;
			this.RaisePropertyChanged("GeometryRemoveCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyGeometryGotFocusCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_GeometryGotFocusCommand;
			this.m_GeometryGotFocusCommand = null;
			this.RaisePropertyChanged("GeometryGotFocusCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyGeometryLostFocusCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_GeometryLostFocusCommand;
			this.m_GeometryLostFocusCommand = null;
			this.RaisePropertyChanged("GeometryLostFocusCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyChainAddCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_ChainAddCommand;
			this.m_ChainAddCommand = null;
			this.RaisePropertyChanged("ChainAddCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyChainReSelectCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_ChainReSelectCommand;
			this.m_ChainReSelectCommand = null;
			this.RaisePropertyChanged("ChainReSelectCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyChainRemoveCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_ChainRemoveCommand;
			this.m_ChainRemoveCommand = null;
			this.RaisePropertyChanged("ChainRemoveCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyChainGotFocusCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_ChainGotFocusCommand;
			this.m_ChainGotFocusCommand = null;
			this.RaisePropertyChanged("ChainGotFocusCommand");

			(oldValue as IDisposable)?.Dispose();
		}

		void DestroyChainLostFocusCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_ChainLostFocusCommand;
			this.m_ChainLostFocusCommand = null;
			this.RaisePropertyChanged("ChainLostFocusCommand");

			(oldValue as IDisposable)?.Dispose();
		}
		#endregion

		#region Protected Instance Methods
		
		/// <summary>
		/// The dispose core method, which releases all used resources.
		/// </summary>
		/// <param name="disposing">
		///     true if managed resources should be released; otherwise, false to release only unmanaged ones.
		/// </param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Sets the flag and destroys the properties, and base.Dispose(true) runs in finally
					// even if this step throws.
					if (!this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
						this.DestroyContactPointProperty();
						this.DestroyEndPointProperty();
						this.DestroySpacingProperty();
						this.DestroyDistanceProperty();
						this.DestroyNumberProperty();
						this.DestroyHeightProperty();
						this.DestroyLengthProperty();
						this.DestroyDirectionProperty();
						this.DestroyEntityReferencesProperty();
						this.DestroyChainReferencesProperty();
						this.DestroyGeometryAddCommandProperty();
						this.DestroyGeometryReSelectCommandProperty();
						this.DestroyGeometryRemoveCommandProperty();
						this.DestroyGeometryGotFocusCommandProperty();
						this.DestroyGeometryLostFocusCommandProperty();
						this.DestroyChainAddCommandProperty();
						this.DestroyChainReSelectCommandProperty();
						this.DestroyChainRemoveCommandProperty();
						this.DestroyChainGotFocusCommandProperty();
						this.DestroyChainLostFocusCommandProperty();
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
					// Nothing is finalized at this level, so the call only goes on to the base.
					base.Dispose(false);
				}
			}
		}


		#region Peculiar subclasses

		#region class EditableOffsetDirectionViewModel

		/// <summary>
		/// View model of an NC programmer's command-manager's offset direction setting control.
		/// </summary>
		public class EditableOffsetDirectionViewModel : ManagedUI.Interop.OffsetDirectionEditor
		{
			#region Destructor
			
			/// <summary>
			/// The dispose core method, which releases all used resources.
			/// </summary>
			/// <param name="disposing">
			///     true if managed resources should be released; otherwise, false to release only unmanaged ones.
			/// </param>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						// Same pattern as the enclosing view model: set this level's flag, then
						// always pass the call to the base.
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
			#endregion

			#region Instance Fields
			/// <summary>
			/// Determines whether the <see cref="EditableOffsetDirectionViewModel"/> has been disposed or not.
			/// </summary>
			bool m_IsDisposed;
			#endregion
		}
		#endregion

		#region class EditableSpacingMethodViewModel

		/// <summary>
		/// View model of an NC programmer's command-manager's spacing method setting control.
		/// </summary>
		public class EditableSpacingMethodViewModel : ManagedUI.Interop.EditableEnumViewModel7
		{
			#region Destructor
			
			/// <summary>
			/// The dispose core method, which releases all used resources.
			/// </summary>
			/// <param name="disposing">
			///     true if managed resources should be released; otherwise, false to release only unmanaged ones.
			/// </param>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						// Set this level's flag, then pass the call on to EditableEnumViewModel7
						// and through it to the values observers.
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
			#endregion

			#region Instance Fields
			/// <summary>
			/// Determines whether the <see cref="EditableSpacingMethodViewModel"/> has been disposed or not.
			/// </summary>
			bool m_IsDisposed;
			#endregion
		}
		#endregion

		#endregion

		#endregion

		#region Instance Properties

		/// <summary>
		/// Gets the reference of entity references.
		/// </summary>
		public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences { get { return this.m_EntityReferences; } }

		/// <summary>
		/// Gets the reference of chain references.
		/// </summary>
		public MCCoreBase.ViewModels.Chaining.ChainReferenceViewModelCollection ChainReferences { get { return this.m_ChainReferences; } }

		/// <summary>
		/// Gets the command which indicates the entities selected by the user.
		/// </summary>
		[DisplayName("GeometryAddCommand")]
		public ICommand GeometryAddCommand
		{
			get
			{
				return this.m_GeometryAddCommand;
			}
		}

		/// <summary>
		/// Gets the command that clears the user selection and opens a new dialog to select new entities.
		/// </summary>
		[DisplayName("GeometryReSelectCommand")]
		public ICommand GeometryReSelectCommand
		{
			get
			{
				return this.m_GeometryReSelectCommand;
			}
		}

		/// <summary>
		/// Gets the command removes all selected entities by the user.
		/// </summary>
		[DisplayName("GeometryRemoveCommand")]
		public ICommand GeometryRemoveCommand
		{
			get
			{
				return this.m_GeometryRemoveCommand;
			}
		}

		/// <summary>
		/// Gets the command that handles the action when the user is about to add the entities.
		/// </summary>
		[DisplayName("GeometryGotFocusCommand")]
		public ICommand GeometryGotFocusCommand
		{
			get
			{
				return this.m_GeometryGotFocusCommand;
			}
		}
		/// <summary>
		/// Gets the command which removes the handler that was set when the user was about to add the entities.
		/// </summary>
		[DisplayName("GeometryLostFocusCommand")]
		public ICommand GeometryLostFocusCommand
		{
			get
			{
				return this.m_GeometryLostFocusCommand;
			}
		}

		/// <summary>
		/// Gets the command which indicates the chaining selected by the user.
		/// </summary>
		[DisplayName("ChainAddCommand")]
		public ICommand ChainAddCommand
		{
			get
			{
				return this.m_ChainAddCommand;
			}
		}
		/// <summary>
		/// Gets the command that clears the chaining selections and opens a new dialog to select entities to make a new chaining.
		/// </summary>
		[DisplayName("ChainReSelectCommand")]
		public ICommand ChainReSelectCommand
		{
			get
			{
				return this.m_ChainReSelectCommand;
			}
		}

		/// <summary>
		/// Gets the command removes the chaining selection of the user.
		/// </summary>
		[DisplayName("ChainRemoveCommand")]
		public ICommand ChainRemoveCommand
		{
			get
			{
				return this.m_ChainRemoveCommand;
			}
		}
		/// <summary>
		/// Gets the command that handles the action when the user is about to make a new chaining selection.
		/// </summary>
		[DisplayName("ChainGotFocusCommand")]
		public ICommand ChainGotFocusCommand
		{
			get
			{
				return this.m_ChainGotFocusCommand;
			}
		}

		/// <summary>
		/// Gets the command which removes the handler that was set when the user was about to make a new chaining selection.
		/// </summary>
		[DisplayName("ChainLostFocusCommand")]
		public ICommand ChainLostFocusCommand
		{
			get
			{
				return this.m_ChainLostFocusCommand;
			}
		}
		#endregion

		#region Instance Fields
		/// <summary>
		/// Determines whether the <see cref="WireframeLineNormalChainManagerViewModel"/> instance has been disposed or not.
		/// </summary>
		bool m_IsDisposed;
		
		/// <summary>
		/// Holds the contact point indicator.
		/// </summary>
		ManagedUI.Interop.EditableBoolViewModel m_ContactPoint;

		/// <summary>
		/// Holds the end point indicator.
		/// </summary>
		ManagedUI.Interop.EditableBoolViewModel m_EndPoint;

		/// <summary>
		/// Holds the spacing method setting control.
		/// </summary>
		WireframeLineNormalChainManagerViewModel.EditableSpacingMethodViewModel m_Spacing;

		/// <summary>
		/// Holds the distance value container.
		/// </summary>
		ManagedUI.Interop.EditableDoubleViewModel m_Distance;

		/// <summary>
		/// Holds the number value container.
		/// </summary>
		ManagedUI.Interop.EditableIntViewModel m_Number;

		/// <summary>
		/// Holds the height value container.
		/// </summary>
		ManagedUI.Interop.EditableDoubleViewModel m_Height;

		/// <summary>
		/// Holds the length value container.
		/// </summary>
		ManagedUI.Interop.EditableDoubleViewModel m_Length;

		/// <summary>
		/// Holds the offset direction setting control.
		/// </summary>
		WireframeLineNormalChainManagerViewModel.EditableOffsetDirectionViewModel m_Direction;
		
		/// <summary>
		/// Holds <see cref="EntityReferences"/> property value storage.
		/// </summary>
		MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences;

		/// <summary>
		/// Holds <see cref="ChainReferences"/> property value storage.
		/// </summary>
		MCCoreBase.ViewModels.Chaining.ChainReferenceViewModelCollection m_ChainReferences;

		/// <summary>
		/// Holds <see cref="GeometryAddCommand"/> property value storage.
		/// </summary>
		ICommand m_GeometryAddCommand;

		/// <summary>
		/// Holds <see cref="GeometryReSelectCommand"/> property value storage.
		/// </summary>
		ICommand m_GeometryReSelectCommand;

		/// <summary>
		/// Holds <see cref="GeometryRemoveCommand"/> property value storage.
		/// </summary>
		ICommand m_GeometryRemoveCommand;

		/// <summary>
		/// Holds <see cref="GeometryGotFocusCommand"/> property value storage.
		/// </summary>
		ICommand m_GeometryGotFocusCommand;

		/// <summary>
		/// Holds <see cref="GeometryLostFocusCommand"/> property value storage.
		/// </summary>
		ICommand m_GeometryLostFocusCommand;

		/// <summary>
		/// Holds <see cref="ChainAddCommand"/> property value storage.
		/// </summary>
		ICommand m_ChainAddCommand;

		/// <summary>
		/// Holds <see cref="ChainReSelectCommand"/> property value storage.
		/// </summary>
		ICommand m_ChainReSelectCommand;

		/// <summary>
		/// Holds <see cref="ChainRemoveCommand"/> property value storage.
		/// </summary>
		ICommand m_ChainRemoveCommand;

		/// <summary>
		/// Holds <see cref="ChainGotFocusCommand"/> property value storage.
		/// </summary>
		ICommand m_ChainGotFocusCommand;

		/// <summary>
		/// Holds <see cref="ChainLostFocusCommand"/> property value storage.
		/// </summary>
		ICommand m_ChainLostFocusCommand;
		#endregion

		#region Enums

		/// <summary>
		/// Represents the Offset Direction Types.
		/// </summary>
		public enum OffsetDirection
		{
			/// <summary>
			/// Enumerated type indicating Normal.
			/// </summary>
			Normal = 0,
			/// <summary>
			/// Enumerated type indicating Reverse.
			/// </summary>
			ReverseNormal = 1,
			/// <summary>
			/// Enumerated type indicating Both.
			/// </summary>
			Both = 2
		};

		/// <summary>
		/// Represents the Spacing Method Types.
		/// </summary>
		public enum SpacingMethod
		{
			/// <summary>
			/// Enumerated type indicating Distance factor.
			/// </summary>
			Distance = 0,
			/// <summary>
			/// Enumerated type indicating Number factor.
			/// </summary>
			Number = 1,
			/// <summary>
			/// Enumerated type indicating Height factor.
			/// </summary>
			Height = 2,
		};
		#endregion
	}
}
