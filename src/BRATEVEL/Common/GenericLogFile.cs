/*
 * Collects debug messages and sends each one to up to four outputs: a log file, the console, a
 * text box and a message box. Every Write overload ends in the one that takes a numeric category.
 * For each output, Shows checks whether it is enabled and its mask includes that category, and
 * Format builds the text. File writes and the text box line queue change under one lock; the text
 * box is redrawn after the lock is released. Open must run before anything reaches a file, and
 * NewFileCheck then rolls over to a new file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BRATEVEL.BTD.Common;

namespace BRATEVEL.Common
{
    /// <summary>
    /// The software debug log. Each message has a category; each output (file, console, text box,
    /// message box) has its options and a mask of the categories it shows. The file output starts
    /// with Open, and a new file is started every AutoNewFilePeriodSeconds.
    /// </summary>
    public class GenericLogFile
    {
        /// <summary>
        /// Combined per output. Enabled must be set for the output to show anything; the other bits
        /// shape the text or the text box behaviour.
        /// </summary>
        [Flags]
        public enum OptionFlags
        {
            None = 0,
            Enabled = 1,
            ClearEnabled = 2,
            OutputDateTime = 4,
            DateTimeMessageLocalTime = 8,
            DateTimeFileLocalTime = 16,
            VerboseExceptions = 32,
            FreezeTextBoxUpdate = 64
        }

        /// <summary>
        /// Has the same value as EventDetail.Error, so passing MessageCategories.Error gives
        /// category 4.
        /// </summary>
        public enum MessageCategories : ushort
        {
            Error = EventType.EventDetail.Error
        }

        public OptionFlags FileOptions { get; set; }
        /// <summary>
        /// All bits are set, so every category passes until a narrower mask is read. The options
        /// start as None, so no output is on by default.
        /// </summary>
        public ushort FileCategories { get; set; } = ushort.MaxValue;
        public OptionFlags ConsoleOptions { get; set; }
        public ushort ConsoleCategories { get; set; } = ushort.MaxValue;
        public OptionFlags TextBoxOptions { get; set; }
        public ushort TextBoxCategories { get; set; } = ushort.MaxValue;
        public OptionFlags MessageBoxOptions { get; set; }
        public ushort MessageBoxCategories { get; set; } = ushort.MaxValue;
        /// <summary>
        /// One day: 24 × 3600 = 86400 seconds.
        /// </summary>
        public int AutoNewFilePeriodSeconds { get; set; } = 24 * 3600;
        public int TextBoxMaxLines { get; set; } = 100;

        /// <summary>
        /// Guards the writer, the file fields and the text box line queue, which Write may reach
        /// from several threads.
        /// </summary>
        private readonly object _lock = new object();
        private readonly Queue<string> _textBoxLines = new Queue<string>();
        private TextBox _textBox;
        private StreamWriter _writer;
        private string _folder;
        private string _baseName;
        private string _filePath;
        private DateTime _fileStartUtc;

        public void IniReadSettings(IniFile iniFile, string section)
        {
            // Each key falls back to the current value, so a missing key leaves that setting
            // unchanged; TextBoxMaxLines is not read here.
            FileOptions = (OptionFlags)iniFile.ReadInt(section, "FileOptions", (int)FileOptions);
            FileCategories = (ushort)iniFile.ReadInt(section, "FileCategories", FileCategories);
            ConsoleOptions = (OptionFlags)iniFile.ReadInt(section, "ConsoleOptions", (int)ConsoleOptions);
            ConsoleCategories = (ushort)iniFile.ReadInt(section, "ConsoleCategories", ConsoleCategories);
            TextBoxOptions = (OptionFlags)iniFile.ReadInt(section, "TextBoxOptions", (int)TextBoxOptions);
            TextBoxCategories = (ushort)iniFile.ReadInt(section, "TextBoxCategories", TextBoxCategories);
            MessageBoxOptions = (OptionFlags)iniFile.ReadInt(section, "MessageBoxOptions", (int)MessageBoxOptions);
            MessageBoxCategories = (ushort)iniFile.ReadInt(section, "MessageBoxCategories", MessageBoxCategories);
            AutoNewFilePeriodSeconds = iniFile.ReadInt(section, "AutoNewFilePeriodSeconds", AutoNewFilePeriodSeconds);
        }

        public void SetOutputTextBox(TextBox textBox)
        {
            _textBox = textBox;
        }

        /// <summary>
        /// Starts the file output: a new file in folder, named from baseName and the time nowUtc,
        /// which also starts the new file period.
        /// </summary>
        public void Open(string folder, string baseName, DateTime nowUtc)
        {
            lock (_lock)
            {
                _folder = folder;
                _baseName = baseName;
                // Open turns the file output on even if the settings left it off; the category
                // mask still applies.
                FileOptions |= OptionFlags.Enabled;
                OpenFile(nowUtc);
            }
        }

        /// <summary>
        /// Starts a new file when the current one's period has passed.
        /// </summary>
        public void NewFileCheck(out bool newFileRequired)
        {
            lock (_lock)
            {
                DateTime nowUtc = DateTime.UtcNow;
                // False while no file is open. For example, with the default 86400 s, a file
                // started at 00:00:00 UTC is replaced by a check at or after 00:00:00 UTC the next
                // day. Rollover happens only when this is called.
                newFileRequired = _writer != null && (nowUtc - _fileStartUtc).TotalSeconds >= AutoNewFilePeriodSeconds;
                if (newFileRequired)
                {
                    OpenFile(nowUtc);
                }
            }
        }

        /// <summary>
        /// Deletes this log's files last written before olderThanUtc, except the current one.
        /// </summary>
        public void DeleteOldFiles(DateTime olderThanUtc)
        {
            // There is nothing to do before Open has set a folder.
            if (_folder == null || !Directory.Exists(_folder))
            {
                return;
            }

            // The pattern matches the names OpenFile builds: base name, space, time stamp, ".log".
            // The current file is skipped even when it is old.
            foreach (string file in Directory.GetFiles(_folder, _baseName + " *.log"))
            {
                if (file != _filePath && File.GetLastWriteTimeUtc(file) < olderThanUtc)
                {
                    File.Delete(file);
                }
            }
        }

        public void Write(string message)
        {
            Write(message, null, (ushort)EventType.EventDetail.General);
        }

        public void Write(string message, ushort category)
        {
            Write(message, null, category);
        }

        public void Write(string message, WarningLevel level)
        {
            // Error maps to category Error (4), Warning to Warning (128), and Information to
            // General (1).
            Write(message, null, (ushort)(level == WarningLevel.Error ? EventType.EventDetail.Error
                : level == WarningLevel.Warning ? EventType.EventDetail.Warning : EventType.EventDetail.General));
        }

        public void Write(string message, Exception ex, MessageCategories category)
        {
            Write(message, ex, (ushort)category);
        }

        public void Write(string message, Exception ex, ushort category)
        {
            // Taken once, outside the lock, so every output shows the same time for this message.
            DateTime nowUtc = DateTime.UtcNow;
            lock (_lock)
            {
                // An enabled file output writes nothing until Open has created the writer.
                if (Shows(FileOptions, FileCategories, category) && _writer != null)
                {
                    _writer.WriteLine(Format(FileOptions, nowUtc, message, ex));
                }

                if (Shows(ConsoleOptions, ConsoleCategories, category))
                {
                    Console.WriteLine(Format(ConsoleOptions, nowUtc, message, ex));
                }

                if (Shows(TextBoxOptions, TextBoxCategories, category))
                {
                    _textBoxLines.Enqueue(Format(TextBoxOptions, nowUtc, message, ex));
                    // Keeps only the newest lines: with TextBoxMaxLines 100, the 101st line drops
                    // the oldest. A value of zero or less still keeps one line.
                    while (_textBoxLines.Count > Math.Max(TextBoxMaxLines, 1))
                    {
                        _textBoxLines.Dequeue();
                    }
                }
            }

            // Redrawing and the message box happen after the lock is released. MessageBox.Show
            // blocks until it is closed, and holding the lock that long would stall Write calls on
            // other threads.
            if (Shows(TextBoxOptions, TextBoxCategories, category))
            {
                TextBoxRefresh();
            }

            if (Shows(MessageBoxOptions, MessageBoxCategories, category))
            {
                MessageBox.Show(Format(MessageBoxOptions, nowUtc, message, ex));
            }
        }

        /// <summary>
        /// Empties the text box output, when its options allow it.
        /// </summary>
        public void Clear()
        {
            // Without ClearEnabled the call does nothing and the lines stay.
            if (!TextBoxOptions.HasFlag(OptionFlags.ClearEnabled))
            {
                return;
            }

            lock (_lock)
            {
                _textBoxLines.Clear();
            }

            // evenIfFrozen makes the emptied box show at once, even while updates are frozen.
            TextBoxRefresh(true);
        }

        /// <summary>
        /// Shows the kept lines in the text box, unless its updates are frozen.
        /// </summary>
        public void TextBoxRefresh(bool evenIfFrozen = false)
        {
            // Read once into a local so a concurrent SetOutputTextBox cannot swap it between the
            // checks and the update.
            TextBox textBox = _textBox;
            if (textBox == null || (!evenIfFrozen && TextBoxOptions.HasFlag(OptionFlags.FreezeTextBoxUpdate)))
            {
                return;
            }

            if (textBox.InvokeRequired)
            {
                // Off the UI thread, the call is queued to the text box's thread with the same
                // flag. Without a window handle it is dropped, and the lines appear at the next
                // refresh.
                if (textBox.IsHandleCreated)
                {
                    textBox.BeginInvoke(new Action(() => TextBoxRefresh(evenIfFrozen)));
                }

                return;
            }

            lock (_lock)
            {
                // Copied under the lock so a concurrent Write cannot change the queue during
                // ToArray.
                textBox.Lines = _textBoxLines.ToArray();
            }

            // Moving the caret to the end and scrolling keeps the newest line in view.
            textBox.SelectionStart = textBox.TextLength;
            textBox.ScrollToCaret();
        }

        /// <summary>
        /// Writes the lines the text box output holds to a file; a failure is shown to the user.
        /// </summary>
        public void ExportActivityLogFile(string path, LanguageStrings languageStrings, Form owner)
        {
            try
            {
                string[] lines;
                lock (_lock)
                {
                    // Exports only what the text box queue holds: lines that passed the text box
                    // mask, at most TextBoxMaxLines of them, whether or not the display is frozen.
                    lines = _textBoxLines.ToArray();
                }

                File.WriteAllLines(path, lines);
            }
            catch (Exception ex)
            {
                MessageBox.Show(owner, ex.Message, languageStrings.GenericTranslate("Warning"));
            }
        }

        private void OpenFile(DateTime nowUtc)
        {
            if (_writer != null)
            {
                // The old file is closed before the new one opens.
                _writer.Dispose();
            }

            Directory.CreateDirectory(_folder);
            DateTime nameTime = FileOptions.HasFlag(OptionFlags.DateTimeFileLocalTime) ? nowUtc.ToLocalTime() : nowUtc;
            // The name's time uses hyphens because colons are not allowed in Windows file names:
            // base name, space, yyyy-MM-dd HH-mm-ss, ".log". The time is local or UTC depending on
            // DateTimeFileLocalTime.
            _filePath = Path.Combine(_folder, _baseName + " " + nameTime.ToString("yyyy-MM-dd HH-mm-ss", CultureInfo.InvariantCulture) + ".log");
            // Append mode means a second open within the same second continues the same file.
            // AutoFlush writes each line through to the file as soon as it is written.
            _writer = new StreamWriter(_filePath, true) { AutoFlush = true };
            // The period is measured in UTC, whatever time zone the name uses.
            _fileStartUtc = nowUtc;
        }

        private static bool Shows(OptionFlags options, ushort categories, ushort category)
        {
            // Example: mask 0xFFFF with category Cls1 (2) gives 2, so the message is shown; mask
            // 0xFFFD with category 2 gives 0, so it is hidden. A category with several bits shows
            // if any one of them is in the mask.
            return options.HasFlag(OptionFlags.Enabled) && (categories & category) != 0;
        }

        private static string Format(OptionFlags options, DateTime nowUtc, string message, Exception ex)
        {
            string text = message;
            if (ex != null)
            {
                // VerboseExceptions adds the full ToString with its stack trace; otherwise only
                // Message follows the colon.
                text += ": " + (options.HasFlag(OptionFlags.VerboseExceptions) ? ex.ToString() : ex.Message);
            }

            if (options.HasFlag(OptionFlags.OutputDateTime))
            {
                DateTime time = options.HasFlag(OptionFlags.DateTimeMessageLocalTime) ? nowUtc.ToLocalTime() : nowUtc;
                // The time stamp goes before the message and any exception text. It uses invariant
                // culture, so its format does not change with the user's locale.
                text = time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + text;
            }

            return text;
        }
    }
}
