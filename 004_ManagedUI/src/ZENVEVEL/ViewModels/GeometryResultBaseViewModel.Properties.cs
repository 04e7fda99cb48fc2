using System;

namespace ZENVEVEL.ViewModels;

partial class GeometryResultBaseViewModel
{
	/// <summary>
	/// The manager's result geometry type; the command handler sets it by name.
	/// </summary>
	public unsafe GeometryType ResultGeometryType
	{
		get
		{
			return (GeometryType)RawNativeModel->GetResultGeometryType()->GetValue();
		}
		set
		{
			RawNativeModel->GetResultGeometryType()->SetValue((int)value);
			RaisePropertyChanged("ResultGeometryType");
		}
	}

	/// <summary>
	/// The manager's result axis direction; the command handler sets it by name.
	/// </summary>
	public unsafe AxisDirection ResultAxisDirection
	{
		get
		{
			return (AxisDirection)RawNativeModel->GetResultAxisDirection()->GetValue();
		}
		set
		{
			RawNativeModel->GetResultAxisDirection()->SetValue((int)value);
			RaisePropertyChanged("ResultAxisDirection");
		}
	}
}
