/*
 * Adapts Windows Forms screens to the current culture and to a chosen display language. The date
 * and time helpers split the current culture's short date or time pattern on its separator and
 * walk the sections in order. As a result, parsed strings, masked-text-box values and
 * masked-text-box masks all share one field order. The value builders and the mask builders must
 * stay in step, because each mask reserves exactly the digits its value builder writes.
 * ChangeLanguage and CorrectFirmwareVersionDifferences both flatten a control tree with
 * GetControls, look controls up by name with FindControl, then rewrite captions and combo box
 * items. The static FirmwareVersion decides whether three combo boxes get an extra last item, so
 * it should be set before either method runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Beldazo.LanguageFormatter
{
    /// <summary>
    /// All members are static and the class keeps no per-instance data; the firmware version is the
    /// only mutable state, and every caller shares it.
    /// </summary>
    class UILanguageFormatter
    {
        /// <summary>
        /// Language codes for ChangeLanguage and CorrectFirmwareVersionDifferences; any other value
        /// reaches the empty default case, and no caption or item is changed.
        /// </summary>
        public const int GERMAN = 1;
        public const int ENGLISH = 0;

        /// <summary>
        /// Backing field for FirmwareVersion. It starts at 0.0, so until a value of 2.7 or more is
        /// set, the combo boxes are built without their firmware-dependent last item.
        /// </summary>
        static double firmwareVersion;
        /// <summary>
        /// Nothing in this class writes it. A new value reaches the combo boxes only when
        /// ChangeLanguage or CorrectFirmwareVersionDifferences runs again and rebuilds their item
        /// lists.
        /// </summary>
        public static double FirmwareVersion
        {
            set { firmwareVersion = value; }
            get { return firmwareVersion; }
        }

        /// <summary>
        /// Only the first character of the culture's separator string is used, so every splitter
        /// and joiner below works on one char; an empty separator string would make the [0] index
        /// throw.
        /// </summary>
        public static char DateSeparator
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator[0]; }
        }

        /// <summary>
        /// Read fresh on every access, so the builders follow the thread's current culture at call
        /// time, not the language picked through ChangeLanguage.
        /// </summary>
        public static string ShortDatePattern
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
        }

        /// <summary>
        /// Used both to split ShortTimePattern and to rejoin the pieces, so the output separator is
        /// always the culture's own.
        /// </summary>
        public static char TimeSeparator
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator[0]; }
        }

        /// <summary>
        /// A pattern such as en-US "h:mm tt" splits on ':' into "h" and "mm tt", with the
        /// designator still attached to the minutes; that is why the time builders also match the
        /// minute sections with a " tt" suffix.
        /// </summary>
        public static string ShortTimePattern
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern; }
        }

        /// <summary>
        /// First character of the culture's decimal separator, for example '.' under en-US and ','
        /// under de-DE.
        /// </summary>
        public static char NumberDecimalSeparator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]; }
        }

        /// <summary>
        /// Builds a date string in the current culture's field order and hands it to
        /// DateTime.Parse, so the numbers are read back in the order they were written. With
        /// de-DE's "dd.MM.yyyy", day 5, month 3 and year 2024 give "05.03.2024". With en-US's
        /// "M/d/yyyy", the same values give "3/5/2024". A section matching no case, such as "MMM",
        /// adds no digits but still gets its separator. An impossible date, like day 31 of month 2,
        /// ends in DateTime.Parse throwing FormatException.
        /// </summary>
        public static DateTime Parse(UInt16 spezDay, UInt16 spezMonth, UInt16 spezYear)
        {
            char[] separators = new char[1] { UILanguageFormatter.DateSeparator };
            string datum = "";

            // Split yields one entry per field, for example ["M", "d", "yyyy"] for en-US; the
            // pattern's own letters then pick the formatting of each entry.
            string[] currentFormat = UILanguageFormatter.ShortDatePattern.Split(separators);
            int counter = 1;
            foreach (string dateSection in currentFormat)
            {
                // The checks are separate ifs on exact strings, so a section matches at most one
                // case; a section such as "ddd" matches none and contributes no digits.
                if (dateSection == "dd")
                {
                    datum += spezDay.ToString("00");
                }

                // A single-letter day gets no leading zero here, so day 5 becomes "5", the way the
                // culture itself writes it.
                if (dateSection == "d")
                {
                    datum += spezDay.ToString("0");
                }

                if (dateSection == "M")
                {
                    datum += spezMonth.ToString("0");
                }

                if (dateSection == "MM")
                {
                    datum += spezMonth.ToString("00");
                }

                // spezYear is written whole whatever its size: 2024 stays "2024", while 7 becomes
                // "07".
                if (dateSection == "yyyy")
                {
                    datum += spezYear.ToString("00");
                }

                if (dateSection == "yy")
                {
                    datum += spezYear.ToString("00");
                }

                // counter is 1-based, so a separator follows every section except the last; three
                // sections give two separators.
                if (counter < currentFormat.Length)
                    datum += UILanguageFormatter.DateSeparator;

                counter++;
            }

            // Parsing uses the same current culture whose pattern built the string, so both sides
            // agree on which number is the day and which the month.
            return DateTime.Parse(datum);
        }

        /// <summary>
        /// Produces text that fits the mask from ShortDatePatternForMaskedTextBox. Single-letter
        /// sections are padded to two digits, because that mask always reserves two digits for
        /// them. A "yy" section yields the year's 4 digits, as "00" pads but never cuts, which
        /// fills the 4 digits that the mask reserves.
        /// </summary>
        public static String ShortDateForMaskedTextBox(DateTime spezDateTime)
        {
            char[] separators = new char[1] { UILanguageFormatter.DateSeparator };
            string datum = "";

            // For 5 March 2024 this yields "03/05/2024" under en-US and "05.03.2024" under de-DE,
            // with two digits per day and month in each.
            string[] currentFormat = UILanguageFormatter.ShortDatePattern.Split(separators);
            int counter = 1;
            foreach (string dateSection in currentFormat)
            {
                if (dateSection == "dd")
                {
                    datum += spezDateTime.Day.ToString("00");
                }

                if (dateSection == "d")
                {
                    datum += spezDateTime.Day.ToString("00");
                }

                if (dateSection == "MM")
                {
                    datum += spezDateTime.Month.ToString("00");
                }

                if (dateSection == "M")
                {
                    datum += spezDateTime.Month.ToString("00");
                }

                if (dateSection == "yyyy")
                {
                    datum += spezDateTime.Year.ToString("0000");
                }

                if (dateSection == "yy")
                {
                    datum += spezDateTime.Year.ToString("00");
                }

                // The separator comes from the culture, and ShortDatePatternForMaskedTextBox
                // places the same character at the same positions in the mask, so text and mask
                // line up.
                if (counter < currentFormat.Length)
                    datum += UILanguageFormatter.DateSeparator;

                counter++;
            }

            return datum;
        }

        /// <summary>
        /// Builds the time text for the mask from ShortTimePatternForMaskedTextBox, writing two
        /// digits per section in the culture's order. Hours always come from DateTime.Hour, which
        /// runs 0 to 23. Under en-US "h:mm tt", 15:07 therefore becomes "15:07", and no AM or PM
        /// designator is written.
        /// </summary>
        public static String ShortTimeForMaskedTextBox(DateTime spezDateTime)
        {
            char[] separators = new char[1] { UILanguageFormatter.TimeSeparator };
            string zeit = "";

            // Splitting "h:mm tt" on ':' gives ["h", "mm tt"]; splitting de-DE "HH:mm" gives
            // ["HH", "mm"].
            string[] currentFormat = UILanguageFormatter.ShortTimePattern.Split(separators);
            int counter = 1;
            foreach (string timeSection in currentFormat)
            {
                // All four hour letters, 12- or 24-hour, write the same two-digit Hour value.
                if (timeSection == "HH")
                {
                    zeit += spezDateTime.Hour.ToString("00");
                }

                if (timeSection == "H")
                {
                    zeit += spezDateTime.Hour.ToString("00");
                }

                if (timeSection == "hh")
                {
                    zeit += spezDateTime.Hour.ToString("00");
                }

                if (timeSection == "h")
                {
                    zeit += spezDateTime.Hour.ToString("00");
                }

                if (timeSection == "mm")
                {
                    zeit += spezDateTime.Minute.ToString("00");
                }

                if (timeSection == "m")
                {
                    zeit += spezDateTime.Minute.ToString("00");
                }

                // Only the minutes are written for this section, and the designator text is
                // dropped, which fits the two-digit slot the time mask reserves for it.
                if (timeSection == "mm tt")
                {
                    zeit += spezDateTime.Minute.ToString("00");
                }

                if (timeSection == "m tt")
                {
                    zeit += spezDateTime.Minute.ToString("00");
                }

                // Seconds appear only when the pattern has a seconds section; "HH:mm:ss" with
                // 15:07:09 gives "15:07:09".
                if (timeSection == "ss")
                {
                    zeit += spezDateTime.Second.ToString("00");
                }

                if (timeSection == "s")
                {
                    zeit += spezDateTime.Second.ToString("00");
                }

                // As in the date builders, the last section gets no trailing separator.
                if (counter < currentFormat.Length)
                    zeit += UILanguageFormatter.TimeSeparator;

                counter++;
            }

            return zeit;
        }

        /// <summary>
        /// Builds a MaskedTextBox mask, in which '0' marks a required digit, in the same field
        /// order that ShortDateForMaskedTextBox writes. Each day and month section reserves two
        /// digits and each year section four, so en-US "M/d/yyyy" becomes "00/00/0000". An unknown
        /// section adds no digits but keeps its separator, just as in ShortDateForMaskedTextBox, so
        /// text and mask stay aligned.
        /// </summary>
        public static string ShortDatePatternForMaskedTextBox()
        {
            char[] separators = new char[1] { UILanguageFormatter.DateSeparator };
            String datumPattern = "";

            String[] currentFormat = UILanguageFormatter.ShortDatePattern.Split(separators);
            int counter = 1;
            foreach (String dateSection in currentFormat)
            {
                if (dateSection == "dd")
                {
                    datumPattern += "00";
                }

                if (dateSection == "d")
                {
                    datumPattern += "00";
                }

                if (dateSection == "MM")
                {
                    datumPattern += "00";
                }

                if (dateSection == "M")
                {
                    datumPattern += "00";
                }

                if (dateSection == "yyyy")
                {
                    datumPattern += "0000";
                }

                // Four digits for yy match the full year that ShortDateForMaskedTextBox writes;
                // changing one method without the other would shift the text against the mask.
                if (dateSection == "yy")
                {
                    datumPattern += "0000";
                }

                // The culture's date separator goes into the mask at the same places the value
                // builder puts it.
                if (counter < currentFormat.Length)
                    datumPattern += UILanguageFormatter.DateSeparator;

                counter++;
            }

            return datumPattern;
        }

        /// <summary>
        /// Builds the time mask in step with ShortTimeForMaskedTextBox: two required digits for
        /// each hour, minute or second section, joined by the culture's time separator. en-US "h:mm
        /// tt" and de-DE "HH:mm" both give "00:00".
        /// </summary>
        public static string ShortTimePatternForMaskedTextBox()
        {
            char[] separators = new char[1] { UILanguageFormatter.TimeSeparator };
            string zeitPattern = "";

            string[] currentFormat = UILanguageFormatter.ShortTimePattern.Split(separators);
            int counter = 1;
            foreach (string dateSection in currentFormat)
            {
                // Each recognized section adds "00" whatever its letter count, so "H" and "HH"
                // give the same mask.
                if (dateSection == "HH")
                {
                    zeitPattern += "00";
                }

                if (dateSection == "H")
                {
                    zeitPattern += "00";
                }

                if (dateSection == "hh")
                {
                    zeitPattern += "00";
                }

                if (dateSection == "h")
                {
                    zeitPattern += "00";
                }

                if (dateSection == "mm")
                {
                    zeitPattern += "00";
                }

                // The " tt" forms reserve only minute digits, because the value builder writes no
                // designator.
                if (dateSection == "mm tt")
                {
                    zeitPattern += "00";
                }

                if (dateSection == "m")
                {
                    zeitPattern += "00";
                }

                if (dateSection == "m tt")
                {
                    zeitPattern += "00";
                }
                if (dateSection == "ss")
                {
                    zeitPattern += "00";
                }

                if (dateSection == "s")
                {
                    zeitPattern += "00";
                }

                if (counter < currentFormat.Length)
                    zeitPattern += UILanguageFormatter.TimeSeparator;

                counter++;
            }

            return zeitPattern;
        }

        /// <summary>
        /// Parses with the current culture, taking the text as given. DateTime.Parse throws
        /// FormatException for text that forms no date and ArgumentNullException for null.
        /// </summary>
        public static DateTime Parse(String spezDateString)
        {
            return DateTime.Parse(spezDateString);
        }

        /// <summary>
        /// Rebuilds only the three combo boxes whose item count depends on FirmwareVersion, with
        /// texts in the given language, and leaves every caption alone. Each list is saved,
        /// cleared, refilled, and its old index is restored when still in range. An unknown
        /// language code changes nothing.
        /// </summary>
        public static void CorrectFirmwareVersionDifferences(int spezLanguage, Control spezControl)
        {
            // The control list is built once and shared by every lookup below.
            List<Control> currentControls = GetControls(spezControl);

            switch (spezLanguage)
            {
                default: break;
                case ENGLISH:

                    // FindControl never returns null; for a missing name it returns a plain
                    // Control, which fails this ComboBox test, so an absent combo box is skipped.
                    if (FindControl("comboBoxDataloggerMode", currentControls) is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)FindControl("comboBoxDataloggerMode", currentControls);

                        // The index is saved before Clear, because Clear resets the selection to
                        // -1.
                        int selectedIndex = comboBox.SelectedIndex;

                        comboBox.Items.Clear();
                        comboBox.Items.Add("Off");
                        comboBox.Items.Add("Linear");
                        comboBox.Items.Add("Loop");

                        // A version of exactly 2.7 already gets the fourth entry, since the test
                        // is >=.
                        if (FirmwareVersion >= 2.7)
                        {
                            comboBox.Items.Add("Key");
                        }

                        // If FirmwareVersion drops below 2.7 while index 3 ("Key") is selected,
                        // the rebuilt list has only 3 items, so nothing is selected until the
                        // device settings are read.
                        comboBox.SelectedIndex = selectedIndex < comboBox.Items.Count ? selectedIndex : -1;
                    }

                    if (FindControl("comboBoxFunctionLeftButton", currentControls) is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)FindControl("comboBoxFunctionLeftButton", currentControls);

                        int selectedIndex = comboBox.SelectedIndex;

                        comboBox.Items.Clear();
                        comboBox.Items.Add("Minimum");
                        comboBox.Items.Add("Light");
                        comboBox.Items.Add("Set Zero");
                        comboBox.Items.Add("Reset Zero");

                        // As with the logger mode, "Log" is appended at index 4 only for firmware
                        // 2.7 or later.
                        if (FirmwareVersion >= 2.7)
                        {
                            comboBox.Items.Add("Log");
                        }

                        // A saved index of -1 is below any count, so an empty selection stays
                        // empty. Index 4 with firmware below 2.7 (four items) becomes -1.
                        comboBox.SelectedIndex = selectedIndex < comboBox.Items.Count ? selectedIndex : -1;
                    }

                    if (FindControl("comboBoxFunctionRightButton", currentControls) is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)FindControl("comboBoxFunctionRightButton", currentControls);

                        int selectedIndex = comboBox.SelectedIndex;

                        comboBox.Items.Clear();
                        comboBox.Items.Add("Maximum");
                        comboBox.Items.Add("Light");
                        comboBox.Items.Add("Set Zero");
                        comboBox.Items.Add("Reset Zero");

                        if (FirmwareVersion >= 2.7)
                        {
                            comboBox.Items.Add("Log");
                        }

                        comboBox.SelectedIndex = selectedIndex < comboBox.Items.Count ? selectedIndex : -1;
                    }
                    break;

                case GERMAN:

                    // Same layout as the English branch with German texts; items sit at the same
                    // positions, so an index chosen under one language points to the same setting
                    // under the other.
                    if (FindControl("comboBoxDataloggerMode", currentControls) is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)FindControl("comboBoxDataloggerMode", currentControls);

                        int selectedIndex = comboBox.SelectedIndex;

                        comboBox.Items.Clear();
                        comboBox.Items.Add("Aus");
                        comboBox.Items.Add("Linear");
                        comboBox.Items.Add("Ring");

                        if (FirmwareVersion >= 2.7)
                        {
                            comboBox.Items.Add("Taste");
                        }

                        // Restoring -1 keeps the box empty, as -1 < Count holds for any count.
                        comboBox.SelectedIndex = selectedIndex < comboBox.Items.Count ? selectedIndex : -1;
                    }

                    if (FindControl("comboBoxFunctionLeftButton", currentControls) is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)FindControl("comboBoxFunctionLeftButton", currentControls);

                        int selectedIndex = comboBox.SelectedIndex;

                        comboBox.Items.Clear();
                        comboBox.Items.Add("Minimum");
                        comboBox.Items.Add("Licht");
                        comboBox.Items.Add("Nullierung");
                        comboBox.Items.Add("Nullierung aufheben");

                        if (FirmwareVersion >= 2.7)
                        {
                            comboBox.Items.Add("Log");
                        }

                        comboBox.SelectedIndex = selectedIndex < comboBox.Items.Count ? selectedIndex : -1;
                    }

                    if (FindControl("comboBoxFunctionRightButton", currentControls) is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)FindControl("comboBoxFunctionRightButton", currentControls);

                        int selectedIndex = comboBox.SelectedIndex;

                        comboBox.Items.Clear();
                        comboBox.Items.Add("Maximum");
                        comboBox.Items.Add("Licht");
                        comboBox.Items.Add("Nullierung");
                        comboBox.Items.Add("Nullierung aufheben");

                        if (FirmwareVersion >= 2.7)
                        {
                            comboBox.Items.Add("Log");
                        }

                        comboBox.SelectedIndex = selectedIndex < comboBox.Items.Count ? selectedIndex : -1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the captions of the main or settings form to the chosen language and refills the
        /// combo box item lists, keeping each selected index. The masked date and time boxes are
        /// set up first, for every language code, using the current culture rather than
        /// spezLanguage, so their formats do not follow the chosen language. The runtime type of
        /// spezControl decides which caption block runs; for any other control, only the masked box
        /// setup happens.
        /// </summary>
        public static void ChangeLanguage(int spezLanguage, Control spezControl)
        {
            Control myControl = null;
            List<Control> currentControls = GetControls(spezControl);

            // Its InputErrorWrongDate and InputErrorWrongTime values go into the masked boxes' Tag
            // property, so anything reading Tag later gets the texts made at this call.
            Beldazo.ErrorMessages.ErrorMessageGenerator errorMessageGenerator = new Beldazo.ErrorMessages.ErrorMessageGenerator();

            if (FindControl("maskedTextBoxDate", currentControls) is MaskedTextBox)
            {
                MaskedTextBox maskedTextBox = (MaskedTextBox)FindControl("maskedTextBoxDate", currentControls);
                // With ValidatingType set to DateTime, the box tries to turn its text into a
                // DateTime, which is why Culture is set alongside it.
                maskedTextBox.ValidatingType = typeof(DateTime);
                maskedTextBox.Tag = errorMessageGenerator.InputErrorWrongDate;
                maskedTextBox.Culture = CultureInfo.CurrentCulture;
            }

            if (FindControl("maskedTextBoxTime", currentControls) is MaskedTextBox)
            {
                MaskedTextBox maskedTextBox = (MaskedTextBox)FindControl("maskedTextBoxTime", currentControls);
                maskedTextBox.ValidatingType = typeof(DateTime);
                maskedTextBox.Tag = errorMessageGenerator.InputErrorWrongTime;
                DateTimeFormatInfo dateTimeFormatInfo = new DateTimeFormatInfo();
                maskedTextBox.Culture = CultureInfo.CurrentCulture;
            }

            if (FindControl("maskedTextBoxDataloggerTime", currentControls) is MaskedTextBox)
            {
                MaskedTextBox maskedTextBox = (MaskedTextBox)FindControl("maskedTextBoxDataloggerTime", currentControls);
                maskedTextBox.ValidatingType = typeof(DateTime);
                maskedTextBox.Tag = errorMessageGenerator.InputErrorWrongTime;
                DateTimeFormatInfo dateTimeFormatInfo = new DateTimeFormatInfo();
                maskedTextBox.Culture = CultureInfo.CurrentCulture;
            }

            switch (spezLanguage)
            {
                default: break;
                case ENGLISH:

                    // tabControl1 must exist as a TabControl with at least two pages, because
                    // those casts have no type test. The plain captions are safe without such a
                    // test, since FindControl always returns some control.
                    if (spezControl is Beldazo.Forms.FormMain)
                    {
                        ((TabControl)FindControl("tabControl1", currentControls)).TabPages[0].Text = "Communication";
                        ((TabControl)FindControl("tabControl1", currentControls)).TabPages[1].Text = "Configuration";

                        // menuStripTop is type-tested before the cast, so a missing strip is
                        // skipped. A present strip must have at least three top-level items for
                        // Items[2].
                        myControl = FindControl("menuStripTop", currentControls);
                        if (myControl is MenuStrip)
                        {
                            MenuStrip myMenuStrip = (MenuStrip)myControl;
                            myMenuStrip.Items[0].Text = "File";
                            myMenuStrip.Items[1].Text = "Settings";
                            myMenuStrip.Items[2].Text = "Info";
                        }

                        // These lines rely on FindControl's fallback: a renamed control raises no
                        // error, but its caption stays in the previous language.
                        FindControl("groupBoxInterface", currentControls).Text = "Interface";
                        FindControl("buttonOpen", currentControls).Text = "Open";
                        FindControl("ButtonClose", currentControls).Text = "Close";

                        FindControl("groupBoxDeviceInformation", currentControls).Text = "Device And Module Information";
                        FindControl("labelSerialNumberDevice", currentControls).Text = "Serial Number Device:";
                        FindControl("labelSerialNumberTransmitter", currentControls).Text = "Serial Number Module:";
                        FindControl("labelPressureRange", currentControls).Text = "Pressure Range:";
                        FindControl("labelPressureTypeText", currentControls).Text = "Pressure Type:";
                        FindControl("labelTemperatureRangeText", currentControls).Text = "Temperature Range:";
                        FindControl("labelStoredItemsText", currentControls).Text = "Stored Datalogger Items:";
                        FindControl("labelDateOfProduktionText", currentControls).Text = "Date Of Production:";
                        FindControl("buttonReadCommonData", currentControls).Text = "Read";

                        FindControl("groupBoxCurrentValue", currentControls).Text = "Current Values";
                        FindControl("labelCurrentPressureText", currentControls).Text = "Pressure:";
                        FindControl("labelCurrentTemperatureText", currentControls).Text = "Temperature:";
                        FindControl("buttonRefresh", currentControls).Text = "Refresh";

                        FindControl("groupBoxMenuSettings", currentControls).Text = "Settings";
                        FindControl("labelDate", currentControls).Text = "Date:";
                        FindControl("labelTime", currentControls).Text = "Time:";
                        FindControl("labelUnitPressure", currentControls).Text = "Pressure Unit:";
                        FindControl("labelUnitTemperature", currentControls).Text = "Temperature Unit:";
                        FindControl("labelLanguage", currentControls).Text = "Language:";
                        FindControl("labelMeasurementRate", currentControls).Text = "Measurement Rate:";
                        FindControl("labelSwitchOffTime", currentControls).Text = "Switch Off Time:";
                        FindControl("labelDataloggerMode", currentControls).Text = "Datalogger Mode:";
                        FindControl("labelDataloggerIntervall", currentControls).Text = "Datalogger Intervall:";
                        FindControl("labelDataloggerTime", currentControls).Text = "Datalogger Time:";
                        FindControl("labelDeleteLoggedItems", currentControls).Text = "Datalogger Delete Logged Items:";
                        FindControl("labelFunctionLeftButton", currentControls).Text = "Function Left Button:";
                        FindControl("labelFunctionRightButton", currentControls).Text = "Function Right Button:";
                        FindControl("labelBacklightOnTime", currentControls).Text = "Backlight On Time:";
                        FindControl("labelBacklightBrightness", currentControls).Text = "Backlight Brightness:";
                        FindControl("labelDampingTime", currentControls).Text = "Damping time:";
                        FindControl("buttonReadMenuSettings", currentControls).Text = "Read";
                        FindControl("buttonWriteMenuSettings", currentControls).Text = "Write";
                        FindControl("buttonWriteMenuSettings", currentControls).Text = "Write";

                        if (FindControl("comboBoxDeleteLoggedValues", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxDeleteLoggedValues", currentControls);

                            // Captured before Clear resets the selection; No and Yes keep the same
                            // positions in both languages, so the choice survives a switch.
                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("No");
                            comboBox.Items.Add("Yes");
                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxDataloggerIntervall", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxDataloggerIntervall", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Sec.");
                            comboBox.Items.Add("Min.");
                            comboBox.Items.Add("Hour");
                            comboBox.Items.Add("Day");
                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxFunctionLeftButton", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxFunctionLeftButton", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Minimum");
                            comboBox.Items.Add("Light");
                            comboBox.Items.Add("Set Zero");
                            comboBox.Items.Add("Reset Zero");

                            // FirmwareVersion decides here too whether the fifth item exists, so
                            // this list matches what CorrectFirmwareVersionDifferences builds.
                            if (FirmwareVersion >= 2.7)
                            {
                                comboBox.Items.Add("Log");
                            }

                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxFunctionRightButton", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxFunctionRightButton", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Maximum");
                            comboBox.Items.Add("Light");
                            comboBox.Items.Add("Set Zero");
                            comboBox.Items.Add("Reset Zero");

                            if (FirmwareVersion >= 2.7)
                            {
                                comboBox.Items.Add("Log");
                            }

                            comboBox.SelectedIndex = selectedIndex;
                        }

                        // Six fixed entries: index 0 is the off entry and index n carries the "n
                        // min" text, with the same positions in English and German.
                        if (FindControl("comboBoxSwitchOffTime", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxSwitchOffTime", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Off");
                            comboBox.Items.Add("1 min");
                            comboBox.Items.Add("2 min");
                            comboBox.Items.Add("3 min");
                            comboBox.Items.Add("4 min");
                            comboBox.Items.Add("5 min");
                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxDataloggerMode", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxDataloggerMode", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Off");
                            comboBox.Items.Add("Linear");
                            comboBox.Items.Add("Loop");

                            // The fourth logger mode depends on the same 2.7 threshold as in
                            // CorrectFirmwareVersionDifferences.
                            if (FirmwareVersion >= 2.7)
                            {
                                comboBox.Items.Add("Key");
                            }

                            comboBox.SelectedIndex = selectedIndex;
                        }

                        // Eleven entries: the off entry at index 0, then "1 s" to "10 s" at
                        // indexes 1 to 10.
                        if (FindControl("comboBoxDampingTime", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxDampingTime", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Off");
                            comboBox.Items.Add("1 s");
                            comboBox.Items.Add("2 s");
                            comboBox.Items.Add("3 s");
                            comboBox.Items.Add("4 s");
                            comboBox.Items.Add("5 s");
                            comboBox.Items.Add("6 s");
                            comboBox.Items.Add("7 s");
                            comboBox.Items.Add("8 s");
                            comboBox.Items.Add("9 s");
                            comboBox.Items.Add("10 s");
                            comboBox.SelectedIndex = selectedIndex;
                        }

                        FindControl("groupBoxDatalogger", currentControls).Text = "Datalogger";
                        FindControl("buttonReadDataloggerContentTable", currentControls).Text = "Read Index Table";
                        FindControl("buttonReadListboxItems", currentControls).Text = "Download";
                        FindControl("buttonCancelReadingDatalogger", currentControls).Text = "Cancel";

                        FindControl("groupBoxCalibration", currentControls).Text = "Calibration";
                        FindControl("buttonSetOffsetZero", currentControls).Text = "Set Zero";
                        FindControl("buttonResetZero", currentControls).Text = "Reset Zero";

                        FindControl("groupBoxUserUnit", currentControls).Text = "User Unit";
                        FindControl("labelFactorUserUnit", currentControls).Text = "Factor:";
                        FindControl("labelTextHintUserUnit", currentControls).Text = "(max. 6 Characters)";
                        FindControl("labelFactorHintUserUnit", currentControls).Text = "(from bar into user unit)";
                        FindControl("buttonReadUserUnit", currentControls).Text = "Read";
                        FindControl("buttonWriteUserUnit", currentControls).Text = "Write";
                    }

                    // The settings form is itself the control passed in, so its window title is
                    // set on spezControl directly, while its labels are still looked up by name.
                    if (spezControl is Beldazo.Forms.FormSettings)
                    {
                        Beldazo.Forms.FormSettings myFormSettings = (Beldazo.Forms.FormSettings)spezControl;
                        myFormSettings.Text = "Settings";

                        FindControl("labelComPort", currentControls).Text = "Com Port:";
                        FindControl("labelBaudrate", currentControls).Text = "Baudrate:";
                        FindControl("labelLanguage", currentControls).Text = "Language:";
                        FindControl("labelDateTimePcSync", currentControls).Text = "Sync. Date Time";
                        FindControl("checkBoxSyncDateTime", currentControls).Text = "Sync. PC -> DM01";
                    }

                    break;
                // The German branch uses the same control names and the same item order as the
                // English one, only with different texts.
                case GERMAN:

                    if (spezControl is Beldazo.Forms.FormMain)
                    {
                        ((TabControl)FindControl("tabControl1", currentControls)).TabPages[0].Text = "Kommunikation";
                        ((TabControl)FindControl("tabControl1", currentControls)).TabPages[1].Text = "Konfiguration";

                        myControl = FindControl("menuStripTop", currentControls);
                        if (myControl is MenuStrip)
                        {
                            MenuStrip myMenuStrip = (MenuStrip)myControl;
                            myMenuStrip.Items[0].Text = "Datei";
                            myMenuStrip.Items[1].Text = "Einstellungen";
                            myMenuStrip.Items[2].Text = "Info";
                        }

                        FindControl("groupBoxInterface", currentControls).Text = "Schnittstelle";
                        FindControl("buttonOpen", currentControls).Text = "Öffnen";
                        FindControl("ButtonClose", currentControls).Text = "Schließen";

                        FindControl("groupBoxDeviceInformation", currentControls).Text = "Geräte- u. Modulinformationen";
                        FindControl("labelSerialNumberDevice", currentControls).Text = "Seriennummer Gerät:";
                        FindControl("labelSerialNumberTransmitter", currentControls).Text = "Seriennummer Modul:";
                        FindControl("labelPressureRange", currentControls).Text = "Druckbereich:";
                        FindControl("labelPressureTypeText", currentControls).Text = "Druckart:";
                        FindControl("labelTemperatureRangeText", currentControls).Text = "Temperaturbereich:";
                        FindControl("labelStoredItemsText", currentControls).Text = "Datenloggereinträge:";
                        FindControl("labelDateOfProduktionText", currentControls).Text = "Herstelldatum:";
                        FindControl("buttonReadCommonData", currentControls).Text = "Lesen";

                        FindControl("groupBoxCurrentValue", currentControls).Text = "Aktuelle Werte";
                        FindControl("labelCurrentPressureText", currentControls).Text = "Druck:";
                        FindControl("labelCurrentTemperatureText", currentControls).Text = "Temperatur:";
                        FindControl("buttonRefresh", currentControls).Text = "Aktualisieren";

                        FindControl("groupBoxMenuSettings", currentControls).Text = "Einstellungen";
                        FindControl("labelDate", currentControls).Text = "Datum:";
                        FindControl("labelTime", currentControls).Text = "Zeit:";
                        FindControl("labelUnitPressure", currentControls).Text = "Druckeinheit:";
                        FindControl("labelUnitTemperature", currentControls).Text = "Temperatureinheit:";
                        FindControl("labelLanguage", currentControls).Text = "Sprache:";
                        FindControl("labelMeasurementRate", currentControls).Text = "Abtastrate:";
                        FindControl("labelSwitchOffTime", currentControls).Text = "Ausschaltzeit:";
                        FindControl("labelDataloggerMode", currentControls).Text = "Datalogger Modus:";
                        FindControl("labelDataloggerIntervall", currentControls).Text = "Datalogger Intervall:";
                        FindControl("labelDataloggerTime", currentControls).Text = "Datalogger Einschaltzeit:";
                        FindControl("labelDeleteLoggedItems", currentControls).Text = "Datalogger Werte löschen:";
                        FindControl("labelFunctionLeftButton", currentControls).Text = "Funktion d. linken Taste:";
                        FindControl("labelFunctionRightButton", currentControls).Text = "Funktion d. rechten Taste:";
                        FindControl("labelBacklightOnTime", currentControls).Text = "Hintergrundbeleuchtung Ein-Zeit:";
                        FindControl("labelBacklightBrightness", currentControls).Text = "Hintergrundbeleuchtung Helligkeit:";
                        FindControl("labelDampingTime", currentControls).Text = "Dämpfungszeit:";
                        FindControl("buttonReadMenuSettings", currentControls).Text = "Lesen";
                        FindControl("buttonWriteMenuSettings", currentControls).Text = "Schreiben";

                        if (FindControl("comboBoxDeleteLoggedValues", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxDeleteLoggedValues", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Nein");
                            comboBox.Items.Add("Ja");
                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxDataloggerIntervall", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxDataloggerIntervall", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Sek.");
                            comboBox.Items.Add("Min.");
                            comboBox.Items.Add("Std.");
                            comboBox.Items.Add("Tag");
                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxFunctionLeftButton", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxFunctionLeftButton", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Minimum");
                            comboBox.Items.Add("Licht");
                            comboBox.Items.Add("Nullierung");
                            comboBox.Items.Add("Nullierung aufheben");

                            if (FirmwareVersion >= 2.7)
                            {
                                comboBox.Items.Add("Log");
                            }

                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxFunctionRightButton", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxFunctionRightButton", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Maximum");
                            comboBox.Items.Add("Licht");
                            comboBox.Items.Add("Nullierung");
                            comboBox.Items.Add("Nullierung aufheben");

                            if (FirmwareVersion >= 2.7)
                            {
                                comboBox.Items.Add("Log");
                            }

                            comboBox.SelectedIndex = selectedIndex;
                        }

                        // Same six positions as the English list, so a saved switch-off index
                        // keeps its meaning.
                        if (FindControl("comboBoxSwitchOffTime", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxSwitchOffTime", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Aus");
                            comboBox.Items.Add("1 min");
                            comboBox.Items.Add("2 min");
                            comboBox.Items.Add("3 min");
                            comboBox.Items.Add("4 min");
                            comboBox.Items.Add("5 min");
                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxDataloggerMode", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxDataloggerMode", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Aus");
                            comboBox.Items.Add("Linear");
                            comboBox.Items.Add("Ring");

                            if (FirmwareVersion >= 2.7)
                            {
                                comboBox.Items.Add("Taste");
                            }

                            comboBox.SelectedIndex = selectedIndex;
                        }

                        if (FindControl("comboBoxDampingTime", currentControls) is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)FindControl("comboBoxDampingTime", currentControls);

                            int selectedIndex = comboBox.SelectedIndex;

                            comboBox.Items.Clear();
                            comboBox.Items.Add("Aus");
                            comboBox.Items.Add("1 s");
                            comboBox.Items.Add("2 s");
                            comboBox.Items.Add("3 s");
                            comboBox.Items.Add("4 s");
                            comboBox.Items.Add("5 s");
                            comboBox.Items.Add("6 s");
                            comboBox.Items.Add("7 s");
                            comboBox.Items.Add("8 s");
                            comboBox.Items.Add("9 s");
                            comboBox.Items.Add("10 s");
                            comboBox.SelectedIndex = selectedIndex;
                        }

                        FindControl("groupBoxDatalogger", currentControls).Text = "Datenlogger";
                        FindControl("buttonReadDataloggerContentTable", currentControls).Text = "Lesen der Einträge";
                        FindControl("buttonReadListboxItems", currentControls).Text = "Herunterladen";
                        FindControl("buttonCancelReadingDatalogger", currentControls).Text = "Abbruch";

                        FindControl("groupBoxCalibration", currentControls).Text = "Kalibrierung";
                        FindControl("buttonSetOffsetZero", currentControls).Text = "Nullierung durchführen";
                        FindControl("buttonResetZero", currentControls).Text = "Nullierung rücksetzen";

                        FindControl("groupBoxUserUnit", currentControls).Text = "Benutzereinheit";
                        FindControl("labelFactorUserUnit", currentControls).Text = "Faktor:";
                        FindControl("labelTextHintUserUnit", currentControls).Text = "(max. 6 Zeichen)";
                        FindControl("labelFactorHintUserUnit", currentControls).Text = "(von bar in Benutzereinheit)";
                        FindControl("buttonReadUserUnit", currentControls).Text = "Lesen";
                        FindControl("buttonWriteUserUnit", currentControls).Text = "Schreiben";
                    }

                    // Same control names as the English settings block; only the title and label
                    // texts differ.
                    if (spezControl is Beldazo.Forms.FormSettings)
                    {
                        Beldazo.Forms.FormSettings myFormSettings = (Beldazo.Forms.FormSettings)spezControl;
                        myFormSettings.Text = "Einstellungen";

                        FindControl("labelComPort", currentControls).Text = "COM Schnittstelle:";
                        FindControl("labelBaudrate", currentControls).Text = "Baudrate:";
                        FindControl("labelLanguage", currentControls).Text = "Sprache:";
                        FindControl("labelDateTimePcSync", currentControls).Text = "Sync. Datum/Uhrzeit:";
                        FindControl("checkBoxSyncDateTime", currentControls).Text = "Sync. PC -> DM01";
                    }

                    break;
            }
        }

        /// <summary>
        /// Returns the first control in the list whose Name matches exactly, comparing
        /// case-sensitively. When no control matches, it returns a new detached Control with a red
        /// background instead of null. Callers can therefore set .Text on any name without a null
        /// check, and a missing name changes nothing on screen. The match is case-sensitive.
        /// </summary>
        private static Control FindControl(String spezName, List<Control> spezControls)
        {
            Control control = null;

            // The order from GetControls decides which of two same-named controls wins: a nested
            // control comes before its container.
            foreach (Control item in spezControls)
            {
                if (item.Name.Equals(spezName))
                {
                    control = item;
                    break;
                }
            }

            // A new Control is made on every miss, so repeated lookups of the same missing name
            // return different objects, and Text set on one is not seen through the next lookup.
            if (control == null)
            {
                control = new Control();
                control.BackColor = Color.Red;
            }

            return control;
        }

        /// <summary>
        /// Flattens the whole tree below spezControl, leaving spezControl itself out. Each child's
        /// descendants are added before the child, so a form holding a group box with one button
        /// gives [button, group box]. The list is a snapshot: controls added later are not in it.
        /// </summary>
        private static List<Control> GetControls(Control spezControl)
        {
            List<Control> controls = new List<Control>();

            foreach (Control childControl in spezControl.Controls)
            {
                // Recursion goes as deep as the nesting of the form's containers.
                controls.AddRange(GetControls(childControl));

                controls.Add(childControl);
            }

            return controls;
        }
    }
}
