/*
 * Mirrors a native surface-manager view model as a bindable C# object. It holds command fields,
 * two proxied collections and many editable value view models (int, double, bool and two nested
 * enum editors), and exposes some of them as read-only properties. Teardown runs through
 * Dispose(true), which calls one Destroy…Property method per field. Each of those methods clears
 * its field, raises PropertyChanged for that name and then disposes the old object.
 * NormalTangencies is the only value with a setter here, and it raises a change only when the
 * reference differs. Nested types supply the GeometryType and NormalTangency enums and thin editor
 * classes whose Dispose overrides mark themselves disposed and defer to their base.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;


namespace ZENVEVEL.ViewModels
{
	/// <summary>
	/// This class is the C# view model representation of the native view model
	/// ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel
	/// </summary>
	public class SurfacePowerSurfaceManagerViewModel : OkApplyCancelHelpViewModel
	{
		#region Construction/Destruction

		/// <summary>
		/// Prepares the object for destruction.
		/// </summary>
		/// <param name="disposing">
		/// True if representing a deterministic dispose operation.
		/// False if being called from the finalizer.
		/// </param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes base.Dispose(disposing) run even if a destroyer throws, so
			// resources held by the base class are still released; the exception still propagates
			// after the base call returns.
			try
			{
				if (disposing)
				{
					// Guards against a repeated Dispose(true): once m_IsDisposed is true the
					// destroyers are skipped, but base.Dispose in the finally block is still
					// called on every call.
					if (m_IsDisposed == false)
					{
						// NOTE: This block must not throw
						DestroyUDirectionPlusCommandProperty();
						// The destroyers run in declaration order, commands first and then
						// collections and editable values. Each one raises PropertyChanged, so
						// subscribers see the properties turn null one after another in this
						// order, and reordering these calls changes the order of those
						// notifications and disposals.
						DestroyUDirectionMinusCommandProperty();
						DestroyVDirectionPlusCommandProperty();
						DestroyVDirectionMinusCommandProperty();
						DestroyReselectCurvesCommandProperty();
						DestroyPointCountsProperty();
						DestroyUPointCountProperty();
						DestroyVPointCountProperty();
						DestroyCurveWeightProperty();
						DestroyPointWeightProperty();
						DestroyNormalsTangentToProperty();
						DestroyGeometryTypeAsProperty();
						DestroyTrimOuterProperty();
						DestroyTrimInnerProperty();
						DestroyOffsetProperty();
						DestroyStretchEffectProperty();
						DestroyBendEffectProperty();
						DestroyExtensionPercentageProperty();
						DestroyRotationAngleProperty();
						DestroyPreviewOnProperty();
						DestroyDensitiesProperty();
						DestroyDensityProperty();
						DestroyVisualizePointsProperty();
						DestroyVisualizeVectorsProperty();
						DestroyVectorLengthProperty();
						DestroyChainingMaxSpacingProperty();
						DestroyChainingMaxPointCountProperty();
						DestroyChainingMaxChordHeightProperty();
						DestroyChainingProjectionDistanceProperty();
						DestroyChainingOrientPlaneProperty();
						DestroyCalculateResultsProperty();
						// Set only after every destroyer has returned. If one throws, the flag
						// stays false and a later Dispose(true) runs the destroyers again; fields
						// already cleared are then null, so their Dispose calls are skipped while
						// the change notifications are raised again.
						m_IsDisposed = true;
					}
				}
			}
			finally
			{
				// On the finalizer path (disposing false) this is the only call made, so no
				// managed child object is touched from the finalizer thread.
				base.Dispose(disposing);
			}
		}

		#endregion
		#region UDirectionPlusCommand

		/// <summary>
		/// Tracks teardown at this level only; each nested editor class keeps its own flag of the
		/// same name, so each level guards only its own destroyers.
		/// </summary>
		private bool m_IsDisposed = false;
		/// <summary>
		/// Exposed without a setter; within this class the field is only ever cleared, by its
		/// destroyer.
		/// </summary>
		private System.Windows.Input.ICommand m_UDirectionPlusCommand;

		[System.ComponentModel.DisplayName("UDirectionPlusCommand")]
		public System.Windows.Input.ICommand UDirectionPlusCommand
		{
			get { return m_UDirectionPlusCommand; }
		}

		/// <summary>
		/// Every Destroy…Property method in this class follows the same sequence shown here: flag,
		/// capture, clear, notify, dispose.
		/// </summary>
		private void DestroyUDirectionPlusCommandProperty()
		{
			// Set on entry and not cleared within this method, so after the first destroyer runs
			// it stays true for the rest of the teardown sequence.
			m_InPropertyDestroyer = true;
			// Keeps the old command so it can still be disposed after listeners have been told the
			// property is gone.
			System.Windows.Input.ICommand temp = m_UDirectionPlusCommand;
			m_UDirectionPlusCommand = null;
			// Raised after the field is null and before disposal, so a handler that re-reads
			// UDirectionPlusCommand gets null instead of an object that is about to be disposed.
			RaisePropertyChanged("UDirectionPlusCommand");
			// ICommand does not require IDisposable; the 'as' cast gives null for commands that
			// are not disposable, and those are simply dropped.
			System.IDisposable disposable = temp as System.IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		#endregion
		#region UDirectionMinusCommand

		private System.Windows.Input.ICommand m_UDirectionMinusCommand;

		[System.ComponentModel.DisplayName("UDirectionMinusCommand")]
		public System.Windows.Input.ICommand UDirectionMinusCommand
		{
			get { return m_UDirectionMinusCommand; }
		}

		private void DestroyUDirectionMinusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand temp = m_UDirectionMinusCommand;
			m_UDirectionMinusCommand = null;
			RaisePropertyChanged("UDirectionMinusCommand");
			System.IDisposable disposable = temp as System.IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		#endregion
		#region VDirectionPlusCommand

		private System.Windows.Input.ICommand m_VDirectionPlusCommand;

		[System.ComponentModel.DisplayName("VDirectionPlusCommand")]
		public System.Windows.Input.ICommand VDirectionPlusCommand
		{
			get { return m_VDirectionPlusCommand; }
		}

		private void DestroyVDirectionPlusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand temp = m_VDirectionPlusCommand;
			m_VDirectionPlusCommand = null;
			RaisePropertyChanged("VDirectionPlusCommand");
			System.IDisposable disposable = temp as System.IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		#endregion
		#region VDirectionMinusCommand

		private System.Windows.Input.ICommand m_VDirectionMinusCommand;

		[System.ComponentModel.DisplayName("VDirectionMinusCommand")]
		public System.Windows.Input.ICommand VDirectionMinusCommand
		{
			get { return m_VDirectionMinusCommand; }
		}

		private void DestroyVDirectionMinusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand temp = m_VDirectionMinusCommand;
			m_VDirectionMinusCommand = null;
			RaisePropertyChanged("VDirectionMinusCommand");
			System.IDisposable disposable = temp as System.IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		#endregion
		#region ReselectCurvesCommand

		private System.Windows.Input.ICommand m_ReselectCurvesCommand;

		[System.ComponentModel.DisplayName("ReselectCurvesCommand")]
		public System.Windows.Input.ICommand ReselectCurvesCommand
		{
			get { return m_ReselectCurvesCommand; }
		}

		private void DestroyReselectCurvesCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand temp = m_ReselectCurvesCommand;
			m_ReselectCurvesCommand = null;
			RaisePropertyChanged("ReselectCurvesCommand");
			System.IDisposable disposable = temp as System.IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		#endregion
		#region PointCounts

		/// <summary>
		/// A proxied collection of point counts; it is torn down by its destroyer in the same way
		/// as the value editors below.
		/// </summary>
		private ManagedUI.Interop.ProxiedObservableCollection m_PointCounts;

		public ManagedUI.Interop.ProxiedObservableCollection PointCounts
		{
			get { return m_PointCounts; }
		}

		private void DestroyPointCountsProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.ProxiedObservableCollection oldIntegerArrayViewModel = m_PointCounts;
			m_PointCounts = null;
			RaisePropertyChanged("PointCounts");
			// The null check covers a collection that was never assigned or was already cleared by
			// an earlier, interrupted Dispose(true).
			if (oldIntegerArrayViewModel != null)
				oldIntegerArrayViewModel.Dispose();
		}

		/// <summary>
		/// From here on the value editors have no public accessor in this class. Their destroyers
		/// still raise PropertyChanged under the matching name, so listeners re-read the value and
		/// see null.
		/// </summary>
		private ManagedUI.Interop.EditableIntViewModel m_UPointCount;

		private void DestroyUPointCountProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableIntViewModel temp = m_UPointCount;
			m_UPointCount = null;
			RaisePropertyChanged("UPointCount");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableIntViewModel m_VPointCount;

		private void DestroyVPointCountProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableIntViewModel temp = m_VPointCount;
			m_VPointCount = null;
			RaisePropertyChanged("VPointCount");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_CurveWeight;

		private void DestroyCurveWeightProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_CurveWeight;
			m_CurveWeight = null;
			RaisePropertyChanged("CurveWeight");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_PointWeight;

		private void DestroyPointWeightProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_PointWeight;
			m_PointWeight = null;
			RaisePropertyChanged("PointWeight");
			if (temp != null)
				temp.Dispose();
		}

		/// <summary>
		/// The nested editor type is declared below; its Dispose override chains to
		/// NormalTangencyEditor.
		/// </summary>
		private ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.EditableNormalTangencyViewModel m_NormalsTangentTo;

		private void DestroyNormalsTangentToProperty()
		{
			m_InPropertyDestroyer = true;
			ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.EditableNormalTangencyViewModel temp = m_NormalsTangentTo;
			m_NormalsTangentTo = null;
			RaisePropertyChanged("NormalsTangentTo");
			if (temp != null)
				temp.Dispose();
		}

		/// <summary>
		/// Editor for the GeometryType enum. Through EditableEnumViewModelBase2 it turns assigned
		/// strings into GeometryType values with Enum.Parse.
		/// </summary>
		private ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.EditableGeometryTypeViewModel m_GeometryTypeAs;

		private void DestroyGeometryTypeAsProperty()
		{
			m_InPropertyDestroyer = true;
			ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.EditableGeometryTypeViewModel temp = m_GeometryTypeAs;
			m_GeometryTypeAs = null;
			RaisePropertyChanged("GeometryTypeAs");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableBoolViewModel m_TrimOuter;

		private void DestroyTrimOuterProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel temp = m_TrimOuter;
			m_TrimOuter = null;
			RaisePropertyChanged("TrimOuter");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableBoolViewModel m_TrimInner;

		private void DestroyTrimInnerProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel temp = m_TrimInner;
			m_TrimInner = null;
			RaisePropertyChanged("TrimInner");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_Offset;

		private void DestroyOffsetProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_Offset;
			m_Offset = null;
			RaisePropertyChanged("Offset");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableIntViewModel m_StretchEffect;

		private void DestroyStretchEffectProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableIntViewModel temp = m_StretchEffect;
			m_StretchEffect = null;
			RaisePropertyChanged("StretchEffect");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableIntViewModel m_BendEffect;

		private void DestroyBendEffectProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableIntViewModel temp = m_BendEffect;
			m_BendEffect = null;
			RaisePropertyChanged("BendEffect");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_ExtensionPercentage;

		private void DestroyExtensionPercentageProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_ExtensionPercentage;
			m_ExtensionPercentage = null;
			RaisePropertyChanged("ExtensionPercentage");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_RotationAngle;

		private void DestroyRotationAngleProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_RotationAngle;
			m_RotationAngle = null;
			RaisePropertyChanged("RotationAngle");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableBoolViewModel m_PreviewOn;

		private void DestroyPreviewOnProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel temp = m_PreviewOn;
			m_PreviewOn = null;
			RaisePropertyChanged("PreviewOn");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.ProxiedObservableCollection m_Densities;

		public ManagedUI.Interop.ProxiedObservableCollection Densities
		{
			get { return m_Densities; }
		}

		private void DestroyDensitiesProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.ProxiedObservableCollection oldIntegerArrayViewModel = m_Densities;
			m_Densities = null;
			RaisePropertyChanged("Densities");
			if (oldIntegerArrayViewModel != null)
				oldIntegerArrayViewModel.Dispose();
		}

		private ManagedUI.Interop.EditableIntViewModel m_Density;

		private void DestroyDensityProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableIntViewModel temp = m_Density;
			m_Density = null;
			RaisePropertyChanged("Density");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableBoolViewModel m_VisualizePoints;

		private void DestroyVisualizePointsProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel temp = m_VisualizePoints;
			m_VisualizePoints = null;
			RaisePropertyChanged("VisualizePoints");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableBoolViewModel m_VisualizeVectors;

		private void DestroyVisualizeVectorsProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel temp = m_VisualizeVectors;
			m_VisualizeVectors = null;
			RaisePropertyChanged("VisualizeVectors");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_VectorLength;

		private void DestroyVectorLengthProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_VectorLength;
			m_VectorLength = null;
			RaisePropertyChanged("VectorLength");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_ChainingMaxSpacing;

		private void DestroyChainingMaxSpacingProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_ChainingMaxSpacing;
			m_ChainingMaxSpacing = null;
			RaisePropertyChanged("ChainingMaxSpacing");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableIntViewModel m_ChainingMaxPointCount;

		private void DestroyChainingMaxPointCountProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableIntViewModel temp = m_ChainingMaxPointCount;
			m_ChainingMaxPointCount = null;
			RaisePropertyChanged("ChainingMaxPointCount");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_ChainingMaxChordHeight;

		private void DestroyChainingMaxChordHeightProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_ChainingMaxChordHeight;
			m_ChainingMaxChordHeight = null;
			RaisePropertyChanged("ChainingMaxChordHeight");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableDoubleViewModel m_ChainingProjectionDistance;

		private void DestroyChainingProjectionDistanceProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableDoubleViewModel temp = m_ChainingProjectionDistance;
			m_ChainingProjectionDistance = null;
			RaisePropertyChanged("ChainingProjectionDistance");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableBoolViewModel m_ChainingOrientPlane;

		private void DestroyChainingOrientPlaneProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel temp = m_ChainingOrientPlane;
			m_ChainingOrientPlane = null;
			RaisePropertyChanged("ChainingOrientPlane");
			if (temp != null)
				temp.Dispose();
		}

		private ManagedUI.Interop.EditableBoolViewModel m_CalculateResults;

		private void DestroyCalculateResultsProperty()
		{
			m_InPropertyDestroyer = true;
			ManagedUI.Interop.EditableBoolViewModel temp = m_CalculateResults;
			m_CalculateResults = null;
			RaisePropertyChanged("CalculateResults");
			if (temp != null)
				temp.Dispose();
		}
		#endregion
		#region NormalTangencies

		/// <summary>
		/// A plain sequence of enum values, not a view model, so no destroyer clears or disposes it
		/// during Dispose.
		/// </summary>
		private System.Collections.Generic.IEnumerable<SurfacePowerSurfaceManagerViewModel.NormalTangency> m_NormalTangencies;

		public System.Collections.Generic.IEnumerable<SurfacePowerSurfaceManagerViewModel.NormalTangency> NormalTangencies
		{
			get { return m_NormalTangencies; }
			// The private setter means only code in this class can replace the sequence.
			private set
			{
				// For an interface type, != compares references. Assigning a new list with equal
				// contents therefore still raises NormalTangencies, while changing the current
				// collection in place and reassigning the same instance raises nothing.
				if (m_NormalTangencies != value)
				{
					m_NormalTangencies = value;
					RaisePropertyChanged("NormalTangencies");
				}

			}
		}
		#endregion

		/// <summary>
		/// An enum that represents the C# version of the native enum
		/// `ZENVEVEL::ViewModels::SurfacePowerSurfaceManagerViewModel::GeometryType'
		/// </summary>
		public enum GeometryType
		{
			/// <summary>
			/// Implicit values are Surface = 0, Sheet = 1 and Mesh = 2. Enum.Parse in
			/// EditableEnumViewModelBase2 resolves a string such as "Sheet" by name,
			/// case-sensitively, and also accepts a numeric string such as "1", so renaming or
			/// reordering members changes which strings map to which value.
			/// </summary>
			Surface,
			Sheet,
			Mesh,
		}
		/// <summary>
		/// A class representing an editable enum of native type
		/// `ZENVEVEL::ViewModels::SurfacePowerSurfaceManagerViewModel::EditableNormalTangencyViewModel'
		/// </summary>
		public class EditableNormalTangencyViewModel : ManagedUI.Interop.NormalTangencyEditor
		{
			#region Construction/Destruction

			/// <summary>
			/// Separate from the outer class's flag of the same name; it guards only this editor's
			/// own Dispose.
			/// </summary>
			private bool m_IsDisposed = false;

			/// <summary>
			/// Prepares the object for destruction.
			/// </summary>
			/// <param name="disposing">
			/// True if representing a deterministic dispose operation.
			/// False if being called from the finalizer.
			/// </param>
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				// This editor has nothing of its own to release. The flag is set, and base.Dispose
				// in the finally block does the real work on both the disposing and finalizer
				// paths.
				try
				{
					if (disposing)
					{
						if (m_IsDisposed == false)
						{
							// NOTE: This block must not throw
							m_IsDisposed = true;
						}
					}
				}
				finally
				{
					// Runs NormalTangencyEditor's Dispose whether or not this level was already
					// marked disposed.
					base.Dispose(disposing);
				}
			}

			#endregion
		}
		/// <summary>
		/// A class representing an editable enum of native type
		/// `ZENVEVEL::ViewModels::SurfacePowerSurfaceManagerViewModel::EditableGeometryTypeViewModel'
		/// </summary>
		public class EditableGeometryTypeViewModel : ManagedUI.Interop.EditableEnumViewModelBase2
		{
			#region Construction/Destruction

			/// <summary>
			/// Guards only this nested editor; EditableEnumViewModelBase2 keeps a private flag of
			/// its own with the same name.
			/// </summary>
			private bool m_IsDisposed = false;

			/// <summary>
			/// Prepares the object for destruction.
			/// </summary>
			/// <param name="disposing">
			/// True if representing a deterministic dispose operation.
			/// False if being called from the finalizer.
			/// </param>
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				try
				{
					if (disposing)
					{
						if (m_IsDisposed == false)
						{
							// NOTE: This block must not throw
							m_IsDisposed = true;
						}
					}
				}
				finally
				{
					// Calls EditableEnumViewModelBase2.Dispose, whose finally block in turn calls
					// GeometryTypeEditorBase.Dispose, so the chain reaches the bottom of the
					// hierarchy even if a level throws.
					base.Dispose(disposing);
				}
			}

			#endregion
		}
		/// <summary>
		/// A class representing an editable integer of native name 'IntegerValueViewModel'
		/// </summary>
		public class IntegerValueViewModel : ManagedUI.Interop.ObservableViewModelBase2
		{
			#region Construction/Destruction

			/// <summary>
			/// Derives directly from ObservableViewModelBase2, so this override sits in front of
			/// that class's teardown of properties and native handles.
			/// </summary>
			private bool m_IsDisposed = false;

			/// <summary>
			/// Prepares the object for destruction.
			/// </summary>
			/// <param name="disposing">
			/// True if representing a deterministic dispose operation.
			/// False if being called from the finalizer.
			/// </param>
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				try
				{
					if (disposing)
					{
						if (m_IsDisposed == false)
						{
							// NOTE: This block must not throw
							m_IsDisposed = true;
						}
					}
				}
				finally
				{
					// On the disposing path, ObservableViewModelBase2.Dispose runs
					// DestroyProperties, then disposes the observer handle and then the native
					// model handle. Each step sits in a nested finally block, so a failure in one
					// step does not skip the next.
					base.Dispose(disposing);
				}
			}

			#endregion
		}
        /// <summary>
        /// Members take implicit values from None = 0 to SurfaceAndCPlane = 8 in declaration order;
        /// these are the values that NormalTangencies yields.
        /// </summary>
        public enum NormalTangency
        {
			/// <summary>
			/// None is the zero value, so a default or uninitialised NormalTangency reads as None.
			/// </summary>
			None,
			Surface,
			PlaneOfChain,
			CPlane,
			XAxisProjection,
			YAxisProjection,
			ZAxisProjection,
			OriginProjection,
			SurfaceAndCPlane,
		}
	}
}
