namespace Starter
{
    /// <summary>
    /// Tells the starter which program to run for a configuration, and with which arguments
    /// </summary>
    public interface IStartInfo
    {
        /// <summary>
        /// The program to start; it may come quoted
        /// </summary>
        string GetProgramName(Arguments Args, Configuration config);

        /// <summary>
        /// The program's command line arguments
        /// </summary>
        string GetArguments(Arguments Args, Configuration config);
    }
}
