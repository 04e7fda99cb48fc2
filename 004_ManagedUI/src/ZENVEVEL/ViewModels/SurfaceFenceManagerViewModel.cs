/*
 * Extends a dialog view model with commands to rechain all, reselect the surface and set the blend
 * method, plus editable start/end height and angle values and a geometry-type selector. Each
 * Destroy*Property method clears its field and raises PropertyChanged, then disposes the old
 * value, so bindings never observe a disposed object. OnSetMethodCommand turns a command parameter
 * string into a BlendMethod. Disposal marks the instance once and then defers to the base class.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.ComponentModel;
using System.Configuration.Assemblies;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
	public partial class SurfaceFenceManagerViewModel : DialogViewModel17
	{
		[DisplayName("RechainAllCommand")]
		public ICommand RechainAllCommand
		{
			get
			{
				return this.m_RechainAllCommand;
			}
		}

		/// <summary>
		/// Same teardown order as the command destroyers in DialogViewModel18: clear, notify, then
		/// dispose only if the command implements IDisposable.
		/// </summary>
		private void DestroyRechainAllCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand rechainAllCommand = this.m_RechainAllCommand;
			this.m_RechainAllCommand = null;
			base.RaisePropertyChanged("RechainAllCommand");
			IDisposable disposable = rechainAllCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("ReselectSurfaceCommand")]
		public ICommand ReselectSurfaceCommand
		{
			get
			{
				return this.m_ReselectSurfaceCommand;
			}
		}

		private void DestroyReselectSurfaceCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand reselectSurfaceCommand = this.m_ReselectSurfaceCommand;
			this.m_ReselectSurfaceCommand = null;
			base.RaisePropertyChanged("ReselectSurfaceCommand");
			IDisposable disposable = reselectSurfaceCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SetMethodCommand")]
		public ICommand SetMethodCommand
		{
			get
			{
				return this.m_SetMethodCommand;
			}
		}

		private void DestroySetMethodCommandProperty()
		{
			this.m_InPropertyDestroyer = true;
			ICommand setMethodCommand = this.m_SetMethodCommand;
			this.m_SetMethodCommand = null;
			base.RaisePropertyChanged("SetMethodCommand");
			IDisposable disposable = setMethodCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The field is typed as EditableDoubleViewModel, so the old value is disposed directly
		/// once it is non-null, with no IDisposable cast.
		/// </summary>
		private unsafe void DestroyStartHeightProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableDoubleViewModel startHeight = this.m_StartHeight;
			this.m_StartHeight = null;
			base.RaisePropertyChanged("StartHeight");
			if (startHeight != null)
			{
				EditableDoubleViewModel editableDoubleViewModel = startHeight;
				editableDoubleViewModel.Dispose();
			}
			GC.KeepAlive(this);
		}

		private unsafe void DestroyEndHeightProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableDoubleViewModel endHeight = this.m_EndHeight;
			this.m_EndHeight = null;
			base.RaisePropertyChanged("EndHeight");
			if (endHeight != null)
			{
				EditableDoubleViewModel editableDoubleViewModel = endHeight;
				editableDoubleViewModel.Dispose();
			}
			GC.KeepAlive(this);
		}

		private unsafe void DestroyStartAngleProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableDoubleViewModel startAngle = this.m_StartAngle;
			this.m_StartAngle = null;
			base.RaisePropertyChanged("StartAngle");
			if (startAngle != null)
			{
				EditableDoubleViewModel editableDoubleViewModel = startAngle;
				editableDoubleViewModel.Dispose();
			}
			GC.KeepAlive(this);
		}

		private unsafe void DestroyEndAngleProperty()
		{
			this.m_InPropertyDestroyer = true;
			EditableDoubleViewModel endAngle = this.m_EndAngle;
			this.m_EndAngle = null;
			base.RaisePropertyChanged("EndAngle");
			if (endAngle != null)
			{
				EditableDoubleViewModel editableDoubleViewModel = endAngle;
				editableDoubleViewModel.Dispose();
			}
			GC.KeepAlive(this);
		}

		private unsafe void DestroyGeometryTypeAsProperty()
		{
			this.m_InPropertyDestroyer = true;
			// The geometry-type selector is torn down like the editable doubles: cleared and
			// announced first, then disposed if present.
			SurfaceFenceManagerViewModel.EditableGeometryTypeViewModel geometryTypeAs = this.m_GeometryTypeAs;
			this.m_GeometryTypeAs = null;
			base.RaisePropertyChanged("GeometryTypeAs");
			if (geometryTypeAs != null)
			{
				SurfaceFenceManagerViewModel.EditableGeometryTypeViewModel editableGeometryTypeViewModel = geometryTypeAs;
				editableGeometryTypeViewModel.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void OnSetMethodCommand(string value)
		{
			// Enum.Parse is case-sensitive and takes names or numbers. Examples: "Linear" gives 1
			// and "Cubic" gives 2, and "2" also gives Cubic. "5" yields an undefined
			// (BlendMethod)5 without error. An unknown name such as "linear" throws
			// ArgumentException, and null throws ArgumentNullException.
			this.Method = (SurfaceFenceManagerViewModel.BlendMethod)Enum.Parse(typeof(SurfaceFenceManagerViewModel.BlendMethod), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected unsafe override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The flag is set once, but base.Dispose(true) in the finally runs on every
					// disposing call and also when the try block throws.
					bool isDisposed = this.m_IsDisposed;
					if (!isDisposed)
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

		private bool m_IsDisposed;

		private ICommand m_RechainAllCommand;

		private ICommand m_ReselectSurfaceCommand;

		private ICommand m_SetMethodCommand;

		private EditableDoubleViewModel m_StartHeight;

		private EditableDoubleViewModel m_EndHeight;

		private EditableDoubleViewModel m_StartAngle;

		private EditableDoubleViewModel m_EndAngle;

		private SurfaceFenceManagerViewModel.EditableGeometryTypeViewModel m_GeometryTypeAs;

		/// <summary>
		/// The numbering does not follow declaration order: Constant is 0, Linear is 1 and Cubic is
		/// 2, so numeric command parameters or stored values map by these numbers.
		/// </summary>
		public enum BlendMethod
		{
			Constant,
			Cubic = 2,
			Linear = 1
		}

		/// <summary>
		/// Implicit numbering gives Surface 0, Sheet 1 and Mesh 2.
		/// </summary>
		public enum GeometryType
		{
			Surface,
			Sheet,
			Mesh
		}

		/// <summary>
		/// A selector value view model whose Dispose marks the instance and always forwards to
		/// AssignableValueViewModel3, in the same way as the outer class.
		/// </summary>
		public class EditableGeometryTypeViewModel : AssignableValueViewModel3
		{
			[HandleProcessCorruptedStateExceptions]
			protected unsafe override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						bool isDisposed = this.m_IsDisposed;
						if (!isDisposed)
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

			private bool m_IsDisposed;
		}
	}
}
