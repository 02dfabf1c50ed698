/*
 * Gives every test class a fresh start. The constructor resets the user settings and makes a new,
 * empty temp folder the current directory, so files the form writes land there. Starten builds and
 * shows Form1 and pumps messages once. Element finds a control by name, Ausloesen raises events
 * through reflection, and MeldungenSchliessen and Warten keep messages flowing so timers fire and
 * dialogs close. Dispose closes the form and resets the settings again. Tests call Starten before
 * Element.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PersonenSuchen.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PersonenSuchen.Tests
{
    /// <summary>
    /// Basis der Tests mit Form1: Einstellungen zurückgesetzt, ein leerer Arbeitsordner, das
    /// Formular wie vom Programm erzeugt und angezeigt.
    /// </summary>
    public abstract class Formular : IDisposable
    {
        protected Form1 Fenster;
        protected readonly string Arbeitsordner;

        protected Formular()
        {
            // Values saved by an earlier test would otherwise reach this one.
            Settings.Default.Reset();
            Arbeitsordner = Path.Combine(Path.GetTempPath(), "PersonenSuchenTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Arbeitsordner);
            // The current directory is shared by the whole process, which is why the assembly
            // attribute above turns off parallel test runs.
            Directory.SetCurrentDirectory(Arbeitsordner);
        }

        protected void Starten()
        {
            Fenster = new Form1();
            Fenster.Show();
            Application.DoEvents();
        }

        protected T Element<T>(string Name) where T : Control
        {
            // Searching with true also covers nested containers; index 0 throws when no control
            // has the name, so a misspelt name fails the test at once.
            return (T)Fenster.Controls.Find(Name, true)[0];
        }

        // ... löst ein Ereignis über die geschützte On...-Methode des Steuerelements aus
        protected static void Ausloesen(Control Element, string Methode, EventArgs e)
        {
            // Only instance methods that are not public are searched, which is how the protected
            // On methods are found; a wrong method name makes GetMethod return null and the call
            // throw.
            Element.GetType().GetMethod(Methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Element, new object[] { e });
        }

        // ... schließt jede Meldung über dem Formular und merkt sich ihren Titel
        protected string Meldung;
        private System.Windows.Forms.Timer Schliessen;

        protected void MeldungenSchliessen()
        {
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped,
            // for example inside a modal dialog or Warten; when several forms close, the last
            // title is the one kept.
            Schliessen = new System.Windows.Forms.Timer { Interval = 200 };
            Schliessen.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Fenster).ToList())
                {
                    Meldung = f.Text;
                    f.Close();
                }
            };
            Schliessen.Start();
        }

        protected static void Warten(int Millisekunden)
        {
            DateTime Ende = DateTime.Now.AddMilliseconds(Millisekunden);
            // Sleeping alone would stall timers and events; pumping every 20 ms lets them run, so
            // 2500 ms gives about 125 rounds.
            while (DateTime.Now < Ende)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public virtual void Dispose()
        {
            // The timer is stopped first so it cannot close anything while the form is shutting
            // down.
            if (Schliessen != null) Schliessen.Dispose();
            if (Fenster != null && !Fenster.IsDisposed) Fenster.Close();
            Settings.Default.Reset();
        }
    }
}
