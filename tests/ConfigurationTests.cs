/*
 * Checks how the main form shows, edits and writes back a configuration file. It also checks how
 * Configuration splits a file into a leading comment block, settings, a second comment block and
 * trailing vars. The writing test reads its own output back to show that saving twice gives the
 * same bytes.
 */
using System.IO;
using System.Windows.Forms;
using Starter;
using Xunit;

namespace AdminStart.Tests
{
    /// <summary>
    /// Jobs 6 and 7: editing and saving a configuration, and the rules of reading it
    /// </summary>
    public class ConfigurationTests
    {
        [Fact]
        public void EditShowsTheSettingsAndCancelWritesNothing()
        {
            using (Folder folder = new Folder())
            {
                // The text leaves out STP_Version, so opening the file reports that setting as not
                // set.
                string text = Driver.Config("Version");
                string config = folder.File("a.bat", text);

                Driver.Start(new[] { "-config", config }, form =>
                {
                    Assert.Equal("Administration client configuration: " + config, form.Text);
                    Assert.Equal("Production", Driver.Find<TextBox>(form, "textBoxContext").Text);
                    Assert.Equal("C:\\Domains", Driver.Find<TextBox>(form, "textBoxConfigDomainsDir").Text);
                    Assert.Equal("5000:5100", Driver.Find<TextBox>(form, "textBoxPortRange").Text);
                    // The context is changed and then cancelled, so the file must keep its exact
                    // bytes.
                    Driver.Find<TextBox>(form, "textBoxContext").Text = "Changed";
                    Driver.Click(form, "buttonCancel");
                });

                Assert.Equal(new[] { "STP_Version not set.\n" }, Driver.Messages);
                Assert.Equal(text, File.ReadAllText(config));
            }
        }

        [Fact]
        public void OkRewritesTheFileInTheDialogsOrder()
        {
            using (Folder folder = new Folder())
            {
                // Hidden settings out of order, a value with '=', a setting that the dialog drops, vars with a blank line.
                string config = folder.File("a.bat", "rem one\n\nSET STP_PortRange=1:2\nset \"STP_Context=Old\"\nset \"STP_JVMOptions=-Da=b\"\nset \"STP_Path=p\"\n"
                    + "set \"STP_PublishedName=pub\"\n\n\n:: two\n@REM three\nset X=1\n\nrem four\n");

                Driver.Start(new[] { "-config", config }, form =>
                {
                    Driver.Find<TextBox>(form, "textBoxContext").Text = "New";
                    Driver.Click(form, "buttonOK");
                });

                string written = File.ReadAllText(config);
                // The first comment and its blank line stay, followed by every setting the dialog
                // knows in its fixed order, written empty when absent, and then the file's other
                // STP settings. SET becomes set with quotes, an '=' inside a value survives, and
                // the run of blank lines before the second comment block comes back as one.
                Assert.Equal("rem one\n\nset \"STP_InstallPath=\"\nset \"STP_CorbaDir=\"\nset \"STP_DataRoot=\"\nset \"STP_Version=\"\n"
                    + "set \"STP_APIVersion=\"\nset \"STP_JavaHome=\"\nset \"STP_JavaVersion=\"\nset \"STP_JVMOptions=-Da=b\"\n"
                    + "set \"STP_Context=New\"\nset \"STP_DomainName=\"\nset \"STP_MaxHeap=\"\nset \"STP_MinHeap=\"\nset \"STP_StackSize=\"\n"
                    + "set \"STP_AdditionalArguments=\"\nset \"STP_AdditionalPath=\"\nset \"STP_ConfigDomainsDir=\"\n"
                    + "set \"STP_PublishedName=pub\"\nset \"STP_PortRange=1:2\"\nset \"STP_Path=p\"\n\n:: two\n@REM three\nset X=1\n\nrem four\n", written);

                // Read back, the file has the same parts, so a second OK writes the same bytes.
                Driver.Start(new[] { "-config", config }, form => Driver.Click(form, "buttonOK"));
                Assert.Equal(written, File.ReadAllText(config));
            }
        }

        [Fact]
        public void SettingLinesValuesAndBlockBorders()
        {
            using (Folder folder = new Folder())
            {
                // The rem line that mentions a setting counts as a comment. The blank line and
                // 'rem two' after the settings end the settings block, so STP_After lands in Vars.
                Configuration cfg = new Configuration(folder.File("a.bat",
                    "@echo off\nrem set \"STP_A=no\"\nSet STP_Plain = a b \nset \"STP_Eq=-Da=b\"\nset \"STP_Plain=later\"\n"
                    + "  \nrem two\nset \"STP_After=x\"\nrem vars\n"));

                Assert.Equal(new[] { "@echo off", "rem set \"STP_A=no\"" }, cfg.CommentBlock1);
                // Settings keep each line trimmed, with the set keyword and quotes removed. A
                // repeated name keeps its later value, and a value is split at the first '=' only.
                Assert.Equal(new[] { "STP_Plain = a b", "STP_Eq=-Da=b", "STP_Plain=later" }, cfg.Settings);
                Assert.Equal("later", cfg.settingDictionary["STP_Plain"]);
                Assert.Equal("-Da=b", cfg.settingDictionary["STP_Eq"]);
                Assert.False(cfg.settingDictionary.ContainsKey("STP_After"));
                Assert.Equal(new[] { "rem two" }, cfg.CommentBlock2);
                Assert.Equal(new[] { "set \"STP_After=x\"", "rem vars" }, cfg.Vars);

                // A file holding only a comment and a non-STP set line has no settings, so both
                // lines stay in the first comment block and Vars is empty.
                cfg = new Configuration(folder.File("b.bat", "rem only comments\nset OTHER=1\n"));
                Assert.Equal(2, cfg.CommentBlock1.Count);
                Assert.Empty(cfg.Settings);
                Assert.Empty(cfg.Vars);
            }
        }
    }
}
