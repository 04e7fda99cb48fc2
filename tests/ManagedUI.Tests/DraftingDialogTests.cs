using System;
using ZENVEVEL.Interop;
using Xunit;

namespace ManagedUI.Tests
{
	// The drafting dialogs opened as the host opens them: Module1.Invoke*, then SetManager.
	public unsafe class DraftingDialogTests
	{
		[Fact]
		public void CrossHatch()
		{
			IDraftingCrossHatchManager* manager = IDraftingCrossHatchManager.Create();
			IManagedViewController* controller = Module1.InvokeNativeHandleJy(null);
			controller->SetManager(manager);
			DraftingCrossHatchManagerViewModel viewModel = (DraftingCrossHatchManagerViewModel)controller->GetViewModel();
			viewModel.Spacing.Value = 2.5;
			Assert.Equal(2.5, manager->GetSpacing()->GetValue());
			Assert.PropertyChanged(viewModel.AutoPreview, "Value", () => manager->GetAutoPreview()->SetValue(true));
			viewModel.SetCustomOptionsCommand.Execute(null);
			Assert.Equal(IDraftingCrossHatchManager.Selection.SetCustomOptions, manager->LastSelection);
			Assert.Empty(viewModel.HatchPatternReferences);
			controller->Close();
			IDraftingCrossHatchManager.Destroy(manager);
		}
	}
}
