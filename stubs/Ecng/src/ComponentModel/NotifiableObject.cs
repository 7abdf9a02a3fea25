// Stand-in for Ecng.ComponentModel's NotifiableObject: an object that raises PropertyChanged.
namespace Ecng.ComponentModel
{
	using System.ComponentModel;

	public abstract partial class NotifiableObject : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
