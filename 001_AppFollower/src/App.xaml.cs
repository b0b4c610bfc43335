using System.Windows;

namespace AppFollower
{
	public partial class App : Application
	{
		public App()
		{
			// Read before StartupUri creates MainWindow, whose bindings read the settings.
			SkinSettingsAccess.ReadSettings();
		}
	}
}
