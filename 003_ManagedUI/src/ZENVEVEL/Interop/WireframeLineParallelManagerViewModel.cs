using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// The parallel-line dialog: its line placement and direction methods, the host manager's own
	/// values, each edited through its editor.
	/// </summary>
	public partial class WireframeLineParallelManagerViewModel : ViewModelBase
	{
		public unsafe WireframeLineParallelManagerViewModel(global::IWireframeLineParallelManager* manager)
			: base(manager)
		{
			LinePlacementBy = new EditableLinePlacementMethodViewModel(manager->GetLinePlacementMethod());
			DirectionBy = new EditableDirectionMethodViewModel(manager->GetDirectionMethod());
			// The base runs its destroyers at release, before it resets the manager.
			RegisterLinePlacementMethodDestroyer(editor => LinePlacementBy.Dispose());
			RegisterDirectionMethodDestroyer(editor => DirectionBy.Dispose());
		}

		public EditableLinePlacementMethodViewModel LinePlacementBy { get; }

		public EditableDirectionMethodViewModel DirectionBy { get; }

		/// <summary>
		/// Parsed by name from the command parameter; Point is the member the code names.
		/// </summary>
		public enum LinePlacementMethod
		{
			Point,
		}

		/// <summary>
		/// Edits the host's line placement method: Value is read and set on it.
		/// </summary>
		public class EditableLinePlacementMethodViewModel : EditableItemBase
		{
			public unsafe EditableLinePlacementMethodViewModel(global::IWireframeLineParallelManager.IEditableLinePlacementMethod* value)
				: base(value)
			{
			}

			public override unsafe LinePlacementMethod Value
			{
				get => (LinePlacementMethod)RawNativeModel->Value.GetValue();
				set => RawNativeModel->Value.SetValue((int)value);
			}
		}

		/// <summary>
		/// Edits the host's direction method: Value is read and set on it.
		/// </summary>
		public class EditableDirectionMethodViewModel : EditableValueBase2
		{
			public unsafe EditableDirectionMethodViewModel(global::IWireframeLineParallelManager.IEditableDirectionMethod* value)
				: base(value)
			{
			}

			public override unsafe DirectionMethod Value
			{
				get => (DirectionMethod)RawNativeModel->Value.GetValue();
				set => RawNativeModel->Value.SetValue((int)value);
			}
		}

		/// <summary>
		/// The value type of the direction method editor; the code names no member of it.
		/// </summary>
		public enum DirectionMethod
		{
		}
	}
}
