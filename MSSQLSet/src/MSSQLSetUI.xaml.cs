using System.Windows;

namespace MSSQLSet
{
	/// <summary>
	/// The settings window of MSSQLSetUI.xaml; its view model is set in the XAML.
	/// </summary>
	public partial class MSSQLSetUI : Window
	{
		public MSSQLSetUI()
		{
			InitializeComponent();
		}
	}
}
