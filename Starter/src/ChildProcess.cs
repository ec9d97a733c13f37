using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Starter
{
    /// <summary>
    /// Starts the program that the start info names for the configuration, then ends the starter
    /// </summary>
    public class ChildProcess
    {
        private IStartInfo startInfo;
        private Arguments Args;
        private string workingDir;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="args"></param>
        /// <param name="workingDir">"" for the current folder</param>
        public ChildProcess(IStartInfo info, Arguments args, string workingDir)
        {
            startInfo = info;
            Args = args;
            this.workingDir = workingDir;
        }

        /// <summary>
        /// Start the process and end the starter
        /// </summary>
        public void Run()
        {
            Configuration config = new Configuration(Args.ConfigurationFile);
            string program = startInfo.GetProgramName(Args, config).Trim('"');
            string arguments = startInfo.GetArguments(Args, config);

            // A path with a folder is resolved against the current folder, as Windows would.
            if (program.IndexOfAny(new char[] { '\\', '/' }) >= 0)
            {
                program = Path.GetFullPath(program);
            }

            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(program, arguments);

                psi.UseShellExecute = false;
                psi.WorkingDirectory = workingDir;
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + program, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Application.Exit();
        }
    }
}
