/*
 * Exercises the dialogs that FormMain opens: the network dialog, the folder browser behind each
 * Browse button, and the help viewer started by F1. Each test drives forms through the Driver
 * callback, which receives FormMain and then any dialog opened from it. Afterwards it checks the
 * file, the Configuration dictionary or a recorder's output. Private members of FormMain are
 * reached by reflection where no control exposes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Starter;
using Xunit;

namespace AdminStart.Tests
{
    /// <summary>
    /// Jobs 8 to 10: browsing for folders, the network dialog and help
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void NetworkSettingsAreStoredShownSavedAndShownAgain()
        {
            using (Folder folder = new Folder())
            {
                string config = folder.File("a.bat", Driver.Config());

                // The callback opens the network dialog from the main form. The dialog's OK must
                // carry the chosen range into the main form's port box before the main OK saves
                // the file.
                Driver.Start(new[] { "-config", config }, form =>
                {
                    if (form is FormMain)
                    {
                        Driver.Click(form, "buttonNetwork");
                        Assert.Equal("6000:6100", Driver.Find<TextBox>(form, "textBoxPortRange").Text);
                        Driver.Click(form, "buttonOK");
                        return;
                    }
                    Driver.Find<RadioButton>(form, "radioButtonFixedNameOrIP").Checked = true;
                    // An adapter that is up with no IPv4 address is listed without an address.
                    Driver.Find<ListView>(form, "listViewAdapter").Items.Add("ipv6only").Selected = true;
                    Assert.Equal("", Driver.Find<TextBox>(form, "textBoxNameOrIP").Text);
                    Assert.False(Driver.Find<Button>(form, "buttonOK").Enabled);
                    Driver.Find<TextBox>(form, "textBoxNameOrIP").Text = "host.example";
                    Driver.Find<NumericUpDown>(form, "numericUpDownEndPort").Value = 6100;
                    Driver.Find<NumericUpDown>(form, "numericUpDownStartPort").Value = 6000;
                    Driver.Click(form, "buttonOK");
                });

                // In fixed-name mode the adapter name is saved empty, next to the fixed name and
                // both port ends.
                Assert.Contains("set \"STP_NetAdapterName=\"\nset \"STP_FixedName=host.example\"\n"
                    + "set \"STP_PortRangeMin=6000\"\nset \"STP_PortRangeMax=6100\"\n", File.ReadAllText(config));

                Driver.Start(new[] { "-config", config }, form =>
                {
                    if (form is FormMain)
                    {
                        Driver.Click(form, "buttonNetwork");
                        Driver.Click(form, "buttonCancel");
                        return;
                    }
                    Assert.True(Driver.Find<RadioButton>(form, "radioButtonFixedNameOrIP").Checked);
                    Assert.Equal("host.example", Driver.Find<TextBox>(form, "textBoxNameOrIP").Text);
                    Assert.Equal(6000, Driver.Find<NumericUpDown>(form, "numericUpDownStartPort").Value);
                    Driver.Click(form, "buttonCancel");
                });
            }
        }

        [Fact]
        public void StoredAdapterIsPreselectedAndStoredEndIsRaisedToTheStart()
        {
            // Picks an adapter that is up, is not loopback and has an IPv4 address. On a machine
            // without one, the name 'none' is stored and the selection check is skipped.
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(nic =>
                nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && nic.GetIPProperties().UnicastAddresses.Any(ip => ip.Address.AddressFamily == AddressFamily.InterNetwork));

            using (Folder folder = new Folder())
            {
                // The stored name is uppercased, yet the adapter is still preselected under its
                // own name, so the match ignores case.
                string name = adapter == null ? "none" : adapter.Name.ToUpper();
                // The stored start, 5100, lies above the stored end, 5000.
                Configuration cfg = new Configuration(folder.File("a.bat",
                    "set \"STP_NetAdapterName=" + name + "\"\nset \"STP_PortRangeMin=5100\"\nset \"STP_PortRangeMax=5000\"\n"));

                // FormNetwork takes the Configuration by ref, and its choices show up in the
                // dictionary after OK.
                Driver.Run(() => new FormNetwork(ref cfg).ShowDialog(), form =>
                {
                    // The end is raised to the start, 5100, and the message afterwards names the
                    // old end value '5000'.
                    Assert.Equal(5100, Driver.Find<NumericUpDown>(form, "numericUpDownEndPort").Value);
                    Assert.True(Driver.Find<RadioButton>(form, "radioButtonIPByAdapter").Checked);
                    Assert.Equal(name, Driver.Find<TextBox>(form, "textBoxPublishedName").Text);
                    if (adapter != null)
                        Assert.Equal(adapter.Name, Driver.Find<ListView>(form, "listViewAdapter").SelectedItems[0].Text);
                    Driver.Click(form, "buttonOK");
                });

                Assert.Contains("end value '5000'", Driver.Messages.Single());
                Assert.Equal("5100", cfg.settingDictionary["STP_PortRangeMax"]);
                Assert.Equal(name, cfg.settingDictionary["STP_NetAdapterName"]);
            }
        }

        [Fact]
        public void EachBrowseButtonPutsTheChosenFolderInItsBox()
        {
            using (Folder folder = new Folder())
            {
                string config = folder.File("a.bat", Driver.Config());
                string start = Directory.CreateDirectory(Path.Combine(folder.Path, "sub")).FullName;
                // Boxes and buttons are paired by index; the ConfigDomainsDir box's button is
                // named DomainConfigDir.
                string[] boxes = { "InstallDir", "DataDir", "CorbaDir", "ConfigDomainsDir", "JavaHome" };
                string[] buttons = { "InstallDir", "DataDir", "CorbaDir", "DomainConfigDir", "JavaHome" };
                Form main = null;

                Driver.Start(new[] { "-config", config }, form =>
                {
                    if (form is FormMain)
                    {
                        main = form;
                        for (int i = 0; i < boxes.Length; i++)
                        {
                            TextBox box = Driver.Find<TextBox>(form, "textBox" + boxes[i]);

                            // The box's text becomes the dialog's starting folder, as asserted in
                            // the callback. The folder picked there, the parent of sub, is written
                            // back into the box.
                            box.Text = start;
                            Driver.Click(form, "buttonBrowse" + buttons[i]);
                            Assert.Equal(folder.Path, box.Text);
                        }
                        Driver.Click(form, "buttonCancel");
                        return;
                    }
                    // The user picks another folder in the folder dialog.
                    FolderBrowserDialog dialog = (FolderBrowserDialog)typeof(FormMain)
                        .GetField("folderBrowserDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    Assert.Equal(start, dialog.SelectedPath);
                    dialog.SelectedPath = folder.Path;
                    // The dialog's OK button is found by its text among all nested controls, and
                    // the dialog is then dropped from the recorded windows.
                    All(form).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                    Driver.Windows.Remove(form);
                });
            }
        }

        /// <summary>
        /// Lists every descendant of parent, each control before its own children, by recursing
        /// through Controls.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }

        [Fact]
        public void F1AsksTheHelpViewerForTheHelpFile()
        {
            using (Folder folder = new Folder())
            {
                string config = folder.File("a.bat", Driver.Config());
                string output = folder.Recorder("viewer");

                // MONO_HELP_VIEWER points at a recorder for this run and is cleared afterwards, so
                // later tests start without it.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(folder.Path, "viewer"));
                Driver.Start(new[] { "-config", config }, form =>
                {
                    // F1 is sent straight to the form's key handler with an empty Message.
                    typeof(FormMain).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { new Message(), Keys.F1 });
                    Driver.Click(form, "buttonCancel");
                });
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);

                // The viewer gets a single argument: the help file path under the folder.
                Assert.Equal(new[] { folder.Path + "/help/Client/AdminClient.chm" }, Folder.Wait(output));
            }
        }
    }
}
