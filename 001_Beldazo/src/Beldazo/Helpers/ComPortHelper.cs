/*
 * Fills a combo box with the serial port names the system reports, stores a chosen port name and
 * baud rate for a program name in the registry through RegistryHelper, and later applies those
 * stored values to a SerialPort and opens it. Save and Load use the same value names, "Portname"
 * and "Baudrate", under the same program key, so Load only finds what Save wrote under the same
 * program name.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Beldazo.Helpers {
    class ComPortHelper {
        public static void AddAllComportsToComboBox(ComboBox spezComboBox) {
            // The text is cleared as well, so a selection from an earlier fill is not left
            // showing.
            spezComboBox.Items.Clear(); spezComboBox.Text = "";
            string[] ports = SerialPort.GetPortNames();            
            for (int i = 0; i < ports.Length; i++) {
                spezComboBox.Items.Add(ports[i]);            
            }
        }

        public static void SaveComportSettings(string spezProgramName, string spezPortName, int spezBaudrate) {
            global::RegistryHelper.WriteToRegistry(spezPortName, "Portname", spezProgramName);
            global::RegistryHelper.WriteToRegistry(spezBaudrate, "Baudrate", spezProgramName);
        }

        public static void LoadComportSettings(SerialPort spezSerialPort, string spezProgramName) {
            object returnValue;
            returnValue = global::RegistryHelper.ReadFromRegistry("Portname", spezProgramName);
            if (returnValue is string) spezSerialPort.PortName = (string) returnValue;
            returnValue = global::RegistryHelper.ReadFromRegistry("Baudrate", spezProgramName);
            // ReadFromRegistry returns -1 when the key cannot be read, so -1 means no stored rate
            // and the port keeps its current baud rate.
            if (returnValue is int && ((int) returnValue != -1)) spezSerialPort.BaudRate = ((int) returnValue);

            spezSerialPort.DataBits = 8;
            spezSerialPort.StopBits = StopBits.One;
            spezSerialPort.RtsEnable = true;
            try {
                spezSerialPort.Open();
            } catch (System.Exception) {
                // A failed Open is shown to the user and not rethrown, so callers must check
                // IsOpen afterwards.
                MessageBox.Show("Failed to open selected port.\nIs it open in another application?\n()");
            } finally {
                // The finally block runs whether or not Open threw, and the timeout and handshake
                // lines are set only on a port that is open.
                if (spezSerialPort.IsOpen) {
                    spezSerialPort.RtsEnable = true;
                    spezSerialPort.DtrEnable = true;
                    spezSerialPort.WriteTimeout = 5000;
                }
            }
        }
    }
}
