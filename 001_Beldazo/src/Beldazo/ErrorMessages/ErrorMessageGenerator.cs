/*
 * Supplies user-facing message and label strings in German or English, picked by one static
 * language code shared by every instance. The first instance built while that code is still -1
 * sets it from the operating system's UI language. SetLanguage can override the code at any time.
 * Every property reads the code on each call, so a change reaches all instances at once. Each
 * property returns German only when the code equals UILanguageFormatter.GERMAN, and English for
 * any other value, including -1.
 */
using System;
using Beldazo.LanguageFormatter;

namespace Beldazo.ErrorMessages
{
    class ErrorMessageGenerator
    {
        // ----------------------------------------
        // Languageselect 0 - english, 1 - german
        // ----------------------------------------

        private static int language = -1;
        /// <summary>
        /// Set only by an instance whose constructor ran while language was -1; later instances
        /// leave it null, and nothing in this class reads it after the constructor.
        /// </summary>
        private OperationSystemInfos.OperationSystemInfo operatingSystemInfo;

        /// <summary>
        /// Detection runs only while language is -1. A value set earlier by SetLanguage, or by a
        /// previous instance, is never overwritten by a later instance.
        /// </summary>
        public ErrorMessageGenerator()
        {
            if (language == -1)
            {
                this.operatingSystemInfo = new OperationSystemInfos.OperationSystemInfo();
                // German is chosen only when the system info reports a German UI; every other
                // system language falls back to English.
                if (this.operatingSystemInfo.IsLanguageGerman())
                {
                    language = UILanguageFormatter.GERMAN;
                }
                else
                {
                    language = UILanguageFormatter.ENGLISH;
                }
            }           
        }

        /// <summary>
        /// Stores the code unchecked. A value that is neither GERMAN nor ENGLISH makes every
        /// property return English, and passing -1 makes the next constructed instance detect the
        /// system language again.
        /// </summary>
        public static void SetLanguage(int spezLanguage)
        {
            language = spezLanguage;
        }

        /// <summary>
        /// In both languages the two sentences are joined by a lone carriage return character, not
        /// a CR LF pair. The same joining is used by the other multi-line messages built with '\r'
        /// below.
        /// </summary>
        public string ReceiveTimeoutError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Das Gerät anwortet nicht (Receive Timout Error)!" + '\r' + "Bitte überprüfen Sie die Kommunikationsleitung zwischen Gerät und PC und ob das Gerät eingeschaltet ist!";    
                }
                else
                {
                    return "Receive Timeout Error - the device does not answer!" + '\r' + "Please check the communication cable and if the device is turned on!";                   
                }               
            }
        }

        /// <summary>
        /// Prompt shown when no entry was picked for download; both variants name the DM01 as the
        /// source of the entries.
        /// </summary>
        public string NoSelectedItems
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Bitte wählen Sie die Einträge aus, die vom DM01 herunter geladen werden sollen!";    
                }
                else
                {
                    return "Please select these items which should be downloaded from the DM01!";                   
                }               
            }
        }

        /// <summary>
        /// One-word text for a dialog caption; Hint below works the same way.
        /// </summary>
        public string Question
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
                if (language == UILanguageFormatter.GERMAN)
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
        /// Both variants end in a colon with no trailing space, so any value placed after it needs
        /// its own separator.
        /// </summary>
        public string SnModule
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
        /// Returns only the noun for the count, with no number and no colon.
        /// </summary>
        public string NumberOfEntries
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Werte";
                }
                else
                {
                    return "Values";
                }
            }
        }

        /// <summary>
        /// The same text is returned in both languages: the word, a colon and one trailing space.
        /// </summary>
        public string StartDate
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Start: ";
                }
                else
                {
                    return "Start: ";
                }
            }
        }

        /// <summary>
        /// Unlike StartDate, the two variants differ: German ends with one trailing space and
        /// English with two.
        /// </summary>
        public string EndDate
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Ende: ";
                }
                else
                {
                    return "End:  ";
                }
            }
        }
        
        
        /// <summary>
        /// This and the following label properties up to UpperPressureRangeModule name the fields
        /// of the module and DM01 description. Each returns a bare label without a colon, so a
        /// caller adds any separator itself.
        /// </summary>
        public string UnitPressureModule
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
                if (language == UILanguageFormatter.GERMAN)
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
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Seriennummer Modul";
                }
                else
                {
                    // The English text keeps a trailing space that the German text does not have.
                    return "Serial Number Module ";
                }
            }
        }

        public string SerialNumberDm01
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Temperatureinheit";
                }
                else
                {
                    return "Unit Temperature";
                }
            }
        }

        public string LowerPressureRangeModule
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Druckbereichsende Modul";
                }
                else
                {
                    return "Upper Pressure Range Module";
                }
            }
        }

        /// <summary>
        /// Single word shared by labels that refer to the module on its own.
        /// </summary>
        public string Module
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Modul";
                }
                else
                {
                    return "Module";
                }
            }
        }

        /// <summary>
        /// Bare caption text with no trailing ellipsis or colon.
        /// </summary>
        public string SaveAs
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Speicher unter";
                }
                else
                {
                    return "Save as";
                }
            }
        }

        /// <summary>
        /// This property and EndOfRecording label the two ends of a recording period.
        /// </summary>
        public string StartOfRecording
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Aufzeichnungsende";
                }
                else
                {
                    return "End Of Recording";
                }
            }
        }

        /// <summary>
        /// Two lines joined by a carriage return: a warning that all stored values will be erased,
        /// then the confirmation question.
        /// </summary>
        public string ConfirmDeleteLoggedValues
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Alle gespeicherten Werte werden gelöscht!" + '\r' +"Möchten Sie die Werte wirklich löschen?";                    
                }
                else
                {
                    return "All stored values will be deleted!" + '\r' + "Do you really want to delete all values?";                   
                }
            }
        }

        /// <summary>
        /// Three lines joined by carriage returns. They explain that program version 2.0 and later
        /// needs device software 2.0 or later, and point the user to a 1.xx program version for
        /// this device.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Die Versionen von BD|LOG ab Versionsnummer 2.0 oder höher erfordern " +'\r' + "eine Gerätesoftware mit ebenfalls Version 2.0 oder höher." + '\r' +
                         "Bitte verwenden Sie für dieses Gerät die aktuelle Version von BD|LOG 1.xx";                    
                }
                else
                {
                    return "Versions of BD|LOG with revision number 2.0 or higher requiring" + '\r' + "also a device software with version 2.0 or higher." + '\r' +
                        "Please use for this device the current BD|LOG version 1.xx";                     
                }
            }
        }

        /// <summary>
        /// Shown for a checksum mismatch on received data, as opposed to ReceiveTimeoutError, which
        /// is shown when no answer arrives at all.
        /// </summary>
        public string ReceiveCrcError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "CRC Fehler beim Empfang!";
                }
                else
                {
                    return "Receive CRC Error";
                }
            }
        }

        /// <summary>
        /// Reports a serial port that is not open; the text names no particular port.
        /// </summary>
        public string ComPortClosed
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
        /// Generic one-phrase caption; this property, InputError and Error carry no detail of the
        /// cause.
        /// </summary>
        public string CommunicationError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Kommunikationsfehler";
                }
                else
                {
                    return "Communication Error";
                }

            }
        }

        /// <summary>
        /// Also serves as the prefix for InputErrorWithSource, so both always share the same
        /// language.
        /// </summary>
        public string InputError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
                if (language == UILanguageFormatter.GERMAN)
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
        /// This message and LowLevelFrameLengthError cover two different frame faults: a malformed
        /// frame, and one longer than the allowed maximum.
        /// </summary>
        public string LowLevelFrameError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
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
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Der Low Level Frame hat die maximale Länge überschritten!";
                }
                else
                {
                    return "Low level frame exceeded maximum frame length!";
                }

            }
        }

        /// <summary>
        /// Separates its sentences with a newline character rather than the carriage returns used
        /// above. DataloggerIsActive does the same.
        /// </summary>
        public string TimerDataloggerIntervalError
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Eingabefehler im Feld für das Zeitintervall des Datenloggers.\nGültige Werte müssen > 1 s liegen";
                }
                else
                {
                    return "Input Error in time interval of datalogger!\nThis value must be > 1 s";
                }

            }
        }

        /// <summary>
        /// Reads the localized InputError text at call time and appends a space and the source. A
        /// null spezSource adds nothing after the space, giving "Input Error " in English.
        /// </summary>
        public string InputErrorWithSource(string spezSource)
        {
            return InputError + " " + spezSource;
        }


        /// <summary>
        /// Reads UILanguageFormatter.ShortDatePattern on each call, so the hint shows whatever
        /// pattern that class holds at that moment, in either language.
        /// </summary>
        public string InputErrorWrongDate
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Ungültiges Datum! Bitte geben Sie das Datum im Format " + UILanguageFormatter.ShortDatePattern + " ein";
                }
                else
                {
                    return "Invalid date! Please enter the date in format " + UILanguageFormatter.ShortDatePattern;
                }
            }
        }

        /// <summary>
        /// The expected time format is fixed text here and does not follow any culture pattern,
        /// unlike the date hint above.
        /// </summary>
        public string InputErrorWrongTime
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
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
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Bitte wählen Sie einen Wert aus!";
                }
                else
                {
                    return "Please select a value!";
                }
            }
        }

        /// <summary>
        /// Shown when the connected device is not one this program works with.
        /// </summary>
        public string WrongDeviceConntected
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Die Software ist mit diesem Gerät nicht kompatibel!";
                }
                else
                {
                    return "This software is not compatible to the connected device!";
                }
            }
        }

        /// <summary>
        /// Two sentences joined by a newline: the logger is still recording, and recording must be
        /// stopped before its values can be read.
        /// </summary>
        public string DataloggerIsActive
        {
            get
            {
                if (language == UILanguageFormatter.GERMAN)
                {
                    return "Der Datenlogger zeichnet im Moment Werte auf.\nUm diese Werte auslesen zu können, beenden Sie bitte die laufende Datenaufzeichnung!";
                }
                else
                {
                    return "Currently the datalogger is recording values.\nPlease stop the datalogging process first for getting these values!";
                }
            }
        }
    }
}
