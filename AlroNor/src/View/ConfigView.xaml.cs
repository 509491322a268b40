using System.Windows;
using AlroNor.ViewModel;

namespace AlroNor.View
{
    /// <summary>
    /// The configuration dialog over the view model that opens it; Save closes it.
    /// </summary>
    public partial class ConfigView : Window
    {
        public ConfigView(ConfigViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            viewModel.CloseAction = Close;
        }
    }
}
