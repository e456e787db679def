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
        /// The dates that Form1 and RaportyKasjer put into SQL text follow the short date pattern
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
            Application.Run(new Form1());
        }
    }
}
