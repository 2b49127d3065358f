using System;
using System.Management;
using System.Windows.Forms;
using System.Data.SQLite;
using BRATEVEL.BTD.Common;
using BRATEVEL.XMLClientSettings;
using System.IO.Ports;
using System.Net.Sockets;
using System.IO.Compression;

namespace CyviNo
{
    public partial class CyviNo : Form, IFormAlignment
    {
        /// <summary>
        /// Each state name pairs the reply being awaited with the command that led to it.
        /// </summary>
        private enum RawCommandStates { Idle, WaitingForConfigNoAction, WaitingForConfigAfterSetConfig, WaitingForConfigAfterSetSCF,
            WaitingForConfigAfterResetBTD, WaitingForConfigAfterSetBTDTime, WaitingForConfigAfterResetFactoryTime,
            WaitingForConfigAfterClearBTDWarningAndAlert, WaitingForDateAndTimeAfterSetBTDTime, WaitingForDateAndTimeAfterResetBTDTime,
            WaitingForConfigOrOffsetAfterGetDFOffset, WaitingForConfigAfterGetDFOffset, WaitingForDFOffsetAfterGetDFOffset,
            WaitingForUserEnteredDFOffset, WaitingForConfigAfterSetDFOffset, FTUWaitingForConfigAfterStopSampling, FTUWaitingForConfigAfterSetSCF,
            FTUWaitingForConfigAfterSetConfig, FTUWaitingForConfigAfterStartSampling, FactoryWaitingForConfigAfterSetConfig,
            FactoryWaitingForConfigAfterSetSCF, FactoryWaitingForConfigAfterSetDFOffset,
            EEPromResetWaitingForConfigAfterResetToFactoryDefaults, EEPromResetDelayingAfterResetToFactoryDefaultsConfig,
            EEPromResetWaitingForConfigAfterRequestConfig
        };

        private enum WarningBoxStates { NONE, DISTANT, VICINITY, CHARGED_RAIN, ELEC_FIELD }

        public struct StatusInfoStruct
        {
            public int system;
            public int bsStatus;
            public int uicsStatus;
            public int bcbStatus;
            public int dfStatus;
            public int wasStatus;
            public int timeStatus;
        };
    }

    public class GoogleMaps
    {
        private int mapWidthPixels;
        private int zoomLevel;

        public string MapString(double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType,
            int zoomIncrement, string regionCode, string googleServerURL, int maxWidthPixels, bool mappingAltZoomCalcs)
        {
            // Invariant culture keeps the decimal point a '.', so a comma from the local culture
            // cannot break the "lat,lng" pair in the centre parameter.
            string Latitude = latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string Longitude = longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (mappingAltZoomCalcs)
            {
                CalculateMapDimensionsAlt(latitude, mapWidthHeightMetres, zoomIncrement, maxWidthPixels);
            }
            else
            {
                CalculateMapDimensions(latitude, mapWidthHeightMetres, zoomIncrement, maxWidthPixels);
            }

            string languageString = "";
            if (languageCode != "")
                languageString = "&language=" + languageCode;

            string regionString = "";
            if (regionCode != "")
                regionString = "&region=" + regionCode;

            // The same pixel count is used for width and height, so the map is always square.
            return googleServerURL + "/maps/api/staticmap?center=" + Latitude + "," + Longitude + "&zoom=" + zoomLevel.ToString() +
                "&maptype=" + mapType + "&size=" + mapWidthPixels.ToString() + "x" + mapWidthPixels.ToString() + "&scale=2" + languageString + regionString + "&key=YOUR_GOOGLE_MAPS_API_KEY";
        }

        private void CalculateMapDimensions(double latitude, double mapWidthHeightMetres, int zoomIncrement, int maxWidthPixels)
        {
            // Limits are exclusive, so a latitude of exactly 69 gets zoom 9 and exactly 44 gets
            // zoom 10.
            if (Math.Abs(latitude) > 69)
            {
                zoomLevel = 8;
            }
            else if (Math.Abs(latitude) > 44)
            {
                zoomLevel = 9;
            }
            else
            {
                zoomLevel = 10;
            }

            // The increment is applied before the scale is worked out, so it changes the pixel
            // size as well as the zoom.
            zoomLevel += zoomIncrement;

            // Example: at zoom 10, 78261.517 / 1024 * 2 ≈ 152.85 metres per pixel, so 100000 m
            // gives about 654 pixels at the equator.
            double metersPerPixel = 78261.517 / Math.Pow(2, zoomLevel) * 2;

            double mapDimensionPixels = mapWidthHeightMetres / metersPerPixel;

            double cosLatitude = Math.Cos((Math.PI * latitude) / 180.0);

            double latitudeScale = 1.0 / cosLatitude;

            // Dividing by cos(latitude) widens the map away from the equator. At 60°, cos is 0.5,
            // so the pixel count doubles.
            mapDimensionPixels *= latitudeScale;

            mapWidthPixels = (int)mapDimensionPixels;

            // https://developers.google.com/maps/documentation/static-maps/intro

            while (mapWidthPixels > maxWidthPixels)
            {
                // Halving the pixels while dropping one zoom level keeps the same ground width,
                // because each level doubles the metres per pixel.
                mapWidthPixels = mapWidthPixels / 2;
                zoomLevel--;
            }
        }

        /// <summary>
        /// This variant ignores zoomIncrement and always starts from zoom 15.
        /// </summary>
        private void CalculateMapDimensionsAlt(double latitude, double mapWidthHeightMetres, int zoomIncrement, int maxWidthPixels)

        {
            zoomLevel = 15;

            double metersPerPixel = 78261.517 / Math.Pow(2, zoomLevel) * 2;

            double mapDimensionPixels = mapWidthHeightMetres / metersPerPixel;

            double cosLatitude = Math.Cos((Math.PI * latitude) / 180.0);

            double latitudeScale = 1.0 / cosLatitude;

            mapDimensionPixels *= latitudeScale;

            while ((int)mapDimensionPixels > maxWidthPixels)
            {
                // Halving the unrounded value truncates only once, at the end. For example, 1003
                // gives 250, where halving an int twice gives 501 and then 250.
                mapDimensionPixels = mapDimensionPixels / 2;
                zoomLevel--;
            }
            mapWidthPixels = (int)mapDimensionPixels;
        }
    }

    public partial class DirectionFinderOffset : Form
    {
        private readonly LanguageStrings _languageStrings; 
        private readonly IFormAlignment _alignToForm; 

        // Translation support
        private const string languageTagPrefix = "LWC_DFOffsetForm_";

        public DirectionFinderOffset(LanguageStrings languageStrings)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
        }

        /// <summary>
        /// NumericUpDown throws if currentValue lies outside its Minimum and Maximum of -180 to
        /// 180.
        /// </summary>
        public DirectionFinderOffset(LanguageStrings languageStrings, IFormAlignment alignToForm, int currentValue)
        {
            InitializeComponent();
            _languageStrings = languageStrings;
            _alignToForm = alignToForm;

            DirectionFinderOffsetValue.Value = currentValue;
        }

        private void DirectionFinderOffsetForm_Load(object sender, EventArgs e)
        {
            // Only the three-argument constructor sets an alignment form. Otherwise the dialog
            // keeps its default position.
            if (_alignToForm != null)
                _alignToForm.CentreMe(this);
            SetLanguageStrings(); 
        }

        public int NewOffset
        {
            get { return (int)DirectionFinderOffsetValue.Value; }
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
        /// This reads the current caption, so it must run before SetLanguageStrings replaces Text.
        /// </summary>
        public void AddDefaultTranslations()
        {
            AddDefaultTranslation("dfOffsetForm", "Dialog caption", Text);
        }

        private void SetLanguageStrings()
        {
            Text = Translate("dfOffsetForm");

            // The buttons use generic tags without the form prefix.
            GenericControlTranslate(OkButton);
            GenericControlTranslate(EscCancelButton);
        }
    }
}
