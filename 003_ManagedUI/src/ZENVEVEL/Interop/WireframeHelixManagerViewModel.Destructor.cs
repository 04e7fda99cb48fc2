using System;

namespace ZENVEVEL.Interop
{
	public partial class WireframeHelixManagerViewModel : CommandViewModelBase, IDisposable
	{
	}
}
