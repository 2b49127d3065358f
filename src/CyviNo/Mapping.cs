/*
 * Shows a map image in a PictureBox for a given centre, width, language and map type. It reuses
 * PNG files kept in a "Map Files" folder, which are listed in an INI-style index named "Cache
 * Index.txt". LoadMap compares each request with the last one it handled and does nothing when
 * they are equal. Otherwise it looks the request up with CacheFindFile, then either loads the file
 * from disk, downloads a map through GoogleMaps.MapString and PictureBox.Load, or falls back to a
 * bundled blank image. Downloads are saved by SaveMapAndCache and recorded by CacheAdd, stale or
 * unreadable entries are removed by CacheDeleteOldMap, and the PictureBox Tag is set to "Map" or
 * "Blank" to say which kind of image is showing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace CyviNo
{
    public class Mapping
    {
        /// <summary>
        /// Display target for every load; each load replaces its Image and Tag and then invalidates
        /// it.
        /// </summary>
        private PictureBox _flashMapPictureBox;
        /// <summary>
        /// Set by the constructor to the "Map Files" subfolder, which holds both the PNG files and
        /// the index file.
        /// </summary>
        private string _mapFilesFolderPath = "";
        /// <summary>
        /// When false, maps come only from disk, and index entries whose files are missing or
        /// unreadable are left in place.
        /// </summary>
        private bool _downLoadMaps = true;
        /// <summary>
        /// Age in whole days at which a cached map is downloaded again; with 10, a map saved 10 or
        /// more days ago is refreshed.
        /// </summary>
        private int _cachedMapExpireDays = 10;

        /// <summary>
        /// Parameters of the last request LoadMap acted on; a new request equal in all six is
        /// skipped. ClearMapInfo resets them to zeros and empty strings, so a request with exactly
        /// those values is also skipped.
        /// </summary>
        private double _latitude;
        private double _longitude;
        private double _mapWidthHeightMetres;
        private string _language;
        private string _languageCode;
        private string _mapType;
        /// <summary>
        /// These three are passed to MapString on every download. Changing them does not reset the
        /// remembered request, so the map is only fetched again when a request parameter also
        /// changes or ClearMapInfo is called.
        /// </summary>
        public int ZoomIncrement { get; set; } = 0;
        public string RegionCode { get; set; } = "";
        public string GoogleServerURL { get; set; } = "";

        /// <summary>
        /// Passed through unchanged to MapString; this class does not read them otherwise.
        /// </summary>
        private int _maxWidthPixels = 0;
        private bool _altZoomCalcs = false;

        public Mapping(PictureBox flashMapPictureBox, string extraFilesPath, bool downLoadMaps, int cachedMapExpireDays, int zoomIncrement, string regionCode, string googleServerURL, int maxWidthPixels, bool altZoomCalcs)
        {
            _flashMapPictureBox = flashMapPictureBox;
            // Creates the cache folder if it is missing, so that later index and image writes have
            // a place to go.
            if (Directory.Exists(Path.Combine(extraFilesPath, "Map Files")) == false)
            {
                Directory.CreateDirectory(Path.Combine(extraFilesPath, "Map Files"));
            }
            _mapFilesFolderPath = Path.Combine(extraFilesPath, "Map Files");
            _downLoadMaps = downLoadMaps;
            _cachedMapExpireDays = cachedMapExpireDays;
            ZoomIncrement = zoomIncrement;
            RegionCode = regionCode;
            GoogleServerURL = googleServerURL;
            _maxWidthPixels = maxWidthPixels;
            _altZoomCalcs = altZoomCalcs;
            // Starts with cleared parameters so that the first LoadMap with a non-default request
            // does the full lookup.
            ClearMapInfo();
        }

        public bool DownloadMaps
        {
            get
            {
                return _downLoadMaps;
            }
            set
            {
                _downLoadMaps = value;
                // Switching mode clears the remembered request, so the next LoadMap runs the
                // lookup again under the new mode instead of keeping the map chosen under the old
                // one.
                ClearMapInfo();
            }
        }

        /// <summary>
        /// Forgets the last request, so the next LoadMap looks it up again even if it matches the
        /// map already on screen.
        /// </summary>
        public void ClearMapInfo()
        {
            _latitude = 0;
            _longitude = 0;
            _mapWidthHeightMetres = 0;
            _language = "";
            _languageCode = "";
            _mapType = "";
        }

        /// <summary>
        /// Returns false only when a download was attempted and failed. An unchanged request, a
        /// cache hit, or a disk-only load that finds nothing all return true. generateInMiles only
        /// affects the saved file name, so it is not part of the change check.
        /// </summary>
        public bool LoadMap(double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType, bool generateInMiles)
        {
            // Each parameter is compared exactly, including the doubles, so any change in position
            // counts as a new request.
            if (latitude != _latitude || longitude != _longitude || mapWidthHeightMetres != _mapWidthHeightMetres || language != _language || languageCode != _languageCode || mapType != _mapType)
            {
                Console.WriteLine("Map params changed");

                // The request is remembered before loading. Repeating it after a failed download
                // therefore does nothing until ClearMapInfo is called or a parameter changes.
                _latitude = latitude;
                _longitude = longitude;
                _mapWidthHeightMetres = mapWidthHeightMetres;
                _language = language;
                _languageCode = languageCode;
                _mapType = mapType;

                // See if the map is in the cache
                DateTime cacheFileDate;
                // CacheFindFile reports DateTime.MinValue for an entry with a blank date, which
                // the expiry test below treats as never expiring, and UtcNow when nothing matched.
                // With 10 days configured, an entry saved 10 days and 1 hour ago is downloaded
                // again. If that download fails, the old file is shown and false is returned; if
                // it succeeds, the old file and entry are removed before the new one is saved.
                string cachedFileName = CacheFindFile(latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType, out cacheFileDate);

                // If not DL maps then load only from the cache
                if (_downLoadMaps == false)
                {
                    // With downloads off and no index match, cachedFileName is empty and the
                    // combined path is the folder itself. File.Exists is false for a folder, so
                    // the blank map is shown.
                    LoadMapFromCache(cachedFileName);
                }
                // Else map isn't in the cache
                else if (cachedFileName == "")
                {
                    // Try load it from the Internet
                    string newMapURL = LoadMapFromInternet(latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType);

                    // If load map from Internet failed
                    if (newMapURL == "")
                    {
                        // Load blank map
                        LoadBlankMap();

                        // Return that the map didn't load
                        return false;
                    }

                    // Else map loaded from Internet ok

                    // Save to disk and add to the cache
                    SaveMapAndCache(latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType, newMapURL, generateInMiles);
                }

                // Else map is in the cache but is too old (to need refreshing)
                else if (cacheFileDate != DateTime.MinValue && (DateTime.UtcNow - cacheFileDate) >= new TimeSpan(_cachedMapExpireDays, 0, 0, 0))
                {
                    // Try load it from the Internet
                    string newMapURL = LoadMapFromInternet(latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType);

                    // If load failed
                    if (newMapURL == "")
                    {
                        // Use the old version
                        LoadMapFromCache(cachedFileName);

                        // Return that the map didn't load
                        return false;
                    }

                    // Else map loaded from Internet ok

                    // Remove the old map
                    CacheDeleteOldMap(cachedFileName);

                    // Save to disk and add to the cache
                    SaveMapAndCache(latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType, newMapURL, generateInMiles);
                }
                // Else map is in the cache
                else
                {
                    // Load it from the cache
                    LoadMapFromCache(cachedFileName);
                }
            }

            // Reached for unchanged requests and for each successful or disk-only branch above.
            return true;
        }

        // Note: this delete should match the map cache params of LoadMap
        public void DeleteMapFromCacheParams(double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType)
        {
            // Try to FIND it in the cache
            DateTime cacheFileDate;
            // Uses the same matching rules as LoadMap, so the entry removed is the one LoadMap
            // would have used.
            string cachedFileName = CacheFindFile(latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType, out cacheFileDate);

            if (cachedFileName != "")
            {
                CacheDeleteOldMap(cachedFileName);
            }

            // Clearing makes the next LoadMap with the same request look it up again instead of
            // treating it as already shown.
            ClearMapInfo();
        }

        // Note: this load should match the map cache params of LoadMap
        public void LoadMapFromCacheParams(double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType)
        {
            // See if the map is in the cache without downloading a new map anyhow
            DateTime cacheFileDate;
            // Ignores the download setting and the entry's age, so a found entry is shown even
            // where LoadMap would refresh it.
            string cachedFileName = CacheFindFile(latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType, out cacheFileDate);

            if (cachedFileName != "")
            {
                LoadMapFromCache(cachedFileName);
            }
            else
            {
                LoadBlankMap();
                // Only the miss path clears the remembered request; a hit leaves the previous
                // request in place for LoadMap's next comparison.
                ClearMapInfo();
            }
        }

        private string LoadMapFromInternet(double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType)
        {
            GoogleMaps googleMaps = new GoogleMaps();
            string newMapURL = googleMaps.MapString(latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType, ZoomIncrement, RegionCode, GoogleServerURL, _maxWidthPixels, _altZoomCalcs);
            // An empty string from MapString means no URL was built, and nothing is fetched.
            if (newMapURL == "")
            {
                return "";
            }

            try
            {
                Console.WriteLine("Map loaded from internet");
                // PictureBox.Load fetches the URL synchronously; a network or decode error lands
                // in the catch and gives an empty string.
                _flashMapPictureBox.Load(newMapURL);
                _flashMapPictureBox.Tag = "Map";
                // Have to make a copy of the image as I don't know what stops it saving otherwise
                using (Image tempImage = _flashMapPictureBox.Image)
                {
                    // The downloaded image is copied into a new Bitmap and the original is
                    // disposed, so the PictureBox holds a standalone bitmap that SaveMapAndCache
                    // later writes out.
                    Bitmap newBitmap = new Bitmap(tempImage);
                    _flashMapPictureBox.Image = newBitmap;
                }

                _flashMapPictureBox.Invalidate();
            }
            catch
            {
                return "";
            }
            return newMapURL;
        }

        /// <summary>
        /// Returns false only when the file is missing; a load exception shows the blank map but
        /// still returns true. No caller in this class uses the result.
        /// </summary>
        private bool LoadMapFromCache(string cacheFileName)
        {
            string cacheFullPath = Path.Combine(_mapFilesFolderPath, cacheFileName);
            // An empty file name gives the folder path, which File.Exists reports as false.
            if (File.Exists(cacheFullPath) == false)
            {
                // Load blank map
                LoadBlankMap();

                // If DL maps
                if (_downLoadMaps == true)
                {
                    // Remove the bad entry from the cache
                    CacheDeleteOldMap(cacheFileName);
                }

                return false;
            }

            try
            {
                // Image.FromFile keeps the file locked while the image lives. Copying it into a
                // new Bitmap and disposing the original releases the lock, so CacheDeleteOldMap
                // and ClearCacheFolder can later remove the file.
                using (Image tempImage = Image.FromFile(cacheFullPath))
                {
                    Console.WriteLine("Map loaded from cache");

                    Bitmap newBitmap = new Bitmap(tempImage);

                    _flashMapPictureBox.Image = newBitmap;

                    // Label contents to say the map is showing
                    _flashMapPictureBox.Tag = "Map";
                }
                // Note: Have to make a copy of the image as I don't know what stops it saving otherwise

                _flashMapPictureBox.Invalidate();
            }
            catch
            {
                // If DL maps
                if (_downLoadMaps == true)
                {
                    // Remove the bad entry from the cache
                    CacheDeleteOldMap(cacheFileName);
                }
                // Load blank map
                LoadBlankMap();
            }

            return true;
        }

        public void LoadBlankMap()
        {
            Console.WriteLine("Blank map loaded");
            // Bundled resource image used whenever no map can be shown; the "Blank" tag lets other
            // code tell it apart from a real map.
            _flashMapPictureBox.Image = global::CyviNo.Properties.Resources.BlankMap;
            _flashMapPictureBox.Tag = "Blank";
            _flashMapPictureBox.Invalidate();
        }

        /// <summary>
        /// Saves whatever image the PictureBox holds, so it must run right after
        /// LoadMapFromInternet has set that image. Any failure is swallowed, and because the index
        /// entry is written after the file, a failed save adds no entry.
        /// </summary>
        private void SaveMapAndCache(double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType, string mapURL, bool generateInMiles)
        {
            try
            {
                // Timestamp taken before the save; CacheAdd writes it in sortable UTC form for the
                // expiry check.
                DateTime cacheFileDate = DateTime.UtcNow;

                string localFileName = "";
                string localFilePath = "";

                // Try with a post pended map number until it works (except first which is number 1)
                int tempNum = 0;
                // Builds names of the form "Map Width <n>km Type <type>.png" (or Miles) from the
                // width truncated to whole metres. The first try has no suffix, then "-2", "-3"
                // and so on are tried until a name not on disk is found. Names only need to be
                // unique, because lookups go through the index rather than the name.
                do
                {
                    tempNum++;
                    if (generateInMiles == true)
                    {
                        localFileName = "Width " + CyviNo.MToMilesInt((int)mapWidthHeightMetres).ToString(CultureInfo.InvariantCulture) + "Miles";
                    }
                    else
                    {
                        localFileName = "Width " + CyviNo.MToKmInt((int)mapWidthHeightMetres).ToString(CultureInfo.InvariantCulture) + "km";
                    }
                    localFileName = "Map" + " " + localFileName + " " + "Type " + mapType;
                    if (tempNum > 1)
                    {
                        localFileName = localFileName + "-" + tempNum.ToString(CultureInfo.InvariantCulture);
                    }
                    localFileName = localFileName + ".png";
                    localFilePath = Path.Combine(_mapFilesFolderPath, localFileName);
                }
                while (File.Exists(localFilePath) == true);

                _flashMapPictureBox.Image.Save(localFilePath);

                // Add it to the cache
                CacheAdd(localFileName, cacheFileDate, latitude, longitude, mapWidthHeightMetres, language, languageCode, mapType, mapURL);
            }
            catch
            {
                // Do nothing ('cause it might be just disk space problems)
            }
        }

        /// <summary>
        /// Returns the file-name key of the first matching row in [Files] order, with that row's
        /// date in the out value. Returns an empty string with UtcNow when nothing matches or the
        /// index version is not "1".
        /// </summary>
        private string CacheFindFile(double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType, out DateTime cacheFileDateField)
        {
            // Field positions in a row as written by CacheAdd: date, latitude, longitude, width,
            // language, language code, map type, and quoted URL.
            const int RefreshCacheFromDateTimeCol = 0;
            const int RefreshCacheFromLatitudeCol = 1;
            const int RefreshCacheFromLongitudeCol = 2;
            const int RefreshCacheMapWidthCol = 3;
            const int RefreshCacheForLanguageCol = 4;
            const int RefreshCacheForLanguageCodeCol = 5;
            const int RefreshCacheMapTypeCol = 6;
            const int RefreshCacheMapURLActualNotCheckedCol = 7;

            using (BRATEVEL.Common.UTFIniFile theIni = new BRATEVEL.Common.UTFIniFile(Path.Combine(_mapFilesFolderPath, "Cache Index.txt"), System.Text.Encoding.UTF8))
            {
                // Get the version number
                string cacheIndexVersion = theIni.ReadString("Version", "Cache Index Version", "1", true);
                // A missing version key reads as the default "1"; any other version makes the
                // whole index be ignored.
                if (cacheIndexVersion != "1")
                {
                    cacheFileDateField = DateTime.UtcNow;
                    return "";
                }

                foreach (string theKey in theIni.ReadKeys("Files"))
                {
                    // Split the params
                    string[] fileElems = theIni.ReadString("Files", theKey, "", false).Split(new char[] { ',' }, 8); // don't reloadINIFile
                    // Splitting into at most 8 parts keeps any commas inside the quoted URL in the
                    // last field; rows with fewer fields are skipped.
                    if (fileElems.Length == 8)
                    {
                        // DateTime
                        string tempString = fileElems[RefreshCacheFromDateTimeCol].Trim();
                        // A blank date gives DateTime.MinValue, which LoadMap's expiry test treats
                        // as never expiring.
                        if (tempString == "")
                        {
                            // Set the file date field so it will display as N/A
                            cacheFileDateField = DateTime.MinValue;
                        }
                        else
                        {
                            // Dates must follow the "s" pattern (yyyy-MM-ddTHH:mm:ss) with a
                            // trailing Z, as CacheAdd writes them. The Z is removed before the
                            // exact parse, and any other form skips the row.
                            if (tempString.EndsWith("Z") == false)
                            {
                                continue;
                            }

                            tempString = tempString.Substring(0, tempString.Length - 1);

                            if (!DateTime.TryParseExact(tempString, "s", System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out cacheFileDateField))
                            {
                                continue;
                            }
                        }

                        // Latitude
                        double iniLatitude;
                        // Numbers are parsed with the invariant culture to match how CacheAdd
                        // writes them; a row that fails any parse is skipped.
                        if (double.TryParse(fileElems[RefreshCacheFromLatitudeCol], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iniLatitude) == false)
                        {
                            continue;
                        }

                        // Longitude
                        double iniLongitude;
                        if (double.TryParse(fileElems[RefreshCacheFromLongitudeCol], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iniLongitude) == false)
                        {
                            continue;
                        }

                        // Map Width
                        double mapWidthMetres;
                        if (double.TryParse(fileElems[RefreshCacheMapWidthCol], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out mapWidthMetres) == false)
                        {
                            continue;
                        }

                        //
                        // Check the params are a match
                        //

                        // Language, strip CSV newlines out of the params first
                        string iniLanguage = fileElems[RefreshCacheForLanguageCol].Trim();

                        // Language Code, strip CSV newlines out of the params first
                        string iniLanguageCode = fileElems[RefreshCacheForLanguageCodeCol].Trim();

                        // Map Type, strip CSV newlines out of the params first
                        string iniMapType = fileElems[RefreshCacheMapTypeCol].Trim();


                        // The URL is unquoted but never compared, so it plays no part in matching.
                        string iniMapURL = UnQuoteRFC4180(fileElems[RefreshCacheMapURLActualNotCheckedCol]);

                        // Position and width must equal the request exactly. A blank stored
                        // language or map type matches any request, while the language code must
                        // always match. The requested strings are stripped of quotes and commas
                        // first because CacheAdd stored them that way.
                        if (iniLatitude == latitude
                            && iniLongitude == longitude
                            && mapWidthMetres == mapWidthHeightMetres
                            && (iniLanguage == "" || iniLanguage == StripQuotesAndCommas(language))
                            && (iniLanguageCode == StripQuotesAndCommas(languageCode))
                            && (iniMapType == "" || iniMapType == StripQuotesAndCommas(mapType)))
                        {
                            return theKey;
                        }
                    }
                }
            }

            // Not found
            cacheFileDateField = DateTime.UtcNow;
            return "";
        }

        /// <summary>
        /// Adds or overwrites the [Files] entry keyed by the file name, as one comma-separated row
        /// that CacheFindFile can split back into eight fields.
        /// </summary>
        private void CacheAdd(string newCachedFileName, DateTime cacheFileDate, double latitude, double longitude, double mapWidthHeightMetres, string language, string languageCode, string mapType, string mapURL)
        {
            // Open the Index file
            using (BRATEVEL.Common.UTFIniFile theIni = new BRATEVEL.Common.UTFIniFile(Path.Combine(_mapFilesFolderPath, "Cache Index.txt"), System.Text.Encoding.UTF8))
            {
                // Get the version number
                string cacheIndexVersion = theIni.ReadString("Version", "Cache Index Version", "1", true);
                theIni.Flush();
                // If the version is not "1", nothing is written, and the PNG just saved stays on
                // disk with no index entry.
                if (cacheIndexVersion != "1")
                {
                    return;
                }

                // Column headings: Time=DateTime;Latitude;Longitude;Map Width(m);Language;Language Code;Map Type;Map URL
                string cacheFileDateText = cacheFileDate.ToString("s") + "Z";

                // Strip out any API key
                int tempPos = mapURL.IndexOf("&key=");
                // Everything from "&key=" onward is replaced by fixed placeholder text, so the key
                // value is not written. A URL without "&key=" is stored as an empty field.
                if (tempPos >= 0)
                {
                    mapURL = mapURL.Substring(0, tempPos) + "&key=<Your API key>";
                }
                else
                {
                    mapURL = "";
                }

                // Quotes and commas are stripped from the three text fields so they cannot shift
                // the field count. The URL goes last and is always quoted, and the 8-way split
                // keeps any commas inside it.
                theIni.WriteString("Files", newCachedFileName, cacheFileDateText
                                    + "," + latitude.ToString(CultureInfo.InvariantCulture)
                                    + "," + longitude.ToString(CultureInfo.InvariantCulture)
                                    + "," + mapWidthHeightMetres.ToString(CultureInfo.InvariantCulture)
                                    + "," + StripQuotesAndCommas(language)
                                    + "," + StripQuotesAndCommas(languageCode)
                                    + "," + StripQuotesAndCommas(mapType)
                                    + "," + QuoteRFC4180Always(mapURL));
            }
        }

        /// <summary>
        /// Doubles inner quotes and wraps the result in quotes, so a"b becomes "a""b".
        /// </summary>
        private string QuoteRFC4180Always(string unquoted)
        {
            return "\"" + unquoted.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// After trimming, removes only one outer pair of quotes and leaves doubled inner quotes as
        /// they are. Input without that pair is returned as given, untrimmed.
        /// </summary>
        private string UnQuoteRFC4180(string maybeQuoted)
        {
            string trimmedInput = maybeQuoted.Trim();

            if (trimmedInput.StartsWith("\"") && maybeQuoted.TrimEnd().EndsWith("\""))
            {
                return trimmedInput.Substring(1, trimmedInput.Length - 2);
            }
            else
            {
                return maybeQuoted;
            }
        }

        /// <summary>
        /// For example, en,GB becomes enGB. It is used both when writing and when matching, so the
        /// two sides compare equal.
        /// </summary>
        private string StripQuotesAndCommas(string value)
        {
            // Strip any quotes
            // Strip any commas
            return value.Replace("\"", "").Replace(",", "");
        }

        /// <summary>
        /// Removes the index entry first, then the file; a file that cannot be deleted stays on
        /// disk with no entry.
        /// </summary>
        private void CacheDeleteOldMap(string oldCacheFileName)
        {
            // Open the Index file
            using (BRATEVEL.Common.UTFIniFile theIni = new BRATEVEL.Common.UTFIniFile(Path.Combine(_mapFilesFolderPath, "Cache Index.txt"), System.Text.Encoding.UTF8))
            {
                theIni.RemoveKey("Files", oldCacheFileName);
            }

            try
            {
                File.Delete(Path.Combine(_mapFilesFolderPath, oldCacheFileName));
            }
            catch (Exception)
            {
                // Ignore errors
            }
        }

        // Force refresh of everything
        public void ClearCacheFolder()
        {
            // Deletes each top-level file in the folder, including Cache Index.txt, skipping any
            // that cannot be deleted; subfolders are left alone. The remembered request is not
            // cleared here, so an identical LoadMap call is still skipped.
            foreach (string tempFileName in Directory.GetFiles(_mapFilesFolderPath))
            {
                try
                {
                    File.Delete(tempFileName);
                }
                catch (Exception)
                {
                    // Ignore errors
                }
            }
        }

        public void RefreshPictureBox()
        {
            // Refresh repaints at once, unlike the Invalidate calls used after each load, which
            // only queue a repaint.
            _flashMapPictureBox.Refresh();
        }
    }
}
