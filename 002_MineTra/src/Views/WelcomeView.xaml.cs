using System.Windows.Navigation;

namespace MineTra.Views
{
	/// <summary>
	/// The start dialog of the main view: it shows the project page and, from there, the list of
	/// transmitters; Escape closes it.
	/// </summary>
	public partial class WelcomeView : NavigationWindow
	{
		public WelcomeView()
		{
			InitializeComponent();
		}
	}
}
