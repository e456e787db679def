using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("program.Tests")]

namespace program
{
    static class Program
    {
        /// <summary>
        /// The dates that Form1 puts into SQL text follow the short date pattern
        /// of Windows' Polish regional settings, yyyy-MM-dd.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CultureInfo kultura = new CultureInfo("pl-PL");
            kultura.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            Thread.CurrentThread.CurrentCulture = kultura;
            Thread.CurrentThread.CurrentUICulture = kultura;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As WinForms does by default on Windows, an exception in an event is shown and the program goes on.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (nadawca, zdarzenie) => MessageBox.Show(zdarzenie.Exception.Message, "Błąd");
            Application.Run(new Form1());
        }
    }
}
