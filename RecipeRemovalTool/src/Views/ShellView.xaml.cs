/*
 * WPF code-behind for the shell window; the constructor only loads its XAML.
 */
using System.Windows;

namespace RecipeRemovalTool.Views
{
    public partial class ShellView : Window
    {
        public ShellView()
        {
            InitializeComponent();
        }
    }
}
