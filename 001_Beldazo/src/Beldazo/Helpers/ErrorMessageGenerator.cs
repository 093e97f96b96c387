/*
 * Supplies the user-facing messages, dialog captions and column labels in German or English from
 * one shared instance. The language is chosen once, when Instance first creates the object, from
 * the operating system's language check, and SetLanguage can change it afterwards. Each text
 * property reads the language field on every access and returns the German text only when that
 * field equals UILanguageFormatter.GERMAN, and English otherwise, so a change takes effect on the
 * next read. Multi-line messages join their lines with a carriage return.
 */
using System;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Only the private constructor creates instances, so code outside this class reaches the
    /// single object through Instance.
    /// </summary>
    class ErrorMessageGenerator
    {
        /// <summary>
        /// Created and queried in the constructor to pick the starting language; no other member
        /// here reads it.
        /// </summary>
        private OperationSystemInfos.OperationSystemInfo operatingSystemInfo;

        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance.
        /// </summary>
        private static ErrorMessageGenerator instance;

        /// <summary>
        /// -1 marks a language not yet chosen. The constructor always replaces it, and SetLanguage
        /// can overwrite it with any int.
        /// </summary>
        private int language = -1;

        //-Constructors---------------------------------------------------

        private ErrorMessageGenerator()
        {
            // At construction the field still holds its initializer of -1, so this branch always
            // runs and the language is detected exactly once per instance.
            if (language == -1)
            {
                this.operatingSystemInfo = new OperationSystemInfos.OperationSystemInfo();

                // Any result other than German, including system languages that are neither German
                // nor English, falls back to English.
                if (operatingSystemInfo.IsLanguageGerman())
                    this.language = UILanguageFormatter.GERMAN;
                else
                    this.language = UILanguageFormatter.ENGLISH;
            }
        }

        //-Properties-----------------------------------------------------

        public static ErrorMessageGenerator Instance
        {
            get
            {
                // The first read builds the object and detects the language. Later reads return
                // that same object, so a language set through SetLanguage holds for every later
                // caller.
                if (instance == null)
                    instance = new ErrorMessageGenerator();
                return instance;
            }
        }

        /// <summary>
        /// Gets the current used language.
        /// </summary>
        public int Language
        {
            // After construction this holds GERMAN or ENGLISH. It is -1 only if SetLanguage was
            // given -1.
            get
            {
                return language;
            }
        }  
    
        //-Public Functions-----------------------------------------------

        /// <summary>
        /// Sets the language.
        /// </summary>
        /// <param name="spezLanguage">
        /// 0 for english, 1 for german.
        /// </param>
        public void SetLanguage(int spezLanguage)
        {
            // The value is stored without any check. Because the text properties test only for
            // GERMAN, any other number, such as 5 or -1, gives English texts.
            this.language = spezLanguage;
        }

        //Errors----------------------------------------------------------
        public string ReceiveTimeoutError
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    // Concatenating the char '\r' with strings yields a two-line message separated
                    // by a carriage return only, with no line feed.
                    return "Das Gerät anwortet nicht (Receive Timout Error)!" + '\r' +
                        "Bitte überprüfen Sie die Kommunikationsleitung zwischen Gerät und PC und ob das Gerät eingeschaltet ist!";
                }
                else
                {
                    return "Receive Timeout Error - the device does not answer!" + '\r' +
                        "Please check the communication cable and if the device is turned on!";
                }
            }
        }

        /// <summary>
        /// Like every text property here, the text is rebuilt on each read, so a SetLanguage call
        /// between two reads changes what the second read returns.
        /// </summary>
        public string NoSelectedItems
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Bitte wählen Sie die Einträge aus, die vom DM01 herunter geladen werden sollen!";
                }
                else
                {
                    return "Please select these items which should be downloaded from the DM01!";
                }
            }
        }

        public string CantSetComboBoxSelectedIndex
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    // Composite format string for string.Format: {0} is the target named after
                    // "for" and {1} is the value in brackets. For example, passing ("Unit", 7)
                    // gives "Can`t set value (7) for Unit", so callers must pass the arguments in
                    // that order.
                    return "Wert ({1}) für {0} kann nicht gesetzt werden";
                }
                else
                {
                    return "Can`t set value ({1}) for {0}";
                }
            }
        }

        public string Question
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Frage";
                }
                else
                {
                    return "Question";
                }

            }
        }

        public string Hint
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Hinweis";
                }
                else
                {
                    return "Hint";
                }
            }
        }

        /// <summary>
        /// The text ends in a colon in both languages and has no trailing space.
        /// </summary>
        public string SnModule
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "SN: Modul:";
                }
                else
                {
                    return "SN: Module:";
                }
            }
        }

        /// <summary>
        /// Despite the name, only a label word is returned; no count is computed here.
        /// </summary>
        public string NumberOfEntries
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Werte";
                }
                else
                {
                    return "Values";
                }
            }
        }

        public string StartDate
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Start: ";
                }
                else
                {
                    // Both branches return the same prefix, so this text does not vary with the
                    // language.
                    return "Start: ";
                }
            }
        }

        public string EndDate
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Ende: ";
                }
                else
                {
                    // The English prefix ends with two spaces, while the German one ends with one.
                    return "End:  ";
                }
            }
        }

        public string UnitPressureModule
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Druckeinheit Modul";
                }
                else
                {
                    return "Pressure Unit Module";
                }
            
            }
        }

        public string UnitPressureDm01
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Druckeinheit DM01";
                }
                else
                {
                    return "Pressure Unit DM01";
                }

            }
        }

        public string SerialNumberModule
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Seriennummer Modul";
                }
                else
                {
                    // The English text carries a trailing space that the German one does not.
                    return "Serial Number Module ";
                }
            }
        }

        public string SerialNumberDm01
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Seriennummer DM01";
                }
                else
                {
                    return "Serial Number DM01";
                }
            }
        }

        public string UnitTemperature
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Temperatureinheit";
                }
                else
                {
                    return "Unit Temperature";
                }
            }

        }

        /// <summary>
        /// Several labels from here on, such as LowerPressureRangeModule, LeakageStartPressure and
        /// LeakageTag, share names with properties of DataloggerTableEntryLeakage.
        /// </summary>
        public string LowerPressureRangeModule
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Druckbereichsanfang Modul";
                }
                else
                {
                    return "Lower Pressure Range Module";
                }
            }
        }


        public string UpperPressureRangeModule
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Druckbereichsende Modul";
                }
                else
                {
                    return "Upper Pressure Range Module";
                }
            }

        }

        public string Module
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Modul";
                }
                else
                {
                    return "Module";
                }
            }
        }

        public string SaveAs
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Speicher unter";
                }
                else
                {
                    return "Save as";
                }
            }
        }

        public string StartOfRecording
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Aufzeichnungsstart";
                }
                else
                {
                    return "Start Of Recording";
                }

            }
        }

        public string EndOfRecording
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Aufzeichnungsende";
                }
                else
                {
                    return "End Of Recording";
                }
            }

        }

        public string LeakageStartPressure
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Druck bei Start d. Leckagemessung";
                }
                else
                {
                    return "Pressure at start of leackage measurement";
                }
            }

        }

        /// <summary>
        /// Neither text mentions percent, although the property name does; the same holds for
        /// LeakageUpperLimitInPercent below.
        /// </summary>
        public string LeakageLowerLimitInPercent
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Unterer Grenzwert für Leckageauswertung"; 
                }
                else
                {
                    return "Lower limit for evaluation leackage result";
                }
            }

        }

        public string LeakageUpperLimitInPercent
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Oberer Grenzwert für Leckageauswertung";
                }
                else
                {
                    return "Upper limit for evaluation leackage result";
                }
            }

        }

        public string LeakageTag
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Messstelle";
                }
                else
                {
                    return "Label metering point";
                }

            }

        }

        public string LeakageResult
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Ergebnis der Leckageauswertung";
                }
                else
                {
                    return "Result of leackage measurement";
                }
            }

        }

        /// <summary>
        /// Minimum and Maximum describe pressures over the whole measurement, matching
        /// MinimumPressure and MaximumPressure on DataloggerTableEntryLeakage.
        /// </summary>
        public string Minimum
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Minimaldruck während der Messung";
                }
                else
                {
                    return "Minimum pressure during measurement";
                }
            }

        }

        public string Maximum
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Maximaldruck während der Messung";
                }
                else
                {
                    return "Maximum pressure during measurement";
                }
            }

        }

        /// <summary>
        /// Number, Date, Time, Pressure and Temperature are single-word labels, and each uses the
        /// same GERMAN-or-English test.
        /// </summary>
        public string Number
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Nummer";
                }
                else
                {
                    return "Number";
                }
            }

        }

        public string Date
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Datum";
                }
                else
                {
                    return "Date";
                }
            }

        }

        public string Time
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Uhrzeit";
                }
                else
                {
                    return "Time";
                }
            }

        }

        public string Pressure
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Druck";
                }
                else
                {
                    return "Pressure";
                }
            }

        }

        public string Temperature
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Temperatur";
                }
                else
                {
                    return "Temperature";
                }
            }

        }

        public string ConfirmDeleteLoggedValues
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    // Two lines joined by '\r': first a warning that every stored value is
                    // removed, then the confirmation question.
                    return "Alle gespeicherten Werte werden gelöscht!" + '\r' +
                        "Möchten Sie die Werte wirklich löschen?";
                }
                else
                {
                    return "All stored values will be deleted!" + '\r' +
                        "Do you really want to delete all values?";
                }
            }
        }

        public string FirmwareVersion
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    // Three lines joined by carriage returns. The text states that program version
                    // 2.0 and higher needs device software 2.0 and higher, and otherwise points to
                    // the 1.xx program.
                    return "Die Versionen von BD|LOG ab Versionsnummer 2.0 oder höher erfordern " + '\r' +
                        "eine Gerätesoftware mit ebenfalls Version 2.0 oder höher." + '\r' +
                        "Bitte verwenden Sie für dieses Gerät die aktuelle Version von BD|LOG 1.xx";
                }
                else
                {
                    return "Versions of BD|LOG with revision number 2.0 or higher requiring" + '\r' +
                        "also a device software with version 2.0 or higher." + '\r' +
                        "Please use for this device the current BD|LOG version 1.xx";
                }
            }
        }

        /// <summary>
        /// Reports a checksum mismatch in received data. Unlike the timeout message, it gives the
        /// user no advice.
        /// </summary>
        public string ReceiveCrcError
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "CRC Fehler beim Empfang!";
                }
                else
                {
                    return "Receive CRC Error";
                }
            }
        }

        public string ComPortClosed
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Der verwendete Comport ist geschlossen!";
                }
                else
                {
                    return "The used comport is closed!";
                }
            }
        
        }

        /// <summary>
        /// CommunicationError, InputError and Error are bare captions with no detail;
        /// InputErrorWithSource builds on InputError to add a source.
        /// </summary>
        public string CommunicationError
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Kommunikationsfehler";
                }
                else
                {
                    return "Communication Error";
                }
            }

        }

        public string InputError
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Eingabefehler";
                }
                else
                {
                    return "Input Error";
                }
            }

        }

        public string Error
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Fehler";
                }
                else
                {
                    return "Error";
                }
            }

        }

        /// <summary>
        /// This reports a malformed frame, while LowLevelFrameLengthError below reports a frame
        /// longer than the allowed maximum.
        /// </summary>
        public string LowLevelFrameError
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Rahmenfehler im Low Level Command";
                }
                else
                {
                    return "Frame Error in low level command";
                }
            }
        }

        public string LowLevelFrameLengthError
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Der Low Level Frame hat die maximale Länge überschritten!";
                }
                else
                {
                    return "Low level frame exceeded maximum frame length!";
                }
            }
        }

        public string TimerDataloggerIntervalError
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    // This message breaks its lines with '\n', unlike the other multi-line texts
                    // here, which use '\r'.
                    return "Eingabefehler im Feld für das Zeitintervall des Datenloggers.\nGültige Werte müssen > 1 s liegen";
                }
                else
                {
                    return "Input Error in time interval of datalogger!\nThis value must be > 1 s";
                }
            }
        }

        public string InputErrorWithSource(string spezSource)
        {
            // Joins the current-language InputError text, a space and the caller's source, which
            // is not translated. For example, a source of "Interval" gives "Input Error Interval"
            // in English and "Eingabefehler Interval" in German.
            return this.InputError + " " + spezSource;
        }

        public string InputErrorWrongDate
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    // ShortDatePattern is read on every access, so the message shows whatever
                    // pattern UILanguageFormatter reports at that moment. The German text also
                    // appends " ein" after the pattern.
                    return "Ungültiges Datum! Bitte geben Sie das Datum im Format " + UILanguageFormatter.ShortDatePattern + " ein";
                }
                else
                {
                    return "Invalid date! Please enter the date in format " + UILanguageFormatter.ShortDatePattern;
                }
            }

        }

        public string InputErrorWrongTime
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    // The expected format hh:mm is fixed text in both languages, unlike the date
                    // message, which takes its pattern from UILanguageFormatter.
                    return "Ungültige Uhrzeit! Bitte geben Sie die Uhrzeit im Format hh:mm ein!";
                }
                else
                {
                    return "Invalid time! Please enter a time in format hh:mm!";
                }
            }

        }

        public string InputErrorNoValueSelected
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Bitte wählen Sie einen Wert aus!";
                }
                else
                {
                    return "Please select a value!";
                }
            }

        }

        public string WrongDeviceConntected
        {
            get
            {
                if (this.language == UILanguageFormatter.GERMAN)
                {
                    return "Die Software ist mit diesem Gerät nicht kompatibel!";
                }
                else
                {
                    return "This software is not compatible to the connected device!";
                }
            }

        }

        //END-Errors------------------------------------------------------
    }
}
