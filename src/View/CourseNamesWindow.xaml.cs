using System.Windows;
using GalaSoft.MvvmLight;

namespace FillBlank.View
{
    public partial class CourseNamesWindow : Window
    {
        public CourseNamesWindow()
        {
            InitializeComponent();
            // A closed dialog must not answer the next DialogMessageCommunicator.
            Closed += (s, e) => ((ViewModelBase)DataContext).Cleanup();
        }
    }
}
