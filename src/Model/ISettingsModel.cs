using System.Windows.Media;

namespace FillBlank.Model
{
  internal  interface ISettingsModel
    {
        string Caption { get; set; }
        string Place { get; set; }

        int DTop { get; set; }
        int DLeft { get; set; }

        int FTop { get; set; }
        int FLeft { get; set; }
        int BTop { get; set; }
        int BLeft { get; set; }

        FontFamily FntTitle { get; set; }
        double FntTitleSize { get; set; }
        FontFamily FntData { get; set; }
        double FntDataSize { get; set; }
        FontFamily FntText { get; set; }
        double FntTextSize { get; set; }

        /// <summary>
        /// True after a real change to any setting, until Save or Reload.
        /// </summary>
        bool Modified { get; }

        // loads values from the stored user settings
        void Reload();

        // persists current settings to the stored user settings, if modified
        void Save();
    }
}
