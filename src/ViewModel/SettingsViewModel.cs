using FillBlank.MessageInfrastructure;
using FillBlank.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace FillBlank.ViewModel
{
    /// <summary>
    /// The print settings dialog; internal like ISettingsModel, so its window creates it.
    /// </summary>
    internal class SettingsViewModel : ViewModelBase
    {
        public SettingsViewModel()
        {
            Settings = SettingsModelBuilder.GetNewSettings();
            SaveCommand = new RelayCommand(() =>
            {
                Settings.Save();
                // The window closes on SwitchToMain.
                Messenger.Default.Send(new SimpleMessage());
            });
        }

        public ISettingsModel Settings { get; private set; }
        public RelayCommand SaveCommand { get; private set; }
    }
}
