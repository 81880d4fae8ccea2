/*
 * Read-only branding values: names, title, file-dialog filter and two WPF brushes.
 */
using System.Windows;
using System.Windows.Media;

namespace MineTra.Services
{
	public interface IBrandService
	{
		string BrandName { get; }
		string ApplicationTitle { get; }
		string ProjectFileFilter { get; }
		Brush BackgroundBrush { get; }
		Brush BorderBrush { get; }
	}
}
