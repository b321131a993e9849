using System;
using System.Windows.Forms;

namespace LYPlayer
{
    static class Program
    {
        /// <summary>
        /// Opens the player with the song files given on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainPlayer(args));
        }
    }
}
