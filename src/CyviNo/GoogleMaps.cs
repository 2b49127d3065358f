/*
 * Builds a Google Static Maps request URL for a square map centred on a point and covering a given
 * ground width. MapString first runs one of two sizing routines, which set the zoom level and
 * pixel width fields that it then reads into the URL, so it must call them before building the
 * string.
 */
using System;

namespace CyviNo
{
    public class GoogleMaps
    {
        /// <summary>
        /// Both fields are written by a sizing routine on every MapString call and hold only that
        /// call's result; the width is used for both sides.
        /// </summary>
        private int mapWidthPixels;
        private int zoomLevel;

        public string MapString(double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType,
            int zoomIncrement, string regionCode, string googleServerURL, int maxWidthPixels, bool mappingAltZoomCalcs)
        {
            // The invariant culture always gives a '.' decimal point, so the comma between
            // latitude and longitude stays unambiguous.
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
            // An empty code leaves the parameter out of the URL.
            if (languageCode != "")
                languageString = "&language=" + languageCode;

            string regionString = "";
            if (regionCode != "")
                regionString = "&region=" + regionCode;

            return googleServerURL + "/maps/api/staticmap?center=" + Latitude + "," + Longitude + "&zoom=" + zoomLevel.ToString() +
                "&maptype=" + mapType + "&size=" + mapWidthPixels.ToString() + "x" + mapWidthPixels.ToString() + "&scale=2" + languageString + regionString + "&key=YOUR_GOOGLE_MAPS_API_KEY";
        }

        private void CalculateMapDimensions(double latitude, double mapWidthHeightMetres, int zoomIncrement, int maxWidthPixels)
        {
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

            zoomLevel += zoomIncrement;

            // At zoom 10 this is 78261.517 / 1024 * 2 ≈ 152.85 m per pixel, so a 10000 m map is
            // about 65 pixels wide at the equator.
            double metersPerPixel = 78261.517 / Math.Pow(2, zoomLevel) * 2;

            double mapDimensionPixels = mapWidthHeightMetres / metersPerPixel;

            double cosLatitude = Math.Cos((Math.PI * latitude) / 180.0);

            double latitudeScale = 1.0 / cosLatitude;

            // Dividing by cos(latitude) widens the image at higher latitudes: at 60° the 65 pixels
            // become about 130.
            mapDimensionPixels *= latitudeScale;

            mapWidthPixels = (int)mapDimensionPixels;

            // https://developers.google.com/maps/documentation/static-maps/intro

            while (mapWidthPixels > maxWidthPixels)
            {
                // Halving the width while lowering zoom by one keeps roughly the same ground
                // width. For example, 1300 pixels with a limit of 640 becomes 650 and then 325,
                // and the zoom drops by 2.
                mapWidthPixels = mapWidthPixels / 2;
                zoomLevel--;
            }
        }

        private void CalculateMapDimensionsAlt(double latitude, double mapWidthHeightMetres, int zoomIncrement, int maxWidthPixels)

        {
            zoomLevel = 15;

            double metersPerPixel = 78261.517 / Math.Pow(2, zoomLevel) * 2;

            double mapDimensionPixels = mapWidthHeightMetres / metersPerPixel;

            double cosLatitude = Math.Cos((Math.PI * latitude) / 180.0);

            double latitudeScale = 1.0 / cosLatitude;

            mapDimensionPixels *= latitudeScale;

            // This starts from zoom 15 and halves the unrounded value, truncating it only once at
            // the end.
            while ((int)mapDimensionPixels > maxWidthPixels)
            {
                mapDimensionPixels = mapDimensionPixels / 2;
                zoomLevel--;
            }
            mapWidthPixels = (int)mapDimensionPixels;
        }
    }
}
