using System.Windows.Controls;

namespace MineTra.Views
{
	/// <summary>
	/// First page of the welcome dialog: read a transmitter, start a new project or open a project
	/// file (ProjectViewModel).
	/// </summary>
	public partial class ProjectView : Page
	{
		public ProjectView()
		{
			InitializeComponent();
		}
	}
}
