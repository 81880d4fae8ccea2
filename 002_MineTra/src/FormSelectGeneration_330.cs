namespace MineTra
{
	/// <summary>
	/// Asked when a new C/R330 or TT 33 project is made: which generation the transmitter is.
	/// OK means the first generation (IPAQ_C/R330, TT_33_C/R), No the second generation (G2), and
	/// Cancel makes no project.
	/// </summary>
	public partial class FormSelectGeneration_330 : System.Windows.Forms.Form
	{
		public FormSelectGeneration_330()
		{
			InitializeComponent();
		}
	}
}
