/*
 * Shows a settings form without blocking, then runs the message loop on a xavier form.
 */
using System;
using System.Windows.Forms;

namespace OfficialVelneLixSoundboard
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new settings().Show();
            Application.Run(new xavier());
        }
    }
}
