/*
 * The entry point runs ExporterForm on an STA thread until the form closes.
 */
using System;
using System.Windows.Forms;

namespace RalvaNix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ExporterForm());
        }
    }
}
