/*
 * Starts the message loop on Form5, and Main returns when that form closes.
 */
using System;
using System.Windows.Forms;

namespace password_generator_win
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new Form5());
        }
    }
}
