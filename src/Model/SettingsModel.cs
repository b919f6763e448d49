/*
 * Keeps an in-memory copy of the user settings stored in Settings.Default, with a Modified flag
 * that records unsaved changes. Every property setter ignores an assignment of an equal value and
 * otherwise stores the value and sets Modified. LoadSettings copies the stored values in through
 * those setters, and SaveSettings copies them out, persists them and clears the flag. Reload and
 * Save are the public entry points that wrap these two steps. SettingsModelBuilder creates
 * instances typed as ISettingsModel, and each instance loads the stored values in its constructor.
 */
using FillBlank.Properties;

namespace FillBlank.Model
{
    /// <summary>
    /// Implements ISettingsModel over the strongly typed Settings.Default, where each property maps
    /// to a stored setting of the same name.
    /// </summary>
    class SettingsModel : ISettingsModel
    {
        /// <summary>
        /// Backing fields hold default values, null for strings and fonts and zero for numbers,
        /// until the constructor loads the stored settings.
        /// </summary>
        private string _Caption ;
        private string _Place ;
        private int _DTop;
        private int _DLeft;
        private int _FTop;
        private int _FLeft;
        private int _BTop;
        private int _BLeft;
        /// <summary>
        /// Font fields hold FontFamily objects, while the stored settings keep only each font's
        /// Source string.
        /// </summary>
        private System.Windows.Media.FontFamily _FntTitle;
        private System.Windows.Media.FontFamily _FntText;
        private System.Windows.Media.FontFamily _FntData;
        private double _FntTitleSize;
        private double _FntTextSize;
        private double _FntDataSize;

        /// <summary>
        /// Loading goes through the setters, and each font field starts null while a new FontFamily
        /// is never null, so the constructor always leaves Modified true. A Save right after
        /// construction therefore writes every value back.
        /// </summary>
        public SettingsModel()
        {
            LoadSettings();
        }

        /// <summary>
        /// Each property follows this pattern: the getter returns the field, and the setter returns
        /// early on an equal value so Modified turns true only on a real change.
        /// </summary>
        public string Caption
                {
                    get
                    {
                        return this._Caption;
                    }

                    set
                    {
                        // String == compares contents, so assigning an equal but separate string
                        // does not count as a change.
                        if (this._Caption == value)
                        {
                            return;
                        }
                            this._Caption = value;
                            this.Modified = true;
                    }
                }

        public string Place 
                {
                    get
                    {
                        return this._Place;
                    }

                    set
                    {
                        if (this._Place == value)
                        {
                            return;
                        }
                            this._Place = value;
                            this.Modified = true;
                    }
                }

        public int DTop 
                {
                    get
                    {
                        return this._DTop;
                    }

                    set
                    {
                        // Example: with DTop at 10, setting 10 leaves Modified as it was, while
                        // setting 12 stores 12 and sets Modified.
                        if (this._DTop == value)
                        {
                            return;
                        }
                            this._DTop = value;
                            this.Modified = true;
                    }
                }

        public int DLeft 
                {
                    get
                    {
                        return this._DLeft;
                    }

                    set
                    {
                        if (this._DLeft == value)
                        {
                            return;
                        }
                            this._DLeft = value;
                            this.Modified = true;
                    }
                }

        public int FTop 
                {
                    get
                    {
                        return this._FTop;
                    }

                    set
                    {
                        if (this._FTop == value)
                        {
                            return;
                        }
                            this._FTop = value;
                            this.Modified = true;
                    }
                }

        public int FLeft 
                {
                    get
                    {
                        return this._FLeft;
                    }

                    set
                    {
                        if (this._FLeft == value)
                        {
                            return;
                        }
                            this._FLeft = value;
                            this.Modified = true;
                    }
                }

        public int BTop 
                {
                    get
                    {
                        return this._BTop;
                    }

                    set
                    {
                        if (this._BTop == value)
                        {
                            return;
                        }
                            this._BTop = value;
                            this.Modified = true;
                    }
                }

        public int BLeft 
                {
                    get
                    {
                        return this._BLeft;
                    }

                    set
                    {
                        if (this._BLeft == value)
                        {
                            return;
                        }
                            this._BLeft = value;
                            this.Modified = true;
                    }
                }

        public System.Windows.Media.FontFamily FntTitle 
                {
                    get
                    {
                        return this._FntTitle;
                    }

                    set
                    {
                        // Assigning null clears the font and marks a change, but SaveSettings
                        // reads the font's Source, so the font properties must be non-null before
                        // saving.
                        if (this._FntTitle == value)
                        {
                            return;
                        }
                        this._FntTitle = value;
                        this.Modified = true;
                    }
                }

        public System.Windows.Media.FontFamily FntText 
                {
                    get
                    {
                        return this._FntText;
                    }

                    set
                    {
                        if (this._FntText == value)
                        {
                            return;
                        }
                        this._FntText = value;
                        this.Modified = true;
                    }
                }

        public System.Windows.Media.FontFamily FntData 
                {
                    get
                    {
                        return this._FntData;
                    }

                    set
                    {
                        if (this._FntData == value)
                        {
                            return;
                        }
                        this._FntData = value;
                        this.Modified = true;
                    }
                }

        /// <summary>
        /// Sizes are stored and loaded with no range check, so any double, including zero or a
        /// negative value, is accepted.
        /// </summary>
        public double FntTitleSize 
                {
                    get
                    {
                        return this._FntTitleSize;
                    }

                    set
                    {
                        // Doubles are compared exactly, and because NaN never equals itself,
                        // assigning NaN marks a change every time.
                        if (this._FntTitleSize == value)
                        {
                            return;
                        }
                        this._FntTitleSize = value;
                        this.Modified = true;
                    }
                }

        public double FntTextSize 
                {
                    get
                    {
                        return this._FntTextSize;
                    }

                    set
                    {
                        if (this._FntTextSize == value)
                        {
                            return;
                        }
                        this._FntTextSize = value;
                        this.Modified = true;
                    }
                }

        public double FntDataSize 
                {
                    get
                    {
                        return this._FntDataSize;
                    }

                    set
                    {
                        if (this._FntDataSize == value)
                        {
                            return;
                        }
                        this._FntDataSize = value;
                        this.Modified = true;
                    }
                }


        /// <summary>
        /// Only the property setters set this true, and only SaveSettings and Reload clear it;
        /// outside code can only read it.
        /// </summary>
        public bool Modified { get; private set; }

        /// <summary>
        /// All fourteen values are written whichever ones changed, and each font is stored as its
        /// Source string.
        /// </summary>
        private void SaveSettings()
        {
            Settings.Default.Caption = this.Caption;
            Settings.Default.Place = this.Place;
            Settings.Default.DTop = this.DTop;
            Settings.Default.DLeft = this.DLeft;
            Settings.Default.FTop = this.FTop;
            Settings.Default.FLeft = this.FLeft;
            Settings.Default.BTop = this.BTop;
            Settings.Default.BLeft = this.BLeft;
            Settings.Default.FntTitle = this.FntTitle.Source;
            Settings.Default.FntText = this.FntText.Source;
            Settings.Default.FntData = this.FntData.Source;
            Settings.Default.FntTitleSize = this.FntTitleSize;
            Settings.Default.FntTextSize = this.FntTextSize;
            Settings.Default.FntDataSize = this.FntDataSize;
            // Persists the user settings, and Modified is cleared only after this succeeds.
            Settings.Default.Save();
            Modified = false;
        }

        /// <summary>
        /// Uses the setters rather than the fields, so any loaded value that differs from the
        /// current one sets Modified. Fonts are rebuilt from the Source strings that SaveSettings
        /// stored.
        /// </summary>
        private void LoadSettings()
        {
            this.Caption = Settings.Default.Caption;
            this.Place = Settings.Default.Place;
            this.DTop = Settings.Default.DTop;
            this.DLeft = Settings.Default.DLeft;
            this.FTop = Settings.Default.FTop;
            this.FLeft = Settings.Default.FLeft;
            this.BTop = Settings.Default.BTop;
            this.BLeft = Settings.Default.BLeft;
            this.FntTitle = new System.Windows.Media.FontFamily(Settings.Default.FntTitle);
            this.FntText = new System.Windows.Media.FontFamily(Settings.Default.FntText);
            this.FntData = new System.Windows.Media.FontFamily(Settings.Default.FntData);
            this.FntTitleSize = Settings.Default.FntTitleSize;
            this.FntTextSize = Settings.Default.FntTextSize;
            this.FntDataSize = Settings.Default.FntDataSize;
        }

        /// <summary>
        /// Clears Modified after loading because LoadSettings marks differing values as changes,
        /// which leaves the model matching storage.
        /// </summary>
        public void Reload()
        {
            LoadSettings();
            Modified = false;
        }

        /// <summary>
        /// Writes nothing unless a setter has recorded a change since construction or the last save
        /// or reload.
        /// </summary>
        public void Save()
        {
            if (!Modified)
            {
                return;
            }
            SaveSettings();
        }
    }

    /// <summary>
    /// Factory that hides the concrete class behind ISettingsModel.
    /// </summary>
    class SettingsModelBuilder
    {

        /// <summary>
        /// Each call returns a fresh instance that rereads the stored settings, and instances share
        /// state only through Settings.Default.
        /// </summary>
        public static ISettingsModel GetNewSettings()
        {
            return new SettingsModel();
        }
    }

}
