using System;
using System.Windows.Forms;
using Starter;

namespace AdminStart
{
    static class Program
    {
        /// <summary>
        /// The main entry point: the starter form reads the command line and launches the client
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new FormMain(args, new AdminInfo()));
        }
    }
}
