using System;

namespace ZENVEVEL.Interop
{
	public partial class WireframeEllipseManagerViewModel : DialogViewModel14, IDisposable
	{
	}
}
