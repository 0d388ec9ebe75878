// Stand-in for the outside logging library LoggerLibrary, which no package registry serves: it
// holds only the members this project calls and writes each entry to System.Diagnostics.Trace.
namespace LoggerLibrary
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Logs the actions of the library, one line per call.
    /// </summary>
    public class ActionLogger
    {
        /// <summary>
        /// Private variable that stores the shared instance.
        /// </summary>
        private static readonly ActionLogger Instance = new ActionLogger();

        /// <summary>
        /// Gets the shared instance.
        /// </summary>
        /// <value>The shared instance.</value>
        public static ActionLogger GetInstance
        {
            get
            {
                return Instance;
            }
        }

        /// <summary>
        /// Writes one line with the time and the given values.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="type">The type that logs.</param>
        /// <param name="action">The action.</param>
        /// <param name="stage">The stage of the action.</param>
        public void Log(string product, string type, string action, string stage)
        {
            Trace.WriteLine(string.Join(" ", DateTime.Now.ToString("o"), product, type, action, stage));
        }
    }
}
