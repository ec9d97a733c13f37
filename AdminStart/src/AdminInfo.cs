/*
 * Supplies the program and command line for starting the admin client through IStartInfo:
 * GetProgramName picks either a batch file or the quoted javaw executable under the configured
 * Java home, and GetArguments builds the matching arguments from configuration settings. In batch
 * mode only the caller's argument string and the shared configuration arguments are passed;
 * otherwise a Java classpath, main class and ORB options come first.
 */
using System;
using System.Windows.Forms;
using Starter;

namespace AdminStart
{
    public class AdminInfo : IStartInfo
    {
        public string GetProgramName(Arguments Args, Configuration config)
        {
            if (Args.BatchMode)
                return "AdminClient.bat";
            else
            {
                // The quotes keep a Java home path that contains spaces as a single token.
                return "\"" + String.Format("{0}\\bin\\javaw.exe",Arguments.GetJavaHome(config)) + "\"";
            }
        }

        public string GetArguments(Arguments Args, Configuration config)
        {
            string missing = "";
            string arguments = "";
            string domainsDir = "";
            string installPath = "";
            string corbaDir = "";
            string context = "";
            string configDomainDir = "";
            string domainName = "";

            // A missing setting does not stop the launch: messages are collected in missing, shown
            // once after the arguments are built, and the missing values enter the command line as
            // empty strings.
            if(!config.settingDictionary.TryGetValue("STP_Context", out context))
            {
                missing += "STP_Context not set.\n";
            }

            // Only the Java launch needs these settings, so batch mode neither reads them nor
            // reports them as missing.
            if(!Args.BatchMode)
            {
                if(!config.settingDictionary.TryGetValue("STP_ConfigDomainsDir",out domainsDir))
                {
                    missing+= "STP_ConfigDomainsDir not set.\n";
                }
                if(!config.settingDictionary.TryGetValue("STP_InstallPath", out installPath))
                {
                    missing += "STP_InstallPath not set.\n";
                }
                if(!config.settingDictionary.TryGetValue("STP_CorbaDir", out corbaDir))
                {
                    missing += "STP_CorbaDir not set.\n";
                }
                if(!config.settingDictionary.TryGetValue("STP_ConfigDomainsDir", out configDomainDir))
                {
                    missing += "STP_ConfigDomainsDir not set.\n";
                }
                if(!config.settingDictionary.TryGetValue("STP_DomainName", out domainName))
                {
                    // As the last possible message it has no trailing newline.
                    missing += "STP_DomainName not set.";
                }
           
                    // Placeholders are not in argument order: {0} domainsDir goes on the
                    // classpath, {1} corbaDir locates the CORBA jar, {2} installPath the license
                    // file, {3} configDomainDir and {4} domainName the ORB options. The string
                    // ends without a space, so what follows is appended directly.
                    arguments += String.Format("-DPlastic.defaultTheme=ExperienceBlue -cp \"AdminClientGUI.jar;{0};ELDAVIOCorba.jar;{1}\\asp\\6.3\\lib\\asp-corba.jar\" de.eldavio.administration.AdminClient -ORBconfig_domains_dir \"{3}\" -ORBdomain_name {4} -ORBlicense_file \"{2}\\corba\\etc\\licenses.txt\"",domainsDir,corbaDir,installPath,configDomainDir,domainName);
            }
            // In batch mode arguments is still empty here, so only these two parts are returned.
            arguments = arguments + Args.ArgumentString + Arguments.GetArguments(config);
            if (missing.Length > 0)
                MessageBox.Show(missing, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return arguments;
        }
    }
}
