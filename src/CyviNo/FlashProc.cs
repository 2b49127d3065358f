using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace CyviNo
{
    /// <summary>
    /// Keeps the recent lightning flashes and draws them on the flash map: the range rings, the
    /// direction regions with their counts and the flashes themselves, each fading out over the
    /// flash display time. It also fills the flash count labels under the map.
    /// </summary>
    /// <remarks>
    /// Distances are in decametres, as the detector sends them and as the ranges are held, so no
    /// unit conversion is needed here. The map image covers twice the distant range, so the
    /// distant ring is the edge of the (square) flash map. Directions are bearings in degrees
    /// clockwise from north; a flash whose direction is outside 0 to 360, or any flash while no
    /// direction finder is fitted, has no direction.
    /// </remarks>
    public class FlashProc
    {
        // Region bands, in the order of the range rings from the centre out
        private const int BandOverhead = 0;
        private const int BandVicinity = 1;
        private const int BandDistant = 2;

        // Eight direction regions per band, each 45 degrees wide, the first centred on north
        private const int Directions = 8;
        private const float DirectionSweep = 360.0f / Directions;

        // Size in pixels of the mark drawn for a flash
        private const int FlashMarkSize = 8;

        private readonly CyviNo _form;

        // Flashes not yet older than the flash display time
        private readonly List<CyviNo.FlashInfoStruct> _flashes = new List<CyviNo.FlashInfoStruct>();

        // Which direction regions hold flashes, and the flashes with no direction in each band
        private CyviNo.DFRegionStruct _dfRegions;

        // Flash counts per band and direction region (index Directions is the count of the band's
        // flashes with no direction)
        private readonly int[,] _regionCounts = new int[3, Directions + 1];

        // Flashes shown in the overhead band
        private int _overheadCount;

        // The engineering tab check boxes picking the regions FakeFlashes puts flashes in, by band
        // and direction (only the vicinity and distant bands have them)
        private CheckBox[,] _fakeFlashCheckBoxes;

        // Ranges (decametres) and map size the regions were last worked out for
        private int _ohRange;
        private int _vRange;
        private int _dRange;
        private int _mapWidth;
        private bool _connected;

        // Ring radii in pixels, by band
        private readonly float[] _ringRadius = new float[3];

        // Outlines of the vicinity and distant bands, of their direction regions, and the region centres
        private readonly GraphicsPath[] _bandPaths = new GraphicsPath[3];
        private readonly GraphicsPath[,] _regionPaths = new GraphicsPath[3, Directions];
        private readonly PointF[,] _regionCentres = new PointF[3, Directions];

        /// <summary>
        /// Creates the flash processing for the main form's flash map and count labels
        /// </summary>
        /// <param name="form">The main form</param>
        public FlashProc(CyviNo form)
        {
            _form = form;
        }

        /// <summary>
        /// Clears the direction regions and ties the engineering tab's direction check boxes to
        /// the regions that FakeFlashes fills
        /// </summary>
        public void InitDFRegions()
        {
            _dfRegions = new CyviNo.DFRegionStruct();
            Array.Clear(_regionCounts, 0, _regionCounts.Length);

            // Direction order: N, NE, E, SE, S, SW, W, NW
            _fakeFlashCheckBoxes = new CheckBox[3, Directions];
            _fakeFlashCheckBoxes[BandVicinity, 0] = _form.NorthCheckBox;
            _fakeFlashCheckBoxes[BandVicinity, 1] = _form.NorthEastCheckBox;
            _fakeFlashCheckBoxes[BandVicinity, 2] = _form.EastCheckBox;
            _fakeFlashCheckBoxes[BandVicinity, 3] = _form.SouthEastCheckBox;
            _fakeFlashCheckBoxes[BandVicinity, 4] = _form.SoutCheckBox;
            _fakeFlashCheckBoxes[BandVicinity, 5] = _form.SouthWestCheckBox;
            _fakeFlashCheckBoxes[BandVicinity, 6] = _form.WestCheckBox;
            _fakeFlashCheckBoxes[BandVicinity, 7] = _form.NorthWestCheckBox;
            _fakeFlashCheckBoxes[BandDistant, 0] = _form.DistantNorthCheckBox;
            _fakeFlashCheckBoxes[BandDistant, 1] = _form.DistantNorthEastCheckBox;
            _fakeFlashCheckBoxes[BandDistant, 2] = _form.DistantEastCheckBox;
            _fakeFlashCheckBoxes[BandDistant, 3] = _form.DistantSouthEastCheckBox;
            _fakeFlashCheckBoxes[BandDistant, 4] = _form.DistantSouthCheckBox;
            _fakeFlashCheckBoxes[BandDistant, 5] = _form.DistantSouthWestCheckBox;
            _fakeFlashCheckBoxes[BandDistant, 6] = _form.DistantWestCheckBox;
            _fakeFlashCheckBoxes[BandDistant, 7] = _form.DistantNorthWestCheckBox;
        }

        /// <summary>
        /// Works out the range rings and direction regions for the detector's ranges and the size
        /// of the flash map
        /// </summary>
        /// <param name="btdInfo">Detector configuration (ranges in decametres)</param>
        /// <param name="flashMap">The flash map picture box</param>
        /// <param name="connected">True if the detector is connected</param>
        public void CalcRegions(CyviNo.BTDInfoStruct btdInfo, PictureBox flashMap, bool connected)
        {
            _ohRange = btdInfo.ohRange;
            _vRange = btdInfo.vRange;
            _dRange = btdInfo.dRange;
            _connected = connected;
            BuildRegions(flashMap.Width);
        }

        /// <summary>
        /// Adds a flash to the map and counts
        /// </summary>
        /// <param name="flash">The flash, with the detector's time</param>
        public void AddFlash(CyviNo.FlashInfoStruct flash)
        {
            _flashes.Add(flash);
            _form.FlashMapPictureBox.Invalidate();
        }

        /// <summary>
        /// Removes every flash from the map and counts
        /// </summary>
        public void ClearFlashHistory()
        {
            _flashes.Clear();
            _form.FlashMapPictureBox.Invalidate();
        }

        /// <summary>
        /// Adds a flash now in each direction region ticked on the engineering tab,
        /// or when none is ticked, one in every region, one overhead and one with no direction in
        /// each band, so the map can be checked without lightning
        /// </summary>
        public void FakeFlashes()
        {
            if (_dRange <= 0)
            {
                return;
            }

            DateTime now = _form.PCTime();
            bool anyTicked = false;
            for (int band = BandVicinity; band <= BandDistant; band++)
            {
                for (int direction = 0; direction < Directions; direction++)
                {
                    if (_fakeFlashCheckBoxes != null && _fakeFlashCheckBoxes[band, direction].Checked)
                    {
                        anyTicked = true;
                        AddFakeFlash(now, band, (int)(direction * DirectionSweep));
                    }
                }
            }

            if (anyTicked == false)
            {
                AddFakeFlash(now, BandOverhead, 0);
                for (int band = BandOverhead; band <= BandDistant; band++)
                {
                    AddFakeFlash(now, band, -1);
                }
                for (int band = BandVicinity; band <= BandDistant; band++)
                {
                    for (int direction = 0; direction < Directions; direction++)
                    {
                        AddFakeFlash(now, band, (int)(direction * DirectionSweep));
                    }
                }
            }
        }

        /// <summary>
        /// Draws the range rings, direction regions, region counts and flashes on the flash map,
        /// drops flashes older than the display time and fills the count labels
        /// </summary>
        /// <param name="width">Width of the (square) flash map in pixels</param>
        /// <param name="e">Paint arguments of the flash map</param>
        /// <param name="btdInfo">Detector configuration</param>
        /// <param name="flashDisplayTime">Minutes a flash is shown for</param>
        /// <param name="alert">True if the alert is active</param>
        /// <param name="warning">True if the warning is active</param>
        /// <param name="connected">True if the detector is connected</param>
        public void DrawLines(int width, PaintEventArgs e, ref CyviNo.BTDInfoStruct btdInfo, int flashDisplayTime, bool alert, bool warning, bool connected)
        {
            if (width != _mapWidth || btdInfo.ohRange != _ohRange || btdInfo.vRange != _vRange || btdInfo.dRange != _dRange || connected != _connected)
            {
                _ohRange = btdInfo.ohRange;
                _vRange = btdInfo.vRange;
                _dRange = btdInfo.dRange;
                _connected = connected;
                BuildRegions(width);
            }

            DateTime now = _form.PCTime();
            TimeSpan displayTime = TimeSpan.FromMinutes(Math.Max(flashDisplayTime, 1));
            CountFlashes(now, displayTime, btdInfo.dfFitted);

            // With no detector the map shows the disconnected picture only
            if (!connected || _dRange <= 0)
            {
                return;
            }

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float centre = width / 2.0f;

            DrawRegions(g, centre);

            // Rings: the overhead ring shows the alert, the outer rings show the warning
            using (Pen ringPen = new Pen(Color.Black, 1))
            using (Pen alertPen = new Pen(Color.Red, 3))
            using (Pen warningPen = new Pen(Color.Orange, 3))
            {
                DrawRing(g, centre, _ringRadius[BandOverhead], alert ? alertPen : ringPen);
                DrawRing(g, centre, _ringRadius[BandVicinity], warning ? warningPen : ringPen);
                DrawRing(g, centre, _ringRadius[BandDistant], warning ? warningPen : ringPen);

                // Lines between the direction regions, only when directions are known
                if (btdInfo.dfFitted)
                {
                    for (int direction = 0; direction < Directions; direction++)
                    {
                        double bearing = (direction + 0.5) * DirectionSweep;
                        g.DrawLine(ringPen, MapPoint(centre, _ringRadius[BandOverhead], bearing), MapPoint(centre, _ringRadius[BandDistant], bearing));
                    }
                }
            }

            DrawFlashes(g, centre, now, displayTime, btdInfo.dfFitted);
        }

        // Works out the ring radii and region outlines for the stored ranges and the map width
        private void BuildRegions(int width)
        {
            _mapWidth = width;
            for (int band = 0; band < 3; band++)
            {
                _ringRadius[band] = 0;
                _bandPaths[band]?.Dispose();
                _bandPaths[band] = null;
                for (int direction = 0; direction < Directions; direction++)
                {
                    _regionPaths[band, direction]?.Dispose();
                    _regionPaths[band, direction] = null;
                }
            }

            if (_dRange <= 0 || width <= 0)
            {
                return;
            }

            // The distant ring sits one pixel inside the map edge so it stays visible
            float pixelsPerDam = (width / 2.0f - 1) / _dRange;
            _ringRadius[BandOverhead] = Math.Min(_ohRange, _dRange) * pixelsPerDam;
            _ringRadius[BandVicinity] = Math.Min(_vRange, _dRange) * pixelsPerDam;
            _ringRadius[BandDistant] = _dRange * pixelsPerDam;

            float centre = width / 2.0f;
            for (int band = BandVicinity; band <= BandDistant; band++)
            {
                float inner = _ringRadius[band - 1];
                float outer = _ringRadius[band];
                // Two circles filled alternately make the ring between them
                _bandPaths[band] = new GraphicsPath(FillMode.Alternate);
                _bandPaths[band].AddEllipse(centre - outer, centre - outer, outer * 2, outer * 2);
                if (inner > 0)
                {
                    _bandPaths[band].AddEllipse(centre - inner, centre - inner, inner * 2, inner * 2);
                }
                for (int direction = 0; direction < Directions; direction++)
                {
                    // GDI+ angles start at east and run clockwise, bearings start at north
                    float start = direction * DirectionSweep - DirectionSweep / 2 - 90;
                    GraphicsPath path = new GraphicsPath();
                    if (inner > 0)
                    {
                        path.AddArc(centre - outer, centre - outer, outer * 2, outer * 2, start, DirectionSweep);
                        path.AddArc(centre - inner, centre - inner, inner * 2, inner * 2, start + DirectionSweep, -DirectionSweep);
                        path.CloseFigure();
                    }
                    else if (outer > 0)
                    {
                        path.AddPie(centre - outer, centre - outer, outer * 2, outer * 2, start, DirectionSweep);
                    }
                    _regionPaths[band, direction] = path;
                    _regionCentres[band, direction] = MapPoint(centre, (inner + outer) / 2, direction * DirectionSweep);
                }
            }
        }

        // Counts the flashes shown per band and region, drops the ones too old to show, and
        // fills the region state and the count labels
        private void CountFlashes(DateTime now, TimeSpan displayTime, bool dfFitted)
        {
            _flashes.RemoveAll(f => now - FlashTime(f) > displayTime);

            Array.Clear(_regionCounts, 0, _regionCounts.Length);
            int[] totals = new int[3];
            foreach (CyviNo.FlashInfoStruct flash in _flashes)
            {
                int band = Band(flash.flashDistance);
                if (band < 0)
                {
                    continue;
                }
                totals[band]++;
                _regionCounts[band, Direction(flash, dfFitted)]++;
            }

            _overheadCount = totals[BandOverhead];
            _dfRegions = new CyviNo.DFRegionStruct();
            _dfRegions.overhead = totals[BandOverhead] > 0;
            _dfRegions.north = _regionCounts[BandVicinity, 0] > 0;
            _dfRegions.northEast = _regionCounts[BandVicinity, 1] > 0;
            _dfRegions.east = _regionCounts[BandVicinity, 2] > 0;
            _dfRegions.southEast = _regionCounts[BandVicinity, 3] > 0;
            _dfRegions.south = _regionCounts[BandVicinity, 4] > 0;
            _dfRegions.southWest = _regionCounts[BandVicinity, 5] > 0;
            _dfRegions.west = _regionCounts[BandVicinity, 6] > 0;
            _dfRegions.northWest = _regionCounts[BandVicinity, 7] > 0;
            _dfRegions.northD = _regionCounts[BandDistant, 0] > 0;
            _dfRegions.northEastD = _regionCounts[BandDistant, 1] > 0;
            _dfRegions.eastD = _regionCounts[BandDistant, 2] > 0;
            _dfRegions.southEastD = _regionCounts[BandDistant, 3] > 0;
            _dfRegions.southD = _regionCounts[BandDistant, 4] > 0;
            _dfRegions.southWestD = _regionCounts[BandDistant, 5] > 0;
            _dfRegions.westD = _regionCounts[BandDistant, 6] > 0;
            _dfRegions.northWestD = _regionCounts[BandDistant, 7] > 0;
            _dfRegions.ndOverhead = _regionCounts[BandOverhead, Directions];
            _dfRegions.ndVicinity = _regionCounts[BandVicinity, Directions];
            _dfRegions.ndDistant = _regionCounts[BandDistant, Directions];

            // The labels keep what CheckClearFlashCounts left while the detector is away
            if (!_connected)
            {
                return;
            }
            SetCountLabel(_form.OverheadCountLabel, totals[BandOverhead], Color.Red);
            SetCountLabel(_form.VicinityCountLabel, totals[BandVicinity], Color.Orange);
            SetCountLabel(_form.DistantCountLabel, totals[BandDistant], Color.Yellow);
            _form.NoDirectionOverheadLabel.Text = _dfRegions.ndOverhead.ToString(CultureInfo.CurrentCulture);
            _form.NoDirectionVicinityLabel.Text = _dfRegions.ndVicinity.ToString(CultureInfo.CurrentCulture);
            _form.NoDirectionDistantLabel.Text = _dfRegions.ndDistant.ToString(CultureInfo.CurrentCulture);
        }

        // Shades the regions holding flashes and writes their counts
        private void DrawRegions(Graphics g, float centre)
        {
            using (Brush overheadBrush = new SolidBrush(Color.FromArgb(80, Color.Red)))
            using (Brush vicinityBrush = new SolidBrush(Color.FromArgb(80, Color.Orange)))
            using (Brush distantBrush = new SolidBrush(Color.FromArgb(80, Color.Yellow)))
            using (Font countFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold))
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                float overhead = _ringRadius[BandOverhead];
                if (_dfRegions.overhead && overhead > 0)
                {
                    g.FillEllipse(overheadBrush, centre - overhead, centre - overhead, overhead * 2, overhead * 2);
                    g.DrawString(_overheadCount.ToString(CultureInfo.CurrentCulture), countFont, Brushes.Black, centre, centre, centred);
                }

                // Region flags in band then direction order, N to NW
                bool[] lit = { _dfRegions.north, _dfRegions.northEast, _dfRegions.east, _dfRegions.southEast,
                    _dfRegions.south, _dfRegions.southWest, _dfRegions.west, _dfRegions.northWest,
                    _dfRegions.northD, _dfRegions.northEastD, _dfRegions.eastD, _dfRegions.southEastD,
                    _dfRegions.southD, _dfRegions.southWestD, _dfRegions.westD, _dfRegions.northWestD };
                int[] noDirection = { 0, _dfRegions.ndVicinity, _dfRegions.ndDistant };
                for (int band = BandVicinity; band <= BandDistant; band++)
                {
                    Brush brush = band == BandVicinity ? vicinityBrush : distantBrush;
                    // Flashes with no direction shade the whole band
                    if (noDirection[band] > 0)
                    {
                        g.FillPath(brush, _bandPaths[band]);
                    }
                    for (int direction = 0; direction < Directions; direction++)
                    {
                        if (lit[(band - 1) * Directions + direction])
                        {
                            g.FillPath(brush, _regionPaths[band, direction]);
                            g.DrawString(_regionCounts[band, direction].ToString(CultureInfo.CurrentCulture), countFont, Brushes.Black, _regionCentres[band, direction], centred);
                        }
                    }
                }
            }
        }

        // Draws each flash with a direction at its place, fading out as it ages
        private void DrawFlashes(Graphics g, float centre, DateTime now, TimeSpan displayTime, bool dfFitted)
        {
            float pixelsPerDam = _ringRadius[BandDistant] / _dRange;
            foreach (CyviNo.FlashInfoStruct flash in _flashes)
            {
                if (Band(flash.flashDistance) < 0 || Direction(flash, dfFitted) == Directions)
                {
                    continue;
                }

                double age = Math.Max(0, (now - FlashTime(flash)).TotalMilliseconds);
                int alpha = (int)(255 * (1 - Math.Min(1, age / displayTime.TotalMilliseconds)));
                PointF place = MapPoint(centre, flash.flashDistance * pixelsPerDam, flash.flashDirection);
                using (Brush flashBrush = new SolidBrush(Color.FromArgb(alpha, Color.Yellow)))
                using (Pen flashPen = new Pen(Color.FromArgb(alpha, Color.Black)))
                {
                    RectangleF mark = new RectangleF(place.X - FlashMarkSize / 2, place.Y - FlashMarkSize / 2, FlashMarkSize, FlashMarkSize);
                    g.FillEllipse(flashBrush, mark);
                    g.DrawEllipse(flashPen, mark.X, mark.Y, mark.Width, mark.Height);
                }
            }
        }

        private void DrawRing(Graphics g, float centre, float radius, Pen pen)
        {
            if (radius > 0)
            {
                g.DrawEllipse(pen, centre - radius, centre - radius, radius * 2, radius * 2);
            }
        }

        private void SetCountLabel(Label label, int count, Color activeColour)
        {
            label.Text = count.ToString(CultureInfo.CurrentCulture);
            label.BackColor = count > 0 ? activeColour : SystemColors.Control;
        }

        // Adds a flash now in the band, at the bearing given (-1 for no direction)
        private void AddFakeFlash(DateTime now, int band, int bearing)
        {
            int inner = band == BandOverhead ? 0 : band == BandVicinity ? _ohRange : _vRange;
            int outer = band == BandOverhead ? _ohRange : band == BandVicinity ? _vRange : _dRange;
            CyviNo.FlashInfoStruct flash = new CyviNo.FlashInfoStruct();
            flash.flashTime = now;
            // Three quarters out, so the mark leaves the region's count clear
            flash.flashDistance = inner + (outer - inner) * 3 / 4;
            flash.flashDirection = bearing;
            AddFlash(flash);
        }

        // The band a distance (decametres) falls in, or -1 beyond the distant range
        private int Band(int distance)
        {
            if (distance <= _ohRange)
            {
                return BandOverhead;
            }
            if (distance <= _vRange)
            {
                return BandVicinity;
            }
            if (distance <= _dRange)
            {
                return BandDistant;
            }
            return -1;
        }

        // The direction region of a flash, or Directions when it has no direction
        private static int Direction(CyviNo.FlashInfoStruct flash, bool dfFitted)
        {
            if (!dfFitted || flash.flashDirection < 0 || flash.flashDirection > 360)
            {
                return Directions;
            }
            return (int)((flash.flashDirection + DirectionSweep / 2) / DirectionSweep) % Directions;
        }

        private static DateTime FlashTime(CyviNo.FlashInfoStruct flash)
        {
            return flash.flashTime.AddMilliseconds(flash.flashMillisec);
        }

        // The map point at a distance (pixels) and bearing (degrees clockwise from north) from the centre
        private static PointF MapPoint(float centre, double radius, double bearing)
        {
            double radians = bearing * Math.PI / 180.0;
            return new PointF((float)(centre + radius * Math.Sin(radians)), (float)(centre - radius * Math.Cos(radians)));
        }
    }
}
