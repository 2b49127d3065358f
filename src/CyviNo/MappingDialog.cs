using System;
using System.Globalization;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;

namespace CyviNo
{
    /// <summary>
    /// Edits the map settings, and shows, downloads or deletes the map for the detector's position
    /// and range on the main form's flash map while it is open, so the settings can be tried out.
    /// </summary>
    /// <remarks>
    /// The settings are put into the Mapping object as they are tried. The caller takes them from
    /// the properties on OK and puts the Mapping object back on Cancel.
    /// </remarks>
    public partial class MappingDialog : Form
    {
        private readonly LanguageStrings _languageStrings;
        private readonly IFormAlignment _alignToForm;
        private readonly Mapping _mapping;
        private readonly int _dRange;
        private readonly string _language;
        private readonly bool _allowFullStops;
        private readonly bool _miles;

        // Translation support
        private const string languageTagPrefix = "LWC_MappingForm_";

        // The zoom increment limits, as the ini file reading clamps them
        private const int MinimumZoomIncrement = -3;
        private const int MaximumZoomIncrement = 6;

        /// <summary>
        /// Constructor used only to add the default translations
        /// </summary>
        /// <param name="languageStrings">Language strings</param>
        public MappingDialog(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        /// <summary>
        /// Map settings dialog for the given map
        /// </summary>
        /// <param name="languageStrings">Language strings</param>
        /// <param name="alignToForm">Form to place this dialog against</param>
        /// <param name="mapping">The flash map's mapping</param>
        /// <param name="latitude">Detector latitude</param>
        /// <param name="longitude">Detector longitude</param>
        /// <param name="dRange">Distant range in decametres (the map is twice this wide)</param>
        /// <param name="language">Client language</param>
        /// <param name="mapLanguageCode">Map language code</param>
        /// <param name="mapType">Map type</param>
        /// <param name="allowFullStops">True to also accept full stops as the decimal point in the coordinates</param>
        /// <param name="miles">True to show distances in miles</param>
        public MappingDialog(LanguageStrings languageStrings, IFormAlignment alignToForm, Mapping mapping, double latitude, double longitude, int dRange,
            string language, string mapLanguageCode, string mapType, bool allowFullStops, bool miles)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _alignToForm = alignToForm;
            _mapping = mapping;
            _dRange = dRange;
            _language = language;
            _allowFullStops = allowFullStops;
            _miles = miles;

            DownloadMapsCheckBox.Checked = mapping.DownloadMaps;
            LanguageCodeTextBox.Text = mapLanguageCode;
            // A map type from the settings that is not in the list is kept
            if (MapTypeComboBox.Items.IndexOf(mapType) < 0)
            {
                MapTypeComboBox.Items.Add(mapType);
            }
            MapTypeComboBox.SelectedItem = mapType;
            ZoomIncrementNumericUpDown.Value = Math.Max(MinimumZoomIncrement, Math.Min(MaximumZoomIncrement, mapping.ZoomIncrement));
            RegionCodeTextBox.Text = mapping.RegionCode;
            GoogleServerURLTextBox.Text = mapping.GoogleServerURL;
            // "R" keeps every digit, so the cache lookup matches the position exactly
            LatitudeTextBox.Text = latitude.ToString("R", CultureInfo.CurrentCulture);
            LongitudeTextBox.Text = longitude.ToString("R", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// True to download maps
        /// </summary>
        public bool DownloadMaps
        {
            get { return DownloadMapsCheckBox.Checked; }
        }

        /// <summary>
        /// Map language code
        /// </summary>
        public string LanguageCode
        {
            get { return LanguageCodeTextBox.Text.Trim(); }
        }

        /// <summary>
        /// Map type
        /// </summary>
        public string MapType
        {
            get { return (string)MapTypeComboBox.SelectedItem; }
        }

        /// <summary>
        /// Map zoom increment
        /// </summary>
        public int ZoomIncrement
        {
            get { return (int)ZoomIncrementNumericUpDown.Value; }
        }

        /// <summary>
        /// Map region code
        /// </summary>
        public string RegionCode
        {
            get { return RegionCodeTextBox.Text.Trim(); }
        }

        /// <summary>
        /// Map server address
        /// </summary>
        public string GoogleServerURL
        {
            get { return GoogleServerURLTextBox.Text.Trim(); }
        }

        // Width of the map in metres, as the main form asks for it
        private double MapWidthMetres
        {
            get { return CyviNo.DamToMInt(_dRange) * 2; }
        }

        private void MappingDialog_Load(object sender, EventArgs e)
        {
            // The flash map is on the left of the main form, so the dialog goes on its right
            if (_alignToForm != null)
                _alignToForm.AlignMeInside(this);
            SetLanguageStrings();

            if (_miles)
            {
                MapWidthValueLabel.Text = CyviNo.MToMilesInt((int)MapWidthMetres).ToString(CultureInfo.CurrentCulture) + " " + GenericTranslate("Miles");
            }
            else
            {
                MapWidthValueLabel.Text = CyviNo.MToKmInt((int)MapWidthMetres).ToString(CultureInfo.CurrentCulture) + " " + GenericTranslate("Km");
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            ApplySettings();
        }

        private void ShowMapButton_Click(object sender, EventArgs e)
        {
            double latitude, longitude;
            if (ReadCoordinates(out latitude, out longitude))
            {
                ApplySettings();
                _mapping.LoadMapFromCacheParams(latitude, longitude, MapWidthMetres, _language, LanguageCode, MapType);
                _mapping.RefreshPictureBox();
            }
        }

        private void DownloadMapButton_Click(object sender, EventArgs e)
        {
            double latitude, longitude;
            if (ReadCoordinates(out latitude, out longitude))
            {
                ApplySettings();
                // Dropping the cached copy makes LoadMap fetch the map again
                _mapping.DeleteMapFromCacheParams(latitude, longitude, MapWidthMetres, _language, LanguageCode, MapType);
                if (_mapping.LoadMap(latitude, longitude, MapWidthMetres, _language, LanguageCode, MapType, _miles) == false)
                {
                    MessageBox.Show(Translate("downloadFailed"), GenericTranslate("Attention"));
                }
                _mapping.RefreshPictureBox();
            }
        }

        private void DeleteMapButton_Click(object sender, EventArgs e)
        {
            double latitude, longitude;
            if (ReadCoordinates(out latitude, out longitude))
            {
                _mapping.DeleteMapFromCacheParams(latitude, longitude, MapWidthMetres, _language, LanguageCode, MapType);
                _mapping.LoadBlankMap();
                _mapping.RefreshPictureBox();
            }
        }

        private void ClearCacheButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(GenericTranslate("AreYouSure"), ClearCacheButton.Text, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            _mapping.ClearCacheFolder();
            // Forget the map shown, so the next check loads it again
            _mapping.ClearMapInfo();
            _mapping.LoadBlankMap();
            _mapping.RefreshPictureBox();
        }

        // Puts the dialog's settings into the Mapping object
        private void ApplySettings()
        {
            _mapping.DownloadMaps = DownloadMaps;
            _mapping.ZoomIncrement = ZoomIncrement;
            _mapping.RegionCode = RegionCode;
            _mapping.GoogleServerURL = GoogleServerURL;
        }

        // Reads the coordinates in the user's number format, or with a full stop when allowed;
        // tells the user when they can't be read
        private bool ReadCoordinates(out double latitude, out double longitude)
        {
            longitude = 0;
            if (ReadCoordinate(LatitudeTextBox.Text, out latitude) && ReadCoordinate(LongitudeTextBox.Text, out longitude))
            {
                return true;
            }
            MessageBox.Show(Translate("coordsBad"), GenericTranslate("Attention"));
            return false;
        }

        private bool ReadCoordinate(string text, out double value)
        {
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return true;
            }
            return _allowFullStops && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private void AddDefaultTranslation(string Tag, string Notes, string Translation)
        {
            _languageStrings.AddDefault(languageTagPrefix + Tag, Notes, Translation);
        }

        private void AddDefaultControlTranslation(Control AControl, string Notes)
        {
            AddDefaultTranslation(AControl.Name, Notes, AControl.Text);
        }

        private string Translate(string Tag)
        {
            return _languageStrings.Translate(languageTagPrefix + Tag);
        }

        private string GenericTranslate(string Tag)
        {
            return _languageStrings.GenericTranslate(Tag);
        }

        private void ControlTranslate(Control AControl)
        {
            AControl.Text = Translate(AControl.Name);
        }

        private void GenericControlTranslate(Control AControl)
        {
            AControl.Text = GenericTranslate(AControl.Name);
        }

        /// <summary>
        /// This reads the current caption and control texts, so it must run before
        /// SetLanguageStrings replaces them.
        /// </summary>
        public void AddDefaultTranslations()
        {
            AddDefaultTranslation("mappingForm", "Dialog caption", Text);
            AddDefaultControlTranslation(DownloadMapsCheckBox, "");
            AddDefaultControlTranslation(MapTypeLabel, "");
            AddDefaultControlTranslation(LanguageCodeLabel, "");
            AddDefaultControlTranslation(RegionCodeLabel, "");
            AddDefaultControlTranslation(ZoomIncrementLabel, "");
            AddDefaultControlTranslation(GoogleServerURLLabel, "");
            AddDefaultControlTranslation(MapGroupBox, "");
            AddDefaultControlTranslation(LatitudeLabel, "");
            AddDefaultControlTranslation(LongitudeLabel, "");
            AddDefaultControlTranslation(MapWidthLabel, "");
            AddDefaultControlTranslation(ShowMapButton, "");
            AddDefaultControlTranslation(DownloadMapButton, "");
            AddDefaultControlTranslation(DeleteMapButton, "");
            AddDefaultControlTranslation(ClearCacheButton, "");
            AddDefaultTranslation("coordsBad", "", "The coordinates entered don't match the required format");
            AddDefaultTranslation("downloadFailed", "", "The map could not be downloaded");
        }

        private void SetLanguageStrings()
        {
            Text = Translate("mappingForm");
            ControlTranslate(DownloadMapsCheckBox);
            ControlTranslate(MapTypeLabel);
            ControlTranslate(LanguageCodeLabel);
            ControlTranslate(RegionCodeLabel);
            ControlTranslate(ZoomIncrementLabel);
            ControlTranslate(GoogleServerURLLabel);
            ControlTranslate(MapGroupBox);
            ControlTranslate(LatitudeLabel);
            ControlTranslate(LongitudeLabel);
            ControlTranslate(MapWidthLabel);
            ControlTranslate(ShowMapButton);
            ControlTranslate(DownloadMapButton);
            ControlTranslate(DeleteMapButton);
            ControlTranslate(ClearCacheButton);

            // The buttons use generic tags without the form prefix.
            GenericControlTranslate(OkButton);
            GenericControlTranslate(EscCancelButton);
        }
    }
}
