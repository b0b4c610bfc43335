using System.Windows;

namespace AppFollower
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Read by MainConverter for the background (VoIP mode) and the branding image.
		/// </summary>
		public static FollowerCore.AppSettings Settings = new FollowerCore.AppSettings();

		public MainWindow()
		{
			InitializeComponent();
		}
	}
}
