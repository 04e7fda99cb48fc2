using System.Collections.ObjectModel;

namespace ManagedUI.Interop
{
	partial class NormalTangencyViewModel
	{
		protected unsafe NormalTangencyViewModel(global::ISurfacePowerSurfaceManager.IEditableNormalTangency* value)
			: base(value)
		{
			this.AssignValueCommand = new global::CNCSoftware.MVVM.Commands.DelegateCommand<string>(this.OnAssignValueCommand);
		}

		/// <summary>
		/// The collection holds the enumeration values of the native standard- or recent-values
		/// collection; spValue is the native item being added or removed.
		/// </summary>
		protected override unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> collection, NativeInterop.NativeBlockEmber* spValue)
		{
			collection.Add((ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency)global::Module1.ReadCollectionValue(spValue));
		}

		protected override unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> collection, NativeInterop.NativeBlockEmber* spValue)
		{
			collection.Remove((ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency)global::Module1.ReadCollectionValue(spValue));
		}
	}
}
