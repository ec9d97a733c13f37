using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdminStart;
using Starter;
using Xunit;

// Mono's Windows Forms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdminStart.Tests
{
    /// <summary>
    /// Plays the user: a Windows Forms timer closes each message box (keeping its text) and hands
    /// every other window, once, to the test
    /// </summary>
    internal static class Driver
    {
        public static List<string> Messages = new List<string>();
        public static List<Form> Windows = new List<Form>();
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static void Run(Action start, Action<Form> user = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            Stopwatch watch = Stopwatch.StartNew();
            Exception failure = null;

            Messages.Clear();
            Windows.Clear();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().Where(form => !form.IsDisposed && form.Visible).ToList();
                List<Form> boxes = forms.Where(form => form.GetType().GetField("msgbox_text", Hidden) != null).ToList();

                // A failed or hanging test closes its windows rather than wait for a user.
                if (failure != null || watch.Elapsed.TotalSeconds > 20)
                {
                    failure = failure ?? new TimeoutException("the dialog was left open");
                    forms.ForEach(form => form.Close());
                    return;
                }
                // A window is handed on only once no message box holds up its loading.
                foreach (Form form in (boxes.Count > 0 ? boxes : forms).Where(form => !Windows.Contains(form)).ToList())
                {
                    Windows.Add(form);
                    if (boxes.Count > 0)
                    {
                        Messages.Add((string)form.GetType().GetField("msgbox_text", Hidden).GetValue(form));
                        form.Close();
                    }
                    else if (user != null)
                    {
                        // Mono's timer does not tick inside its own tick, so the user acts after it.
                        form.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                user(form);
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                            }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                start();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
                throw new Exception("the test failed in a dialog", failure);
        }

        /// <summary>
        /// Starts the starter as Program.Main does
        /// </summary>
        public static void Start(string[] args, Action<Form> user = null)
        {
            Run(() => Application.Run(new FormMain(args, new AdminInfo())), user);
        }

        /// <summary>
        /// A configuration with every setting, as the dialog writes it
        /// </summary>
        public static string Config(string without = "")
        {
            string settings = "InstallPath=C:\\Admin,CorbaDir=C:\\Corba,DataRoot=C:\\Data,Version=5.2,APIVersion=5,JavaHome=java,"
                + "JavaVersion=1.8,JVMOptions=-Xrs,Context=Production,DomainName=prod,MaxHeap=512m,MinHeap=128m,StackSize=1m,"
                + "AdditionalArguments=-verbose,AdditionalPath=C:\\Lib,ConfigDomainsDir=C:\\Domains,PortRangeMin=5000,PortRangeMax=5100";

            return "@echo off\nrem block 1\n"
                + string.Concat(settings.Split(',').Where(s => !s.StartsWith(without + "=")).Select(s => "set \"STP_" + s + "\"\n"))
                + "\nrem block 2\nset PATH=%STP_JavaHome%\\bin;%PATH%\n";
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }
    }

    /// <summary>
    /// A temporary folder that is the current folder while a test runs
    /// </summary>
    public class Folder : IDisposable
    {
        private readonly string previous = Directory.GetCurrentDirectory();
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public Folder()
        {
            Directory.CreateDirectory(Path);
            Directory.SetCurrentDirectory(Path);
        }

        public string File(string name, string text)
        {
            string file = System.IO.Path.Combine(Path, name);

            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            System.IO.File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// A script that writes the arguments it got, one a line, to the returned file
        /// </summary>
        public string Recorder(string name)
        {
            string output = System.IO.Path.Combine(Path, name + ".out");
            string script = File(name, "#!/bin/sh\nfor a in \"$@\"; do printf '%s\\n' \"$a\"; done > '" + output + ".tmp'\nmv '"
                + output + ".tmp' '" + output + "'\n");

            Process.Start("chmod", "+x " + script).WaitForExit();
            return output;
        }

        public static string[] Wait(string output)
        {
            for (int i = 0; i < 100 && !System.IO.File.Exists(output); i++)
                Thread.Sleep(100);
            return System.IO.File.ReadAllLines(output);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(Path, true);
        }
    }
}
