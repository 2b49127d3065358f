using System;
using System.Drawing;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;
using BRATEVEL.Common;
using CyviNo.Properties;
using BRATEVEL.BTD.Server;
using System.Security.Permissions;

namespace CyviNo
{
    public partial class CyviNo : Form, IFormAlignment
    {
        //Has to be in separate event handler to allow loading of bitmaps
        private void FlashMapPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Drawing waits until Init has finished, because flashProc and the configuration
            // objects do not exist before then.
            if (_isLoaded && _mapCheckingEnabled)
            {
                flashProc?.DrawLines(FlashMapPictureBox.Width, e, ref btdConfiguration, clientConfiguration.FlashDisplayTime, AlertActive, WarningActive, BTDConnected);
            }
        }

        private void CyviNo_Shown(object sender, EventArgs e)
        {
            // The validating handlers are attached only once the form is shown, so the tab changes
            // made while loading do not trigger validation.
            ClientSettingsTabPage.CausesValidation = true;
            ClientSettingsTabPage.Validating += ClientSettingsTabPageValidating;
            AdministratorTabPage.CausesValidation = true;
            AdministratorTabPage.Validating += AdministratorTabPageValidating;
        }
        private void CyviNo_Resize(Object sender, EventArgs e)
        {
            //Id the main window is resized then remember it so we restore it back to tht state
            if (WindowState != FormWindowState.Minimized)
            {
                // Records whether the window was Normal before any minimise, so a restore can
                // return to Normal or Maximized.
                MinimisedFromNormal = (WindowState == FormWindowState.Normal);
            }
            ResizeControls();
        }
        private void ResizeControls()
        {
            // Sizes hang off the status strip position and the form width; the fixed pixel margins
            // keep the tab inside the frame.
            MainTabControl.Height = FormBottomStatusStrip.Location.Y - 40;
            MainTabControl.Width = this.Width - 60;
            int x;
            for (x = 0; x < MainTabControl.TabCount; x++)
            {
                MainTabControl.TabPages[x].Width = MainTabControl.Width - 5;         //Need all tab pages to have same propeties then we lck down the main tab window        
                MainTabControl.TabPages[x].Height = MainTabControl.Height - 5;
                MainTabControl.TabPages[x].BackColor = SystemColors.Control;
            }
            // The flash box is square, taking whichever is smaller: the page height less 170, or
            // half the page width less 20. For example, on an 800 by 1200 page this gives min(630,
            // 580) = 580.
            int width_of_flash_window = Math.Min(MainTabPage.Height - 170, MainTabPage.Width / 2 - 20);
            int display_center_y = MainTabPage.Height / 2;
            int flashBoxTop;
            int box_size = width_of_flash_window;     //Pixel width and height of flash arc and map arc region
            int adjusted_y = box_size + 120;        //=>Widest line to map centre
            // The box's top Y position: the page centre minus half of the box size plus 120.
            flashBoxTop = display_center_y - (adjusted_y / 2);
            FlashMapPictureBox.Location = new Point(20, flashBoxTop);
            FlashMapPictureBox.Height = box_size;
            FlashMapPictureBox.Width = box_size;
            BottomPanel.Location = new Point(0, MainTabPage.Height - 20 - FlashBoxPanel.Height);
            BottomPanel.Width = MainTabPage.Width - 10;
            FlashBoxPanel.Location = new Point(0, 0);
            FlashBoxPanel.Width = FlashMapPictureBox.Width;
            FlashCountGroupBox.Location = new Point(0, 0);
            FlashCountGroupBox.Width = width_of_flash_window;
            // Regions are recalculated after the picture box is resized, because they depend on
            // its new size.
            flashProc?.CalcRegions(btdConfiguration, FlashMapPictureBox, BTDConnected);

            //Not Sampling Label rightly or wrongly is regarded as a part of the flash picture box as then it always goes over it whenever it is
            PositionNotSamplingLabel();         //Depends on whether mapping is enabled and the flash map positions
            FTUTestLabel.Width = FlashMapPictureBox.Width;
            FTUTestLabel.Location = new Point(20, FlashMapPictureBox.Bottom - FTUTestLabel.Height);
            MainControlPanel.Location = new Point(FlashMapPictureBox.Right + 20, 100);
            MainControlPanel.Width = MainTabPage.Width - FlashMapPictureBox.Width - 60;     //Leave 20 pixels  at left and right
            MainControlPanel.Height = MainTabPage.Height - 100 - 150;                           //100 at top and 150 for bottom of main tab page
            LightningWorksTitleAndLogoPanel.Location = new Point(FlashMapPictureBox.Right + 20, 0);
            LightningWorksTitleAndLogoPanel.Width = MainControlPanel.Width;
            LightPanel.Location = new Point(0, 0);
            ActPanel.Location = new Point(LightPanel.Right, 0);
            ActivityLogTextBox.Location = new Point(0, 25);
            ActPanel.Width = MainControlPanel.Width - 20 - LightPanel.Width;
            ActPanel.Height = MainControlPanel.Height - 23 - 30;
            ActivityLogTextBox.Width = ActPanel.Width;
            ActivityLogTextBox.Height = ActPanel.Height - 60;
            ActivityLogClearButton.Left = ActivityLogTextBox.Left + 30;
            ActivityLogClearButton.Top = ActivityLogTextBox.Bottom + 5;
            AcitivityLogSaveButton.Left = ActivityLogTextBox.Right - AcitivityLogSaveButton.Width - 30;
            AcitivityLogSaveButton.Top = ActivityLogTextBox.Bottom + 5;
            StatusPanel.Location = new Point(FlashMapPictureBox.Right + 20, 0);
            StatusPanel.Width = MainControlPanel.Width;
            SystemStatusGroupBox.Location = new Point(0, 0);
            SystemStatusGroupBox.Width = MainControlPanel.Width;
        }

        private void PositionNotSamplingLabel()
        {
            NotSamplingLabel.Width = FlashMapPictureBox.Width;
            if (_mapCheckingEnabled)
            {
                NotSamplingLabel.Location = new Point(20, FlashMapPictureBox.Top + FlashMapPictureBox.Height / 2 - NotSamplingLabel.Height / 2);
            }
            else
            {
                //No map
                NotSamplingLabel.Location = new Point(20, FlashMapPictureBox.Top + FlashMapPictureBox.Height * 3 / 4 - NotSamplingLabel.Height / 2);
            }
        }
        public CyviNo(string instanceSuffix)
        {
            InstanceSuffix = instanceSuffix;
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unhandled Exception during form Initialization :" + Environment.NewLine + ex.ToString(), "Program Aborting",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Application.Exit does not return from the constructor, so the caller still gets
                // a half-built form.
                Application.Exit();
            }
        }
        public CyviNo(BRATEVEL.BTD.Common.LanguageStrings languageStrings)
        {
            _languageStrings = languageStrings;
            InitializeComponent();
        }
        //==================================================================================================================
        //  MAIN FORM LOAD
        //==================================================================================================================

        //If an unhandled exception occurs, we show it and shut down.  In most cases, these errors can't be recovered from.
        public static void CyviNo_UIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            try
            {
                MessageBox.Show("Unhandled Exception:" + Environment.NewLine + t.Exception.ToString(), "Program Aborting",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Application.Exit();
            }
        }
        private void CyviNo_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unhandled Exception during form Initialization :" + Environment.NewLine + ex.ToString(), "Program Aborting",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                Application.Exit();
            }
        }

        private void Init()
        {
            // The order matters: paths, then defaults, then the ini settings, then logging, then
            // language, because each step reads values set by the step before it.
            DBSetPaths();
            SetDefaultClientUserSettings();
            CheckDataPathsMove();     //Moves the old settings into the new folder before they are read
            IniReadSettings();   //basic set done first before initing socket deps
            SetupSwDebugLogging();
            SelectStartupLanguage();        //Initially sets clientConfiguration.Language to current UI culture
                                            //Then instantiates the LWServer and Notification Client objects - and passes parameters to them
            _lWServer = new LWServer("PC-CLIENT", _swDebugLogFile, WriteSettingsXML, HandleMessageFromServer, InvokeServerDisconnected, RestartGetModuleInfos);
            //Reads the XML configuration file passed to it. 
            ReadSettingsXML();       //ReadSettingsXML has to come after instantiating the LW Serverfor version changes.

            _mapping = new Mapping(FlashMapPictureBox, _extraFilesPath, clientConfiguration.DownloadMaps, _mappingCachedMapExpireDays,
                                _mappingZoomIncrement, _mappingRegionCode, _mappingGoogleServerURL, _mappingMaxWidthPixels, _mappingAltZoomCalcs);

            //We need to be aware that the WindowState will never be "minimised" when we restore the application
            //Windows doesn't do that. When we start up minimised we need to check last "session state" of "normal" or "maximised"

            if (clientConfiguration.AutoStartMinimised && clientConfiguration.AutoStartEnabled)
            {
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                if (BringToFrontState == BringToFrontStates.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    WindowState = FormWindowState.Maximized;
                }
            }

            // Maps the alternative name "Deutsche" onto "Deutsch", so both spellings select the
            // same language.
            if (clientConfiguration.Language == "Deutsche")
            {
                clientConfiguration.Language = "Deutsch";
            }

            //Language SQLite DB then Configuration XML file de-serialization and language resources loading

            //1) Setup and loads Language Tables from Language DB   with clientConfiguration.Language then reset to default if necessary
            bool langDBError, langLoadError;
            string langString = clientConfiguration.Language;
            // langString may be changed to the default language when loading fails; it is written
            // back to the configuration below.
            SetupAndLoadLanguageTables(ref langString, out langDBError, out langLoadError);
            if (langDBError)
            {
                MessageBox.Show("Language Database Error" + Environment.NewLine + "Default language strings will be used", "Opening Language Database");
            }
            if (langLoadError)
            {
                // This message names the language that was asked for, so it has to be shown before
                // the configuration value is overwritten.
                MessageBox.Show("Language from configuration file not found: " + clientConfiguration.Language + Environment.NewLine + "Default language strings will be used", "Opening Language Database");
            }

            clientConfiguration.Language = langString;

            // The administrator controls start disabled until a login succeeds.
            AdminDisable();

            SetClientControls();

            flashProc = new FlashProc(this);
            BTDConnected = false;
            warningTest = false;
            alertTest = false;

            _bTDRawCommands = new BTDRawCommands(_lWServer, CommandSentCallback);

            SetLabels();
            VersionNumberToolStripStatusLabel.Text = LWCAbout.AppVersionString();      //Set this once before calling InitVersionInformation which requests server and notification versions
            InitVersionInformation();       //BTD Versions Initialised
            BTDTimeSyncLabel.Visible = false;
            _readQ = new System.Collections.Generic.Queue<string>();
            ResizeControls();
            flashProc.InitDFRegions();
            MessageHandlerInit();
            // The server settings are read and the handler started only after the message handlers
            // exist, so early messages have somewhere to go.
            _lWServer.IniReadSettings(iniFile);
            _lWServer.StartServerHandler();
            softwareDebugTextBoxLeft = SoftwareDebugTextBox.Left;
            softwareDebugTextBoxTop = SoftwareDebugTextBox.Top;
            // Keeps the vertical gap between the debug text box and the Clear button, so that
            // spacing can be restored when the box is re-docked.
            softwareDebugTextBoxHeightMargin = ClearSwDebugLogButton.Top - SoftwareDebugTextBox.Top - SoftwareDebugTextBox.Height;
            CloseFloatingSwDebugLogButton.Enabled = false;
            FreezeTextBoxUpdateSwDebugLogCheckBox.Checked = _swDebugLogFile.TextBoxOptions.HasFlag(GenericLogFile.OptionFlags.FreezeTextBoxUpdate);
            SetBringToFrontCurrentState();

            InitBTDConfig(ref btdConfiguration);

            ReplayStartDateTimePicker.Value = DateTime.Now.Date;
            ReplayStopDateTimePicker.Value = DateTime.Now.Date;

            // The stop time replaces the date-only value set just above; the start stays at midnight today.
            ReplayStopDateTimePicker.Value = DateTime.Now.Date + new TimeSpan(16, 30, 0);
            SCFCalculateRadioButton.Checked = true;
            LastBTDTimeMessageTime = System.DateTime.Now;
            PCTimeAtLastBTDMessageTime = System.DateTime.Now;
            MainTabControl.SelectedTab = MainTabPage;
            OneSecondTimer.Interval = 1000;
            OneSecondTimer.Start();
            // Set last, so that Paint only draws once every object it uses has been created.
            _isLoaded = true;
            Invalidate();
        }
    }
}
