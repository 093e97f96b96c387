/*
 * Writes semicolon-separated text rows to a file, chosen through a save dialog or given as a path.
 * Each constructor opens one StreamWriter that every Append method writes into, and CloseFile ends
 * it, so calls go construct, append, close. The two list writers emit one row per value, with the
 * date and the time in separate fields.
 */
using System.ComponentModel;
using Beldazo.Datalogger;
using QUARANIA.EventList;
using System.Windows.Forms;
using System.IO;

namespace Beldazo.Helpers {
   public class TextfileProtocol {
      /// <summary>
      /// Static and public, so a change applies to every instance and to every file written
      /// afterwards.
      /// </summary>
      public static char ValueSeparator = ';';

      private StreamWriter streamWriter;

      private string filename = "";
      public string Filename {
         get {
            return filename;
         }
      }

      /// <summary>
      /// If the dialog is cancelled, FileName is empty, so filename stays empty and no writer is
      /// opened.
      /// </summary>
      public TextfileProtocol() {
         SaveFileDialog fileDlg = new SaveFileDialog();
         fileDlg.Filter = "CSV File|*.csv";
         fileDlg.Title = "Save as";
         fileDlg.ShowDialog();
         this.filename = fileDlg.FileName;

         if (fileDlg.FileName != "")
            streamWriter = new StreamWriter(fileDlg.OpenFile());

      }

      /// <summary>
      /// Title and suggested file name are preset, and the dialog is modal to the given form.
      /// </summary>
      public TextfileProtocol(string spezTitle, string spezFilename, Form spezOwnerForm) {
         SaveFileDialog fileDlg = new SaveFileDialog();
         fileDlg.Filter = "CSV File|*.csv";
         fileDlg.Title = spezTitle;
         fileDlg.FileName = spezFilename;
         // A cancelled dialog keeps the preset file name, so its result decides.
         if (fileDlg.ShowDialog(spezOwnerForm) == DialogResult.OK) {
            this.filename = fileDlg.FileName;
            streamWriter = new StreamWriter(fileDlg.OpenFile());
         }
      }

      /// <summary>
      /// Skips the dialog; this StreamWriter constructor creates the file or overwrites an existing
      /// one.
      /// </summary>
      public TextfileProtocol(string spezFilename) {
         streamWriter = new StreamWriter(spezFilename);
         this.filename = spezFilename;

      }

      public void AppendTextline(string spezTextline) {
         streamWriter.WriteLine(spezTextline);
      }

      public void AppendText(string spezText) {
         streamWriter.Write(spezText);
      }
      /// <summary>
      /// With the flag set, "abc" is written as "abc;", so the next value starts a new field.
      /// </summary>
      public void AppendText(string spezText, bool spezUseValueSeparator) {
         if (spezUseValueSeparator)
            streamWriter.Write(spezText+ValueSeparator);
         else
            this.AppendText(spezText);
      }

      /// <summary>
      /// Each row reads X;dd.MM.yyyy;HH:mm:ss;Y1;Y2; with a separator after the last field too; if
      /// no writer is open, every item is skipped.
      /// </summary>
      public void AppendBindingList(BindingList<DataValue> spezBindingList) {

         foreach (DataValue dataValue in spezBindingList) {
            if (streamWriter != null) {
               streamWriter.Write(dataValue.X.ToString());
               streamWriter.Write(ValueSeparator);
               streamWriter.Write(dataValue.XDateTime.ToString("dd.MM.yyyy"));
               streamWriter.Write(ValueSeparator);
               streamWriter.Write(dataValue.XDateTime.ToString("HH:mm:ss"));
               streamWriter.Write(ValueSeparator);
               streamWriter.Write(dataValue.Y1);
               streamWriter.Write(ValueSeparator);
               streamWriter.Write(dataValue.Y2);
               streamWriter.Write(ValueSeparator);
               streamWriter.WriteLine();
            }
         }
      }

      /// <summary>
      /// An empty list writes nothing; otherwise rows are numbered from 1 in list order rather than
      /// by any value stored in the item.
      /// </summary>
      public void AppendBindingList(DataloggerValues spezDataloggerValues) {

         if (spezDataloggerValues.Items.Count == 0)
            return;

         int index = 1;
         foreach (DataloggerValue dataValue in spezDataloggerValues.Items) {
            if (streamWriter != null) {
               streamWriter.Write(index.ToString());
               streamWriter.Write(ValueSeparator);
               streamWriter.Write(dataValue.TimeStamp.ToString("dd.MM.yyyy"));
               streamWriter.Write(ValueSeparator);
               streamWriter.Write(dataValue.TimeStamp.ToString("HH:mm:ss"));
               streamWriter.Write(ValueSeparator);
               streamWriter.Write(dataValue.ScaledPressure.ToString());
               streamWriter.Write(ValueSeparator);
               streamWriter.Write(dataValue.ScaledTemperature.ToString());
               streamWriter.Write(ValueSeparator);
               streamWriter.WriteLine();
               ++index;
            }
         }
      }

      /// <summary>
      /// Closing flushes the writer's buffer, so text appended before this call may not be in the
      /// file until it is made.
      /// </summary>
      public void CloseFile() {
         if (streamWriter != null)
            streamWriter.Close();
      }

   }
}
