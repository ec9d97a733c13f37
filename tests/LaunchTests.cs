/*
 * Launches the client from a configuration and checks the exact arguments the started program
 * receives, using recorders placed where the programs are expected. It also checks the messages
 * and windows left behind.
 */
using System.Linq;
using Xunit;

namespace AdminStart.Tests
{
    /// <summary>
    /// Jobs 1 to 3: launching the client, directly or through its batch script
    /// </summary>
    public class LaunchTests
    {
        [Fact]
        public void NormalLaunchStartsJavaWithAdminInfosArguments()
        {
            using (Folder folder = new Folder())
            {
                // The configured Java home is java, so javaw is expected under java/bin in the
                // folder.
                string output = folder.Recorder("java/bin/javaw.exe");
                string config = folder.File("a.bat", Driver.Config());

                Driver.Start(new[] { config, "extra", "two words" });

                // Fixed options, the class path and the main class come first, then the ORB
                // options from the configuration, then the handed-on words, and the configured
                // -verbose last.
                Assert.Equal(new[] { "-DPlastic.defaultTheme=ExperienceBlue", "-cp",
                    "AdminClientGUI.jar;C:\\Domains;ELDAVIOCorba.jar;C:\\Corba\\asp\\6.3\\lib\\asp-corba.jar",
                    "de.eldavio.administration.AdminClient", "-ORBconfig_domains_dir", "C:\\Domains", "-ORBdomain_name", "prod",
                    "-ORBlicense_file", "C:\\Admin\\corba\\etc\\licenses.txt", "extra", "two words", "-verbose" }, Folder.Wait(output));
                Assert.Empty(Driver.Windows);
            }
        }

        [Fact]
        public void BatchLaunchHandsOnOnlyTheArguments()
        {
            using (Folder folder = new Folder())
            {
                // In batch mode AdminClient.bat in the folder is run with just the handed-on words
                // and the configured extra arguments.
                string output = folder.Recorder("AdminClient.bat");
                string config = folder.File("a.bat", Driver.Config());

                Driver.Start(new[] { "-batch", config, "x" });

                Assert.Equal(new[] { "x", "-verbose" }, Folder.Wait(output));
            }
        }

        [Fact]
        public void MissingSettingIsReportedAndTheLaunchStillHappens()
        {
            using (Folder folder = new Folder())
            {
                string output = folder.Recorder("java/bin/javaw.exe");
                string config = folder.File("a.bat", Driver.Config("DomainName"));

                Driver.Start(new[] { config });

                // Only the missing domain name is reported, and Java still starts with the
                // -ORBdomain_name option.
                Assert.Equal(new[] { "STP_DomainName not set." }, Driver.Messages);
                Assert.Contains("-ORBdomain_name", Folder.Wait(output));
            }
        }

        [Fact]
        public void FailedStartIsReportedAndTheStarterEnds()
        {
            using (Folder folder = new Folder())
            {
                // No recorder is made, so javaw.exe is missing and the single message names it.
                string config = folder.File("a.bat", Driver.Config());

                Driver.Start(new[] { config });

                Assert.Contains("javaw.exe", Driver.Messages.Single());
            }
        }
    }
}
