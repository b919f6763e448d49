using System.Windows;
using GalaSoft.MvvmLight;

namespace FillBlank.View
{
    public partial class GradeNamesWindow : Window
    {
        public GradeNamesWindow()
        {
            InitializeComponent();
            // A closed dialog must not answer the next DialogMessageCommunicator.
            Closed += (s, e) => ((ViewModelBase)DataContext).Cleanup();
        }
    }
}
