/*
 * Adapts the Windows Forms interface to the current culture and to a chosen language (ENGLISH 0 or
 * GERMAN 1). The date and time helpers split the culture's short date or time pattern on its
 * separator character. Token by token they rebuild either text for DateTime.Parse, fixed-width
 * text for a masked text box, or the matching mask of '0' digit places, so text and mask line up
 * field by field. ChangeLanguage flattens a form's control tree once with GetControls, then looks
 * up controls by name with FindControl and overwrites their Text or combo box items. FindControl
 * never returns null: a missing name yields a detached red Control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Beldazo.Forms;

namespace Beldazo.Helpers
{
    /// <summary>
    /// This Class is responsible to format a datetime string 
    /// </summary>
    static class UILanguageFormatter
    {
        /// <summary>
        /// Define Constant German/English
        /// </summary>
        public const int GERMAN = 1;
        /// <summary>
        /// These two values are the only ones the switch in ChangeLanguage acts on; any other value
        /// changes no control texts.
        /// </summary>
        public const int ENGLISH = 0;

        /// <summary>
        /// Short Date Separator
        /// </summary>
        public static char DateSeparator
        {
            // Only the first character of the culture's separator string is used, because the
            // split helpers below need a single char; a longer separator would be cut to its first
            // character.
            get
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator[0];
            }
        }

        /// <summary>
        /// Short Date Pattern
        /// </summary>
        public static string ShortDatePattern
        {
            // Read from CultureInfo.CurrentCulture on every access, so the helpers follow the
            // culture in force when they run, not the one at startup.
            get
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            }
        }

        /// <summary>
        /// Short Time Separator
        /// </summary>
        public static char TimeSeparator
        {
            // Same single-character rule as DateSeparator, applied to the culture's time
            // separator.
            get
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator[0];
            }
        }

        /// <summary>
        /// Short Time Pattern
        /// </summary>
        public static string ShortTimePattern
        {
            // Splitting a pattern such as "HH:mm:ss" on ':' gives the tokens "HH", "mm" and "ss".
            // A pattern such as "h:mm tt" gives "h" and "mm tt", because the AM/PM part follows
            // the minutes after a space, not after the separator. That is why the time helpers
            // match tokens that include " tt".
            get
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            }
        }

        /// <summary>
        /// Decimal Separator
        /// </summary>
        public static char NumberDecimalSeparator
        {
            // First character of the current culture's decimal separator, re-read from the culture
            // on each access like the other properties.
            get
            {
                return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            }
        }

        /// <summary>
        /// This Function generates a DateTime out of DateTime Short Pattern
        /// </summary>
        /// <param name="spezDay">day from textbox</param>
        /// <param name="spezMonth">month from textbox</param>
        /// <param name="spezYear">year from textbox</param>        /// <returns></returns>
        public static DateTime Parse(UInt16 spezDay, UInt16 spezMonth, UInt16 spezYear)
        {
            // Builds date text in the order given by the culture's short date pattern and hands it
            // to DateTime.Parse, which reads it with the same current culture. Example: with
            // pattern "dd.MM.yyyy" and separator '.', day 5, month 3 and year 2024 give
            // "05.03.2024". With "M/d/yyyy" and '/', they give "3/5/2024". A combination that is
            // not a real date, such as month 13, makes DateTime.Parse throw FormatException.
            char[] separatorArr = new char[1] { DateSeparator };
            string date = "";

            // Splitting on the single separator char leaves only the field tokens, so the loop
            // below can rebuild the text in the culture's own field order.
            string[] dateArr = ShortDatePattern.Split(separatorArr);

            // i counts tokens from 1, so a separator follows every token except the last. A token
            // matching none of the cases still gets its separator but adds no digits.
            int i = 1;
            foreach (string s in dateArr)
            {
                if (s == "dd") date += spezDay.ToString("00");
                if (s == "d") date += spezDay.ToString("0");
                if (s == "M") date += spezMonth.ToString("0");
                if (s == "MM") date += spezMonth.ToString("00");
                // The "00" format only pads to a minimum of two digits, so a four-digit year keeps
                // all its digits: 2024 stays "2024".
                if (s == "yyyy") date += spezYear.ToString("00");
                // For a two-letter year pattern the year is written as passed in: 24 yields "24"
                // and 2024 yields "2024".
                if (s == "yy") date += spezYear.ToString("00");
                if (i < dateArr.Length) date += DateSeparator;
                i++;
            }
            // Parsing uses the current culture, the same one whose pattern set the field order, so
            // day and month are read in the positions they were written to.
            return DateTime.Parse(date);
        }

        /// <summary>
        /// This Function converts a DateTime into the short date text of the current culture
        /// </summary>
        /// <param name="spezDateTime"></param>
        /// <returns></returns>
        public static string ShortDateForMaskedTextBox(DateTime spezDateTime)
        {
            // Produces the text that a masked box built from ShortDatePatternForMaskedTextBox
            // expects. Every field has a fixed width: day and month are always two digits, even
            // for "d" and "M". The year gets four digits for both "yyyy" and "yy", because "00" on
            // a four-digit year keeps all four. Example: 5 March 2024 with pattern "M/d/yyyy"
            // gives "03/05/2024", matching the mask "00/00/0000".
            char[] separatorArr = new char[1] { DateSeparator };
            string date = "";

            // Same split-and-rebuild scheme as Parse, but each field is padded to the width the
            // mask reserves for it.
            string[] dateArr = ShortDatePattern.Split(separatorArr);

            int i = 1;
            foreach (string s in dateArr)
            {
                if (s == "dd") date += spezDateTime.Day.ToString("00");
                // A one-letter day token still gets two digits, so day 5 becomes "05" and fills
                // both digit places of the mask.
                if (s == "d") date += spezDateTime.Day.ToString("00");
                if (s == "MM") date += spezDateTime.Month.ToString("00");
                if (s == "M") date += spezDateTime.Month.ToString("00");
                if (s == "yyyy") date += spezDateTime.Year.ToString("0000");
                if (s == "yy") date += spezDateTime.Year.ToString("00");
                if (i < dateArr.Length) date += DateSeparator;
                i++;
            }
            return date;
        }

        /// <summary>
        /// This Function converts a DateTime into the short time text of the current culture
        /// </summary>
        /// <param name="spezDateTime"></param>
        /// <returns></returns>
        public static string ShortTimeForMaskedTextBox(DateTime spezDateTime)
        {
            // Writes each time field as two digits, in the order of the culture's short time
            // pattern, so the text fits the mask built by ShortTimePatternForMaskedTextBox.
            // Example: 14:07:09 with pattern "HH:mm:ss" gives "14:07:09".
            char[] separatorArr = new char[1] { TimeSeparator };
            string time = "";

            string[] timeArr = ShortTimePattern.Split(separatorArr);

            // A pattern without seconds, such as "HH:mm", gives two fields and one separator, for
            // example "14:07".
            int i = 1;
            foreach (string s in timeArr)
            {
                if (s == "HH") time += spezDateTime.Hour.ToString("00");
                if (s == "H") time += spezDateTime.Hour.ToString("00");
                if (s == "hh") time += spezDateTime.Hour.ToString("00");
                if (s == "h") time += spezDateTime.Hour.ToString("00");
                if (s == "mm") time += spezDateTime.Minute.ToString("00");
                if (s == "mm tt") time += spezDateTime.Minute.ToString("00");
                if (s == "m tt") time += spezDateTime.Minute.ToString("00");
                if (s == "ss") time += spezDateTime.Second.ToString("00");
                if (s == "s") time += spezDateTime.Second.ToString("00");
                if (i < timeArr.Length) time += TimeSeparator;
                i++;
            }
            return time;
        }

        /// <summary>
        /// This Function builds the date mask of the current culture
        /// </summary>
        /// <returns></returns>
        public static string ShortDatePatternForMaskedTextBox()
        {
            // Builds a MaskedTextBox mask in which '0' is a required digit: two places per day or
            // month field and four per year field, joined by the culture's date separator. With
            // "dd.MM.yyyy" the mask is "00.00.0000"; with "M/d/yyyy" it is "00/00/0000". Both this
            // method and ShortDateForMaskedTextBox handle the same six tokens with the same
            // widths, so the text from that method fills this mask exactly.
            char[] separatorArr = new char[1] { DateSeparator };
            string date = "";

            // Uses the same pattern and separator as the text helper, so mask and text have the
            // same number of fields in the same order.
            string[] dateArr = ShortDatePattern.Split(separatorArr);

            int i = 1;
            foreach (string s in dateArr)
            {
                if (s == "dd") date += "00";
                if (s == "d") date += "00";
                if (s == "MM") date += "00";
                if (s == "M") date += "00";
                if (s == "yyyy") date += "0000";
                // A two-letter year pattern still gets four digit places, matching the four-digit
                // year written by ShortDateForMaskedTextBox.
                if (s == "yy") date += "0000";
                if (i < dateArr.Length) date += DateSeparator;
                i++;
            }
            return date;
        }

        /// <summary>
        /// This Function builds the time mask of the current culture
        /// </summary>
        /// <returns></returns>
        public static string ShortTimePatternForMaskedTextBox()
        {
            // Two required digit places per hour, minute or second field, joined by the culture's
            // time separator. "HH:mm:ss" becomes "00:00:00" and "h:mm tt" becomes "00:00", with no
            // place reserved for the AM/PM designator.
            char[] separatorArr = new char[1] { TimeSeparator };
            string time = "";

            // Splitting on the single time separator char mirrors ShortTimeForMaskedTextBox, so
            // both produce the same field count for a given culture.
            string[] timeArr = ShortTimePattern.Split(separatorArr);

            int i = 1;
            foreach (string s in timeArr)
            {
                if (s == "HH") time += "00";
                if (s == "H") time += "00";
                if (s == "hh") time += "00";
                if (s == "h") time += "00";
                if (s == "mm") time += "00";
                if (s == "mm tt") time += "00";
                if (s == "m") time += "00";
                if (s == "m tt") time += "00";
                if (s == "ss") time += "00";
                if (s == "s") time += "00";
                if (i < timeArr.Length) time += TimeSeparator;
                i++;
            }
            return time;
        }

        /// <summary>
        /// This Function generates a DateTime out of a date string
        /// </summary>
        /// <param name="spezDateString">date as string</param>
        /// <returns></returns>
        public static DateTime Parse(string spezDateString)
        {
            // Uses the current culture's formats. Text that does not match throws FormatException,
            // and a null argument throws ArgumentNullException.
            return DateTime.Parse(spezDateString);
        }

        /// <summary>
        /// Set gui controls to choosed language
        /// </summary>
        /// <param name="spezLanguage">the choosed language</param>
        /// <param name="spezControl">main window</param>
        public static void ChangeLanguage(int spezLanguage, Control spezControl)
        {
            // Applies the chosen language to one form, passed as spezControl. Its type (FormMain
            // or FormSettings) picks which block of texts runs, and a FormSettings form also gets
            // its own caption set. The masked box setup before the switch runs for any form and
            // any language value.
            Control c = null;
            DateTimeFormatInfo dateTimeFormatInfo = null;
            MaskedTextBox maskedTextBox;
            // The control tree is flattened once, and every FindControl call below searches this
            // list. Controls added to the form after this point are not reached by this call.
            List<Control> controls = GetControls(spezControl);
           
            // Runs before the Tag assignments below, which read InputErrorWrongDate and
            // InputErrorWrongTime from the same instance.
            ErrorMessageGenerator.Instance.SetLanguage(spezLanguage);

            // A missing name makes FindControl return a plain Control, so this type test also
            // skips forms that lack the box. Setting ValidatingType to DateTime makes the box try
            // to parse its text as a DateTime on validation, using the Culture set here.
            if (FindControl("maskedTextBoxDate", controls) is MaskedTextBox)
            {
                maskedTextBox = (MaskedTextBox)FindControl("maskedTextBoxDate", controls);
                maskedTextBox.ValidatingType = typeof(DateTime);
                // Tag carries the error text for this box and is set again on every language
                // change.
                maskedTextBox.Tag = ErrorMessageGenerator.Instance.InputErrorWrongDate;
                maskedTextBox.Culture = CultureInfo.CurrentCulture;
            }

            // Same setup as the date box, but the Tag receives the wrong-time error text.
            if (FindControl("maskedTextBoxTime", controls) is MaskedTextBox)
            {
                maskedTextBox = (MaskedTextBox)FindControl("maskedTextBoxTime", controls);
                maskedTextBox.ValidatingType = typeof(DateTime);
                maskedTextBox.Tag = ErrorMessageGenerator.Instance.InputErrorWrongTime;
                dateTimeFormatInfo = new DateTimeFormatInfo();
                maskedTextBox.Culture = CultureInfo.CurrentCulture;
            }

            // A second time box, set up the same way as maskedTextBoxTime.
            if (FindControl("maskedTextBoxDataloggerTime", controls) is MaskedTextBox)
            {
                maskedTextBox = (MaskedTextBox)FindControl("maskedTextBoxDataloggerTime", controls);
                maskedTextBox.ValidatingType = typeof(DateTime);
                maskedTextBox.Tag = ErrorMessageGenerator.Instance.InputErrorWrongTime;
                dateTimeFormatInfo = new DateTimeFormatInfo();
                maskedTextBox.Culture = CultureInfo.CurrentCulture;
            }

            // Each case writes fixed texts per form type. A form that is neither FormMain nor
            // FormSettings gets no text changes in either language.
            switch (spezLanguage)
            {
                case ENGLISH:
                    // In this block, plain Text assignments to a missing name only change a
                    // detached control. The TabControl casts, however, need tabControl1 to exist
                    // as a TabControl with at least two pages, or the cast or index throws.
                    if (spezControl is FormMain)       //FormMain window controls
                    {
                        //Tab Page 0
                        ((TabControl)FindControl("tabControl1", controls)).TabPages[0].Text = "Communication";
                        ((TabControl)FindControl("tabControl1", controls)).TabPages[1].Text = "Configuration";
                        c = FindControl("menuStripTop", controls);

                        // The type test guards the menu the same way as the masked boxes. Items
                        // are addressed by position, so the menu strip needs at least three items,
                        // and their order decides which one gets which label.
                        if (c is MenuStrip)
                        {
                            MenuStrip ms = (MenuStrip)c;
                            ms.Items[0].Text = "File";
                            ms.Items[1].Text = "Settings";
                            ms.Items[2].Text = "Info";           
                        }

                        // Each lookup walks the flat list from the start. If two controls share a
                        // Name, the first one in GetControls order, where deeper controls come
                        // before their parent, receives the text.
                        FindControl("groupBoxInterface", controls).Text = "Interface";
                        FindControl("buttonOpen", controls).Text = "Open";
                        // The name is matched case-sensitively, so the capital B must match the
                        // control's actual Name exactly.
                        FindControl("ButtonClose", controls).Text = "Close";

                        FindControl("groupBoxDeviceInformation", controls).Text = "Device And Module Information";
                        FindControl("labelSerialNumberDevice", controls).Text = "Serial Number Device:";
                        FindControl("labelSerialNumberTransmitter", controls).Text = "Serial Number Module:";
                        FindControl("labelPressureRange", controls).Text = "Pressure Range:";
                        FindControl("labelPressureTypeText", controls).Text = "Pressure Type:";
                        FindControl("labelTemperatureRangeText", controls).Text = "Temperature Range:";                        
                        FindControl("labelStoredItemsText", controls).Text = "Stored Datalogger Items:";
                        FindControl("labelDateOfProduktionText", controls).Text = "Date Of Production:";

                        FindControl("buttonReadCommonData", controls).Text = "Read";

                        FindControl("groupBoxCurrentValue", controls).Text = "Current Values";
                        FindControl("labelCurrentPressureText", controls).Text = "Pressure:";
                        FindControl("labelCurrentTemperatureText", controls).Text = "Temperature:";
                        FindControl("buttonRefresh", controls).Text = "Refresh";

                        FindControl("groupBoxMenuSettings", controls).Text = "Settings";
                        FindControl("labelDate", controls).Text = "Date:";
                        FindControl("labelTime", controls).Text = "Time:";
                        FindControl("labelUnitPressure", controls).Text = "Pressure Unit:";
                        FindControl("labelUnitTemperature", controls).Text = "Temperature Unit:";
                        FindControl("labelLanguage", controls).Text = "Language:";                                     
                        FindControl("labelMeasurementRate", controls).Text = "Measurement Rate:";
                        FindControl("labelSwitchOffTime", controls).Text = "Switch Off Time:";
                        FindControl("labelDataloggerMode", controls).Text = "Datalogger Mode:";
                        FindControl("labelDataloggerIntervall", controls).Text = "Datalogger Intervall:";
                        FindControl("labelDataloggerTime", controls).Text = "Datalogger Time:";
                        FindControl("labelDeleteLoggedItems", controls).Text = "Datalogger Delete Logged Items:";
                        FindControl("labelFunctionLeftButton", controls).Text = "Function Left Button:";
                        FindControl("labelFunctionRightButton", controls).Text = "Function Right Button:";
                        FindControl("labelBacklightOnTime", controls).Text = "Backlight On Time:";
                        FindControl("labelBacklightBrightness", controls).Text = "Backlight Brightness:";                        
                        FindControl("labelDampingTime", controls).Text = "Damping time:";

                        FindControl("buttonReadMenuSettings", controls).Text = "Read";
                        FindControl("buttonWriteMenuSettings", controls).Text = "Write";
                        FindControl("buttonWriteMenuSettings", controls).Text = "Write";

                        // The selected index is saved before Clear and restored after the new
                        // items are added, so the same option stays selected across a language
                        // change. This works because each list has the same entries in the same
                        // order in English and German. An index of -1, meaning nothing selected,
                        // is restored as -1.
                        if (FindControl("comboBoxDeleteLoggedValues", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxDeleteLoggedValues", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("No");
                            cb.Items.Add("Yes");
                            cb.SelectedIndex = index;
                        }

                        // Position carries the meaning here: 0 seconds, 1 minutes, 2 hours, 3
                        // days, in both languages.
                        if (FindControl("comboBoxDataloggerIntervall", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxDataloggerIntervall", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Sec.");
                            cb.Items.Add("Min.");
                            cb.Items.Add("Hour");
                            cb.Items.Add("Day");
                            cb.SelectedIndex = index;
                        }

                        // The left and right button lists differ only in their first and last
                        // entries: Minimum and Start on the left, Maximum and Stop on the right.
                        if (FindControl("comboBoxFunctionLeftButton", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxFunctionLeftButton", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Minimum");
                            cb.Items.Add("Light");
                            cb.Items.Add("Set Zero");
                            cb.Items.Add("Reset Zero");
                            cb.Items.Add("Start");
                            cb.SelectedIndex = index;
                        }

                        if (FindControl("comboBoxFunctionRightButton", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxFunctionRightButton", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Maximum");
                            cb.Items.Add("Light");
                            cb.Items.Add("Set Zero");
                            cb.Items.Add("Reset Zero");
                            cb.Items.Add("Stop");
                            cb.SelectedIndex = index;
                        }

                        // Index 0 is Off, and index n stands for n minutes, from 1 to 5.
                        if (FindControl("comboBoxSwitchOffTime", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxSwitchOffTime", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Off");
                            cb.Items.Add("1 min");
                            cb.Items.Add("2 min");
                            cb.Items.Add("3 min");
                            cb.Items.Add("4 min");
                            cb.Items.Add("5 min");
                            cb.SelectedIndex = index;
                        }

                        // Two entries: index 0 Off, index 1 Linear.
                        if (FindControl("comboBoxDataloggerMode", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxDataloggerMode", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Off");
                            cb.Items.Add("Linear");
                            cb.SelectedIndex = index;
                        }

                        // Index 0 is Off, and index n stands for n seconds up to 10, giving 11
                        // entries in both languages.
                        if (FindControl("comboBoxDampingTime", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxDampingTime", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Off");
                            cb.Items.Add("1 s");
                            cb.Items.Add("2 s");
                            cb.Items.Add("3 s");
                            cb.Items.Add("4 s");
                            cb.Items.Add("5 s");
                            cb.Items.Add("6 s");
                            cb.Items.Add("7 s");
                            cb.Items.Add("8 s");
                            cb.Items.Add("9 s");
                            cb.Items.Add("10 s");
                            cb.SelectedIndex = index;
                        }

                        //Tab Datalogger
                        FindControl("groupBoxDatalogger", controls).Text = "Datalogger";
                        // These controls are found even on tab pages that are not currently shown,
                        // because GetControls descends into every tab page's Controls collection.
                        FindControl("buttonReadDataloggerContentTable", controls).Text = "Read Index Table";
                        FindControl("buttonReadListboxItems", controls).Text = "Download";
                        FindControl("buttonCancelReadingDatalogger", controls).Text = "Cancel";

                        //Tab Calibration
                        FindControl("groupBoxCalibration", controls).Text = "Calibration";
                        FindControl("buttonSetOffsetZero", controls).Text = "Set Zero";
                        FindControl("buttonResetZero", controls).Text = "Reset Zero";
                        FindControl("groupBoxUserUnit", controls).Text = "User Unit";
                        FindControl("labelFactorUserUnit", controls).Text = "Factor:";
                        FindControl("labelTextHintUserUnit", controls).Text = "(max. 6 Characters)";
                        FindControl("labelFactorHintUserUnit", controls).Text = "(from bar into user unit)";
                        FindControl("buttonReadUserUnit", controls).Text = "Read";
                        FindControl("buttonWriteUserUnit", controls).Text = "Write";

                        // As with the other labels, each leakage label is renamed only if the form
                        // contains it; otherwise the text goes to a detached control.
                        FindControl("labelLeakageTag", controls).Text = "Label metering point:";
                        FindControl("labelLeakageLength", controls).Text = "Number of leackage values:";
                        FindControl("labelLeakageLowerLimitInPercent", controls).Text = "Lower leackage limit in %:";
                        FindControl("labelLeakageUpperLimitInPercent", controls).Text = "Upper leackage limit in %:";
                    }
                    else if (spezControl is FormSettings)        //FormSettings window controls
                    {
                        // The caption is set directly on the form, because GetControls lists only
                        // the form's descendants and never the form itself.
                        FormSettings f = (FormSettings)spezControl;
                        f.Text = "Settings";
                        FindControl("labelComPort", controls).Text = "Com Port:";
                        FindControl("labelBaudrate", controls).Text = "Baudrate:";
                        // labelLanguage exists on both forms. Each lookup searches only the list
                        // built from spezControl, so only the label on this form is renamed.
                        FindControl("labelLanguage", controls).Text = "Language:";
                        FindControl("labelDateTimePcSync", controls).Text = "Sync. Date Time";
                        // This checkbox text is identical in both languages.
                        FindControl("checkBoxSyncDateTime", controls).Text = "Sync. PC -> DM01";
                    }
                    break;
                // Mirrors the English block control for control. A control added to one language
                // block needs a matching line in the other, or it keeps the previous language's
                // text after a switch.
                case GERMAN:
                    if (spezControl is FormMain)       //FormMain window controls
                    {
                        //Tab Page 0
                        ((TabControl)FindControl("tabControl1", controls)).TabPages[0].Text = "Kommunikation";
                        ((TabControl)FindControl("tabControl1", controls)).TabPages[1].Text = "Konfiguration";
                        c = FindControl("menuStripTop", controls);

                        if (c is MenuStrip)
                        {
                            MenuStrip ms = (MenuStrip)c;
                            ms.Items[0].Text = "Datei";
                            ms.Items[1].Text = "Einstellungen";
                            ms.Items[2].Text = "Info";                            
                        }


                        FindControl("groupBoxInterface", controls).Text = "Schnittstelle";
                        FindControl("buttonOpen", controls).Text = "Öffnen";
                        FindControl("ButtonClose", controls).Text = "Schließen";


                        FindControl("groupBoxDeviceInformation", controls).Text = "Geräte- u. Modulinformationen";
                        FindControl("labelSerialNumberDevice", controls).Text = "Seriennummer Gerät:";
                        FindControl("labelSerialNumberTransmitter", controls).Text = "Seriennummer Modul:";
                        FindControl("labelPressureRange", controls).Text = "Druckbereich:";
                        FindControl("labelPressureTypeText", controls).Text = "Druckart:";
                        FindControl("labelTemperatureRangeText", controls).Text = "Temperaturbereich:";
                        FindControl("labelStoredItemsText", controls).Text = "Datenloggereinträge:";                        
                        FindControl("labelDateOfProduktionText", controls).Text = "Herstelldatum:";
                        FindControl("buttonReadCommonData", controls).Text = "Lesen";

                        FindControl("groupBoxCurrentValue", controls).Text = "Aktuelle Werte";
                        FindControl("labelCurrentPressureText", controls).Text = "Druck:";
                        FindControl("labelCurrentTemperatureText", controls).Text = "Temperatur:";
                        FindControl("buttonRefresh", controls).Text = "Aktualisieren";

                        FindControl("groupBoxMenuSettings", controls).Text = "Einstellungen";
                        FindControl("labelDate", controls).Text = "Datum:";
                        FindControl("labelTime", controls).Text = "Zeit:";
                        FindControl("labelUnitPressure", controls).Text = "Druckeinheit:";
                        FindControl("labelUnitTemperature", controls).Text = "Temperatureinheit:";
                        FindControl("labelLanguage", controls).Text = "Sprache:";
                        FindControl("labelMeasurementRate", controls).Text = "Abtastrate:";
                        FindControl("labelSwitchOffTime", controls).Text = "Ausschaltzeit:";
                        FindControl("labelDataloggerMode", controls).Text = "Datalogger Modus:";
                        FindControl("labelDataloggerIntervall", controls).Text = "Datalogger Intervall:";
                        FindControl("labelDataloggerTime", controls).Text = "Datalogger Einschaltzeit:";
                        FindControl("labelDeleteLoggedItems", controls).Text = "Datalogger Werte löschen:";
                        FindControl("labelFunctionLeftButton", controls).Text = "Funktion d. linken Taste:";
                        FindControl("labelFunctionRightButton", controls).Text = "Funktion d. rechten Taste:";
                        FindControl("labelBacklightOnTime", controls).Text = "Hintergrundbeleuchtung Ein-Zeit:";
                        FindControl("labelBacklightBrightness", controls).Text = "Hintergrundbeleuchtung Helligkeit:";
                        FindControl("labelDampingTime", controls).Text = "Dämpfungszeit:";

                        FindControl("buttonReadMenuSettings", controls).Text = "Lesen";
                        FindControl("buttonWriteMenuSettings", controls).Text = "Schreiben";

                        // The German lists keep the English order, so the restored SelectedIndex
                        // selects the same option.
                        if (FindControl("comboBoxDeleteLoggedValues", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxDeleteLoggedValues", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Nein");
                            cb.Items.Add("Ja");
                            cb.SelectedIndex = index;
                        }

                        if (FindControl("comboBoxDataloggerIntervall", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxDataloggerIntervall", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Sek.");
                            cb.Items.Add("Min.");
                            cb.Items.Add("Std.");
                            cb.Items.Add("Tag");
                            cb.SelectedIndex = index;
                        }

                        if (FindControl("comboBoxFunctionLeftButton", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxFunctionLeftButton", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Minimum");
                            cb.Items.Add("Licht");
                            cb.Items.Add("Nullierung");
                            cb.Items.Add("Nullierung aufheben");
                            cb.Items.Add("Start");
                            cb.SelectedIndex = index;
                        }

                        if (FindControl("comboBoxFunctionRightButton", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxFunctionRightButton", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Maximum");
                            cb.Items.Add("Licht");
                            cb.Items.Add("Nullierung");
                            cb.Items.Add("Nullierung aufheben");
                            cb.Items.Add("Stop");
                            cb.SelectedIndex = index;
                        }

                        if (FindControl("comboBoxSwitchOffTime", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxSwitchOffTime", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Aus");
                            cb.Items.Add("1 min");
                            cb.Items.Add("2 min");
                            cb.Items.Add("3 min");
                            cb.Items.Add("4 min");
                            cb.Items.Add("5 min");
                            cb.SelectedIndex = index;
                        }

                        if (FindControl("comboBoxDataloggerMode", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxDataloggerMode", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Aus");
                            cb.Items.Add("Linear");
                            cb.SelectedIndex = index;
                        }

                        if (FindControl("comboBoxDampingTime", controls) is ComboBox)
                        {
                            ComboBox cb = (ComboBox)FindControl("comboBoxDampingTime", controls);
                            int index = cb.SelectedIndex;
                            cb.Items.Clear();
                            cb.Items.Add("Aus");
                            cb.Items.Add("1 s");
                            cb.Items.Add("2 s");
                            cb.Items.Add("3 s");
                            cb.Items.Add("4 s");
                            cb.Items.Add("5 s");
                            cb.Items.Add("6 s");
                            cb.Items.Add("7 s");
                            cb.Items.Add("8 s");
                            cb.Items.Add("9 s");
                            cb.Items.Add("10 s");
                            cb.SelectedIndex = index;
                        }

                        //Tab Datalogger
                        FindControl("groupBoxDatalogger", controls).Text = "Datenlogger";
                        // Datalogger tab texts, looked up by the same names as in the English
                        // block.
                        FindControl("buttonReadDataloggerContentTable", controls).Text = "Lesen der Einträge";
                        FindControl("buttonReadListboxItems", controls).Text = "Herunterladen";
                        FindControl("buttonCancelReadingDatalogger", controls).Text = "Abbruch";

                        //Tab Calibration
                        FindControl("groupBoxCalibration", controls).Text = "Kalibrierung";
                        FindControl("buttonSetOffsetZero", controls).Text = "Nullierung durchführen";
                        FindControl("buttonResetZero", controls).Text = "Nullierung rücksetzen";
                        FindControl("groupBoxUserUnit", controls).Text = "Benutzereinheit";
                        FindControl("labelFactorUserUnit", controls).Text = "Faktor:";
                        FindControl("labelTextHintUserUnit", controls).Text = "(max. 6 Zeichen)";
                        FindControl("labelFactorHintUserUnit", controls).Text = "(von bar in Benutzereinheit)";
                        FindControl("buttonReadUserUnit", controls).Text = "Lesen";
                        FindControl("buttonWriteUserUnit", controls).Text = "Schreiben";

                        FindControl("labelLeakageTag", controls).Text = "Messstelle:";
                        FindControl("labelLeakageLength", controls).Text = "Werte für Leckagemessung:";
                        FindControl("labelLeakageLowerLimitInPercent", controls).Text = "Untere Leckagegrenze in %:";
                        FindControl("labelLeakageUpperLimitInPercent", controls).Text = "Obere Leckagegrenze in %:";
                    }
                    else if (spezControl is FormSettings)        //FormSettings window controls
                    {
                        // As in English, the form caption is set directly because the form is not
                        // in its own control list.
                        FormSettings f = (FormSettings)spezControl;
                        f.Text = "Einstellungen";                        
                        FindControl("labelComPort", controls).Text = "COM Schnittstelle:";
                        FindControl("labelBaudrate", controls).Text = "Baudrate:";
                        FindControl("labelLanguage", controls).Text = "Sprache:";
                        FindControl("labelDateTimePcSync", controls).Text = "Sync. Datum/Uhrzeit:";
                        FindControl("checkBoxSyncDateTime", controls).Text = "Sync. PC -> DM01";
                    }
                    break;
                // Any other language value ends here, after only the error message generator and
                // the masked boxes have been updated.
                default:
                    break;
            }
        }

        /// <summary>
        /// Search the Window for the given Control
        /// </summary>
        /// <param name="spezName">control name to find</param>
        /// <param name="spezControls">all controls from window</param>
        /// <returns>the found control or red point when not found</returns>
        static Control FindControl(string spezName, List<Control> spezControls)
        {
            // Searches the flat list by exact Name and stops at the first match. When nothing
            // matches it returns a new, parentless Control with a red background instead of null,
            // so callers can set Text without a null check. That control is not added to any form
            // here. Callers that cast the result still have to test its type first.
            Control retVal = null;

            foreach (Control c in spezControls)
            {
                // String.Equals with a single string argument is ordinal and case-sensitive, so
                // "ButtonClose" and "buttonClose" count as different names.
                if (c.Name.Equals(spezName))
                {
                    retVal = c;
                    break;
                }
            }

            if (retVal == null)
            {
                retVal = new Control();
                retVal.BackColor = System.Drawing.Color.Red;
            }
            return retVal;
        }

        /// <summary>
        /// Find all controls recursive in main windows
        /// </summary>
        /// <param name="spezControl">control to process</param>
        /// <returns>list of controls to window</returns>
        static List<Control> GetControls(Control spezControl)
        {
            // Returns every descendant of spezControl depth-first, with each control placed after
            // all of its own descendants; spezControl itself is excluded. Example: a form holding
            // a GroupBox that contains a Label and a Button yields Label, Button, GroupBox. A
            // control with an empty Controls collection yields an empty list.
            List<Control> retVal = new List<Control>();
            foreach (Control subControl in spezControl.Controls)
            {
                // Adding the descendants before subControl puts nested controls earlier in the
                // list, which decides what FindControl returns when two controls share a name.
                retVal.AddRange(GetControls(subControl));
                retVal.Add(subControl);
            }
            return retVal;
        }
    }
}
