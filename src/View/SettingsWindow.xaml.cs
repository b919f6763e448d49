/*
 * Code-behind of the settings dialog: it creates its own SettingsViewModel and closes itself when
 * a SimpleMessage of type SwitchToMain arrives. Once closed it unregisters from the default
 * messenger, so later messages no longer reach it.
 */
using System.Windows;
using FillBlank.MessageInfrastructure;
using FillBlank.ViewModel;
using GalaSoft.MvvmLight.Messaging;

namespace FillBlank.View
{
    public partial class SettingsWindow : Window
    {
        public SettingsWindow()
        {
            InitializeComponent();
            DataContext = new SettingsViewModel();
            Messenger.Default.Register<SimpleMessage>(this, m =>
            {
                if (m.Type == SimpleMessage.MessageType.SwitchToMain)
                {
                    Close();
                }
            });
            Closed += (s, e) => Messenger.Default.Unregister(this);
        }
    }
}
