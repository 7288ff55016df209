using System.Diagnostics;

//--<Class/Method Summary>-----------------------------------------------------
/// <summary>
/// This feature is an abstact class/method of Trace in order to support debugging.
/// </summary>
//------------------------------------------------------------------------------

namespace Quadetix.LayoutUtilities.Common
{
    /// <summary>
    /// The source starts at Warning level, so Information and Verbose events are dropped unless the
    /// level is raised, for example through the application configuration.
    /// </summary>
    public class Trace
    {
        /// <summary>
        /// Start up with WARNING level
        /// </summary>
        public static TraceSource Customize = new TraceSource("Customize_TraceSource", SourceLevels.Warning);
    }
}
