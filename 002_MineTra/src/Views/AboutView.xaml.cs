using System.Windows;

namespace MineTra.Views
{
	/// <summary>
	/// Shows the program's assembly information and the configuration kit version
	/// (AboutViewModel); OK or Escape closes it.
	/// </summary>
	public partial class AboutView : Window
	{
		public AboutView()
		{
			InitializeComponent();
		}
	}
}
