/*
 * WPF main window whose code only runs InitializeComponent to build its XAML content.
 */
using System.Windows;

namespace Lanmerel.Keep.Integration
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
