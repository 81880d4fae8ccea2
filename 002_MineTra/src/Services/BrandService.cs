using System.Windows.Media;
using MineTra.TextResources;

namespace MineTra.Services
{
	/// <summary>
	/// The brand of this build. Its name, title, project file filter and colours are brand texts
	/// (BrandTexts), so another brand is another set of brand texts.
	/// </summary>
	public class BrandService : IBrandService
	{
		private Brush m_BackgroundBrush;
		private Brush m_BorderBrush;

		public string BrandName
		{
			get { return BrandTexts.BrandName; }
		}

		public string ApplicationTitle
		{
			get { return BrandTexts.ApplicationTitle; }
		}

		public string ProjectFileFilter
		{
			get { return BrandTexts.ProjectFileFilter; }
		}

		public Brush BackgroundBrush
		{
			get
			{
				if (m_BackgroundBrush == null)
					m_BackgroundBrush = CreateBrush(BrandTexts.BackgroundColor);
				return m_BackgroundBrush;
			}
		}

		public Brush BorderBrush
		{
			get
			{
				if (m_BorderBrush == null)
					m_BorderBrush = CreateBrush(BrandTexts.BorderColor);
				return m_BorderBrush;
			}
		}

		/// <summary>
		/// Frozen, so the brush can be shared by every window as an application resource.
		/// </summary>
		private static Brush CreateBrush(string color)
		{
			var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
			brush.Freeze();
			return brush;
		}
	}
}
