/*
 * Test fixtures that run the program's device control against a gauge image on disk. Gauge clears
 * the vendor registry key, copies the image from stubs/ports/COM1 into a fresh temporary port
 * folder, points BELDAZO_PORTS at that folder and saves the port, language and clock settings, so
 * it must be built before the control opens a port. Patch and Read edit and inspect the image
 * bytes, and Dispose deletes the folder. RecordingUCDm01 hosts the control on a shown form and
 * records its messages instead of showing them. ModalDialogs polls for modal windows and closes or
 * answers them, and WindowMessage feeds raw messages to a control.
 */
using Beldazo.Helpers;
using Beldazo.PressureDevices;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Beldazo.Tests
{
    /// <summary>
    /// Hands a window message to a control as the window system delivers it.
    /// </summary>
    public static class WindowMessage
    {
        /// <summary>
        /// WndProc is protected, so it is reached through reflection; invoking it skips the message
        /// queue, and the control handles the message before Send returns.
        /// </summary>
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        public static void Send(Control spezControl, int spezMessage, IntPtr spezWParam, IntPtr spezLParam)
        {
            // Reading Handle creates the control's window if it has none yet.
            wndProc.Invoke(spezControl, new object[] { Message.Create(spezControl.Handle, spezMessage, spezWParam, spezLParam) });
        }
    }

    /// <summary>
    /// A copy of the shipped gauge image in a port folder of its own, chosen in the registry as
    /// Settings saves it (English, no PC time).
    /// </summary>
    public class Gauge : IDisposable
    {
        public const string PROGRAM_KEY = "BD SENSORS\\BD|LOG";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "beldazo-" + Guid.NewGuid().ToString("N"));

        public Gauge(string spezPortName = "COM1")
        {
            Application.EnableVisualStyles();
            // Passing false means a missing key is not an error, and removing the whole vendor key
            // keeps settings from an earlier test out of this one.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\BD SENSORS", false);
            Directory.CreateDirectory(Folder);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder, one parent at a time, until a folder
            // holding "stubs" is found.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // The copy is named after spezPortName, so SerialPort.GetPortNames lists exactly that
            // one port.
            File.Copy(Path.Combine(root, "stubs", "ports", "COM1"), ImagePath = Path.Combine(Folder, spezPortName));
            Environment.SetEnvironmentVariable("BELDAZO_PORTS", Folder);
            ComPortHelper.SaveComportSettings(PROGRAM_KEY, "COM1", 38400);
            RegistryHelper.WriteToRegistry(0, "Language", PROGRAM_KEY);
            RegistryHelper.WriteToRegistry(false, "checkBoxSyncDateTime", PROGRAM_KEY);
        }

        public string ImagePath { get; private set; }

        public void Patch(int spezAddress, params byte[] spezBytes)
        {
            // OpenWrite does not truncate the file, so only the patched range changes; for
            // example, Patch(16, 1, 2) rewrites bytes 16 and 17 and leaves all other bytes as they
            // were.
            using (FileStream image = File.OpenWrite(ImagePath))
            {
                image.Position = spezAddress;
                image.Write(spezBytes, 0, spezBytes.Length);
            }
        }

        public byte[] Read(int spezAddress, int spezCount)
        {
            // Skip and Take past the end of the image return fewer bytes instead of throwing.
            return File.ReadAllBytes(ImagePath).Skip(spezAddress).Take(spezCount).ToArray();
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// The device control on a shown form, its messages recorded instead of shown.
    /// </summary>
    public class RecordingUCDm01 : UCDm01
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public readonly Form Host = new Form();

        public RecordingUCDm01()
        {
            Host.Controls.Add(this);
            // Showing the host creates the window handles, so the control behaves as it does on
            // screen.
            Host.Show();
        }

        protected override DialogResult ShowMessage(string spezText, string spezCaption, MessageBoxButtons spezButtons)
        {
            Messages.Add(spezText);
            return Answer;
        }

        public T Find<T>(string spezName) where T : Control
        {
            // Single throws unless exactly one control with this name exists anywhere under the
            // control.
            return (T)Controls.Find(spezName, true).Single();
        }

        public void Click(string spezButtonName)
        {
            Find<Button>(spezButtonName).PerformClick();
        }
    }

    /// <summary>
    /// Answers every modal window that opens while it runs, keeping their titles: closes it, or
    /// hands it to the given answer.
    /// </summary>
    public class ModalDialogs : IDisposable
    {
        public readonly List<string> Titles = new List<string>();
        /// <summary>
        /// This Windows Forms timer ticks through the UI thread's message loop, which keeps running
        /// inside a modal dialog's own loop, so it can reach the dialog.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 200 };

        public ModalDialogs(Action<Form> spezAnswer = null)
        {
            timer.Tick += delegate
            {
                // ToList takes a snapshot first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal && form.Visible).ToList())
                {
                    Titles.Add(form.Text);
                    (spezAnswer ?? (dialog => dialog.Close()))(form);
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Once the timer is disposed, it stops ticking, and dialogs that open after that stay
            // open.
            timer.Dispose();
        }
    }
}
