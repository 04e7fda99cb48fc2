/*
 * Wraps a host facet selection in five child view models that the constructor creates through the
 * private setters. Each setter registers a destroyer when given a non-null value, swaps the field,
 * raises PropertyChanged and then disposes the value it replaced. At disposal each destroyer calls
 * its setter again with null, and that call disposes the current child.
 */
using System;
using ManagedUI.Interop;
using MCCoreBase.Interop.Color;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// The facet-selection dialog on the host's facet selection: its brush, its boundary method
	/// and its color masking. Each property owns its value: replacing it disposes the previous one,
	/// and the base's destroyers set it to null at Dispose.
	/// </summary>
	public partial class CADFacetSelectionViewModel : NativeBackedViewModel7
	{
		private EditableDoubleViewModel m_BrushRadius;
		private EditableBoolViewModel m_ColorMasking;
		private ColorReferenceViewModelCollection m_Colors;
		private EditableBrushTypeViewModel m_Brush;
		private EditableBrushBoundaryMethodViewModel m_BoundaryMethod;

		/// <summary>
		/// The dialog's values are the selection's own: each editable view model reads and sets one.
		/// The colors list starts empty.
		/// </summary>
		public unsafe CADFacetSelectionViewModel(ICADFacetSelection* selection)
			: base(selection)
		{
			BrushRadius = new EditableDoubleViewModel(selection->GetBrushRadius());
			ColorMasking = new EditableBoolViewModel(selection->GetColorMasking());
			Colors = new ColorReferenceViewModelCollection();
			Brush = new EditableBrushTypeViewModel(selection->GetBrush());
			BoundaryMethod = new EditableBrushBoundaryMethodViewModel(selection->GetBoundaryMethod());
		}

		public EditableDoubleViewModel BrushRadius
		{
			get
			{
				return m_BrushRadius;
			}
			private set
			{
				// Trace for BrushRadius: the constructor passes a new editor, so a destroyer is
				// registered, item is null, the field is set, the change is raised and nothing is
				// disposed. At disposal the destroyer passes null, so nothing is registered, item
				// is the editor, the field becomes null, the change is raised and the editor is
				// disposed.
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(v => BrushRadius = v);
				}
				var item = m_BrushRadius;
				// This is a reference comparison: setting the same instance again neither raises
				// the change nor disposes it, but a non-null value still registers another
				// destroyer.
				if (item != value)
				{
					m_BrushRadius = value;
					// Listeners are told of the new value while the old one is not yet disposed.
					RaisePropertyChanged("BrushRadius");
					item?.Dispose();
				}
				// Keeps this view model reachable until the setter has finished.
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel ColorMasking
		{
			get
			{
				return m_ColorMasking;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolPropertyDestroyer(v => ColorMasking = v);
				}
				var item = m_ColorMasking;
				if (item != value)
				{
					m_ColorMasking = value;
					RaisePropertyChanged("ColorMasking");
					item?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public ColorReferenceViewModelCollection Colors
		{
			get
			{
				return m_Colors;
			}
			private set
			{
				if (value != null)
				{
					RegisterColorPropertyDestroyer(v => Colors = v);
				}
				var item = m_Colors;
				if (item != value)
				{
					m_Colors = value;
					RaisePropertyChanged("Colors");
					item?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBrushTypeViewModel Brush
		{
			get
			{
				return m_Brush;
			}
			private set
			{
				if (value != null)
				{
					RegisterBrushTypePropertyDestroyer(v => Brush = v);
				}
				var item = m_Brush;
				if (item != value)
				{
					m_Brush = value;
					RaisePropertyChanged("Brush");
					item?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBrushBoundaryMethodViewModel BoundaryMethod
		{
			get
			{
				return m_BoundaryMethod;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoundaryMethodPropertyDestroyer(v => BoundaryMethod = v);
				}
				var item = m_BoundaryMethod;
				if (item != value)
				{
					m_BoundaryMethod = value;
					RaisePropertyChanged("BoundaryMethod");
					item?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Brush is 0 and Single is 1, numbered by declaration order; reordering the members
		/// changes the values read from and written to the host.
		/// </summary>
		public enum BrushType
		{
			Brush,
			Single
		}

		/// <summary>
		/// Inside is 0 and Intersect is 1 by declaration order.
		/// </summary>
		public enum BrushBoundaryMethod
		{
			Inside,
			Intersect
		}

		public class EditableBrushTypeViewModel : HostEnumViewModel<BrushType>
		{
			/// <summary>
			/// Passes a pointer to the Value member inside the host object, not a copy of its
			/// value.
			/// </summary>
			public unsafe EditableBrushTypeViewModel(ICADFacetSelection.IEditableBrushType* value)
				: base(&value->Value)
			{
			}
		}

		public class EditableBrushBoundaryMethodViewModel : HostEnumViewModel<BrushBoundaryMethod>
		{
			public unsafe EditableBrushBoundaryMethodViewModel(ICADFacetSelection.IEditableBrushBoundaryMethod* value)
				: base(&value->Value)
			{
			}
		}
	}
}
