using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
	/// <summary>
	/// What every ViewModel of this project offers its view: change notification for its
	/// properties and for their validation errors.
	/// </summary>
	public interface IViewModelBase : INotifyPropertyChanged
	{
		event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		void RaisePropertyChanged(string propertyName);

		void RaiseErrorsChanged(string propertyName);
	}
}
