/*
 * Code-behind of the main window; it only builds the layout defined in XAML.
 */
using System.Windows;

namespace FillBlank.View
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
