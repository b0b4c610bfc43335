using System.Windows;

namespace AppFollower
{
	public partial class App : Application
	{
	}
}
