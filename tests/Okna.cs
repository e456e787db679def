using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace program.Tests
{
    /// <summary>
    /// Runs a test on a UI thread set up as Program.Main sets it up, and answers what the code
    /// shows modally (message boxes, dialogs, the ERP API stand-in's windows) so that no test hangs.
    /// Each message box's caption and text is recorded in Teksty.
    /// </summary>
    public static class Okna
    {
        public static List<string> Teksty = new List<string>();
        static Queue<KeyValuePair<Type, Action<Form>>> odpowiedzi = new Queue<KeyValuePair<Type, Action<Form>>>();
        static Type komunikat = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        static HashSet<Form> zapisane = new HashSet<Form>();
        static HashSet<Form> zajete = new HashSet<Form>();
        static string ini = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.ini"));

        /// <summary>The next modal window of type T gets this answer; message boxes get OK and other windows are closed.</summary>
        public static void Odpowiedz<T>(Action<T> odpowiedz) where T : Form
        {
            odpowiedzi.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => odpowiedz((T)f)));
        }

        /// <summary>The next message box returns this result.</summary>
        public static void Komunikat(DialogResult wynik)
        {
            odpowiedzi.Enqueue(new KeyValuePair<Type, Action<Form>>(komunikat, f => f.DialogResult = wynik));
        }

        /// <summary>Answers the login window as the operator with the password, then clicks OK.</summary>
        public static void Loguj(string op, string haslo)
        {
            Odpowiedz<logowanie>(l =>
            {
                l.cbOperator.SelectedIndex = l.cbOperator.FindStringExact(op);
                l.textHaslo.Text = haslo;
                Klik(l, "btOK");
            });
        }

        public static void Klik(object okno, string przycisk)
        {
            ((Button)Pole(okno, przycisk)).PerformClick();
        }

        public static object Pole(object o, string nazwa)
        {
            return o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        public static void Ustaw(object o, string nazwa, object wartosc)
        {
            o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, wartosc);
        }

        public static object Wywolaj(object o, string metoda, params object[] argumenty)
        {
            MethodInfo m = o.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { return m.Invoke(o, argumenty.Length == 0 ? new object[m.GetParameters().Length] : argumenty); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>The connections to the SQL server still taken from the pools, once their idle ones are closed.</summary>
        public static int Polaczenia()
        {
            SqlConnection.ClearAllPools();
            return File.ReadLines("/proc/net/tcp").Count(l => l.Contains(":0599 01 "));
        }

        /// <summary>The main window after its Load, logged in as the boss unless the test answers the login itself.</summary>
        public static Form1 Start()
        {
            if (odpowiedzi.Count == 0) Loguj("Szef Adam", "szef");
            Form1 f = new Form1();
            f.Show();
            return f;
        }

        public static void Uruchom(Action test)
        {
            Exception blad = null;
            Thread watek = new Thread(() =>
            {
                CultureInfo kultura = new CultureInfo("pl-PL");
                kultura.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
                Thread.CurrentThread.CurrentCulture = kultura;
                Thread.CurrentThread.CurrentUICulture = kultura;
                // Reset restores the defaults only once the settings have been read in this process.
                Properties.Settings.Default.cena.ToString();
                Properties.Settings.Default.Reset();
                Properties.Settings.Default.kartaID = "1";
                Properties.Settings.Default.PrzelewID = "2";
                File.WriteAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.ini"), ini);
                Teksty.Clear();
                odpowiedzi.Clear();
                System.Windows.Forms.Timer zegar = new System.Windows.Forms.Timer();
                zegar.Interval = 20;
                zegar.Tick += Sprawdz;
                zegar.Start();
                try { test(); }
                catch (Exception e) { blad = e; }
                zegar.Stop();
                // Dialogs are disposed here: Mono's finalizer of an undisposed dialog can crash the process.
                foreach (Form f in zapisane) f.Dispose();
                zapisane.Clear();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    try { f.Close(); f.Dispose(); } catch { }
                }
            });
            watek.SetApartmentState(ApartmentState.STA);
            watek.Start();
            if (!watek.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("test nie zakończył się");
            if (blad != null) ExceptionDispatchInfo.Capture(blad).Throw();
        }

        static void Sprawdz(object sender, EventArgs e)
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible && !zajete.Contains(o));
            if (f == null) return;
            if (zapisane.Add(f))
            {
                Teksty.Add(f.Text + ": " + (f.GetType() == komunikat ? Pole(f, "msgbox_text") : f.Name));
            }
            Action<Form> odpowiedz = f.GetType() == komunikat ? (Action<Form>)(o => o.DialogResult = DialogResult.OK) : o => o.Close();
            if (odpowiedzi.Count > 0 && odpowiedzi.Peek().Key.IsInstanceOfType(f)) odpowiedz = odpowiedzi.Dequeue().Value;
            // The answer runs outside the timer's Tick, so that the windows it opens are answered too.
            zajete.Add(f);
            f.BeginInvoke((MethodInvoker)(() =>
            {
                try { odpowiedz(f); }
                finally { zajete.Remove(f); }
            }));
        }
    }
}
