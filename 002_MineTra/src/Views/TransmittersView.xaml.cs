using System.Windows.Controls;

namespace MineTra.Views
{
	/// <summary>
	/// Page of the welcome dialog that lists the transmitters a new project can be made for
	/// (TransmittersViewModel).
	/// </summary>
	public partial class TransmittersView : Page
	{
		public TransmittersView()
		{
			InitializeComponent();
		}
	}
}
