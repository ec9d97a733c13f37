/*
 * Runs the starter on given command lines through Driver.Start, whose callback receives each form
 * it shows, and then checks the recorded windows and messages. The chooser tests fill a config
 * folder and either pick a configuration or cancel, while the last two tests call Arguments and
 * its static helpers directly.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Starter;
using Xunit;

namespace AdminStart.Tests
{
    /// <summary>
    /// Jobs 4 and 5: the command line, the configuration chooser and argument errors
    /// </summary>
    public class ArgumentsTests
    {
        [Fact]
        public void ChooserListsTheConfigurationsAndGoesOnWithTheChosenOne()
        {
            using (Folder folder = new Folder())
            {
                folder.File("config/a.bat", Driver.Config());
                // b.bat has no domain name and its context becomes Test, so its row shows '?'
                // where the domain would be.
                string chosen = folder.File("config/b.bat", Driver.Config("DomainName").Replace("Production", "Test"));

                Driver.Start(new[] { "-config" }, form =>
                {
                    if (form is FormMain)
                    {
                        Assert.EndsWith(chosen, form.Text);
                        Driver.Click(form, "buttonCancel");
                        return;
                    }
                    ListView list = Driver.Find<ListView>(form, "listViewAvailableConfigurations");
                    // Each row is read as its sub-item texts joined with spaces, giving context,
                    // domain name and file name.
                    Assert.Equal(new[] { "Production prod a.bat", "Test ? b.bat" }, list.Items.Cast<ListViewItem>()
                        .Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))));
                    Assert.Equal(Path.Combine(folder.Path, "config"), Driver.Find<TextBox>(form, "textBoxPath").Text);
                    // OK stays disabled until a row is selected.
                    Assert.False(Driver.Find<Button>(form, "buttonOK").Enabled);
                    list.Items[1].Selected = true;
                    Driver.Click(form, "buttonOK");
                });

                Assert.Single(Driver.Windows.OfType<FormMain>());
            }
        }

        [Fact]
        public void CancelledChoiceEndsWithoutMessage()
        {
            using (Folder folder = new Folder())
            {
                folder.File("config/a.bat", Driver.Config());
                folder.File("config/b.bat", Driver.Config());

                // With no arguments and two configurations in the folder, the chooser opens;
                // cancelling it leaves only that window and shows no message.
                Driver.Start(new string[0], form => Driver.Click(form, "buttonCancel"));

                Assert.Single(Driver.Windows);
                Assert.Empty(Driver.Messages);
            }
        }

        [Fact]
        public void ErrorsAreReportedWithTheUsageAndNoWindow()
        {
            using (Folder folder = new Folder())
            {
                // An unknown option, -lang with no value, a file that does not exist, and no
                // arguments in a folder without configurations each fail. Messages.Single is
                // checked on every pass, so each Start must begin with empty records.
                foreach (string[] args in new[] { new[] { "-x" }, new[] { "-lang" }, new[] { "missing.bat" }, new string[0] })
                {
                    Driver.Start(args);

                    Assert.Contains("Usage: AdminStart.exe", Driver.Messages.Single());
                    Assert.Single(Driver.Windows);
                }
            }
        }

        [Fact]
        public void OptionsFileAndHandedOnArguments()
        {
            using (Folder folder = new Folder())
            {
                string config = folder.File("config/a.bat", Driver.Config());
                // Options match in any case, and -LANG takes the next word. The first other word
                // is the configuration file, resolved to its full path, and every word after it,
                // even '-y', is handed on.
                Arguments args = new Arguments(new[] { "-CONFIG", "-Batch", "-LANG", "de", "config/a.bat", "x", "a b", "-y" });

                Assert.True(args.ConfigurationMode && args.BatchMode && !args.Error);
                Assert.Equal("de", args.Language);
                Assert.Equal(config, args.ConfigurationFile);
                // Each handed-on word gets a leading space, and a word containing a space is
                // quoted, so x, a b and -y become ' x "a b" -y'.
                Assert.Equal(" x \"a b\" -y", args.ArgumentString);

                // The only configuration of the folder is used without asking.
                args = new Arguments(new string[0]);
                Assert.False(args.ConfigurationMode || args.BatchMode || args.Error);
                Assert.Equal("", args.Language + args.ArgumentString);
                Assert.Equal(config, args.ConfigurationFile);
            }
        }

        [Fact]
        public void JavaHomeAndConfiguredArguments()
        {
            using (Folder folder = new Folder())
            {
                Configuration set = new Configuration(folder.File("a.bat", Driver.Config()));
                Configuration empty = new Configuration(folder.File("b.bat", "set \"STP_JavaHome=\"\nset \"STP_AdditionalArguments=\"\n"));
                Configuration missing = new Configuration(folder.File("c.bat", "rem nothing\n"));

                // An empty setting and a missing one both give an empty string, while a set Java
                // home comes back as written.
                Assert.Equal(new[] { "java", "", "" }, new[] { set, empty, missing }.Select(Arguments.GetJavaHome));
                Assert.Equal(new[] { " -verbose", "", "" }, new[] { set, empty, missing }.Select(Arguments.GetArguments));
            }
        }
    }
}
