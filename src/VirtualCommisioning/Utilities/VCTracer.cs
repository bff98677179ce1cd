using System.Reflection;
using Siemens.SAF.Libraries.Infrastructure.BTrace;

namespace Siemens.VirtualCommisioning.Utilities
{
    /// <summary>
    /// class that provides functionality for this viewlet like Trace messages
    /// </summary>
    static class VCTracer
    {
        /// <summary>
        /// Set once by the static constructor; every trace call passes it as the label, so it must
        /// match the label created there.
        /// </summary>
        internal static readonly string ASSEMBLYLABELNAME;

        /// <summary>
        /// Runs before the first trace call, so the label exists before anything is written to it.
        /// GetCallingAssembly here resolves to the assembly whose code triggers type
        /// initialization, which is this viewlet's assembly, since the class is not public.
        /// </summary>
        static VCTracer()
        {
            // get the name of this assembly
            ASSEMBLYLABELNAME = Assembly.GetCallingAssembly().GetName().Name;

            //create a BTRace label named by the assembly name
            SLBTraceTool.CreateBTraceLabel(ASSEMBLYLABELNAME, SLBTraceLimitEnum.kLblAbleLog | SLBTraceLimitEnum.kLblKHorEnabled);
        }

        /// <summary>
        /// Trace message
        /// </summary>
        /// <param name="lvl">The level to indicate the critical level of the trace message</param>
        /// <param name="fmt">The message string with a C language style format</param>
        /// <param name="args">The parameters will displayed inside the message, can be empty</param>
        internal static void Trace(SLBTraceLevelProvider lvl, string fmt, params int[] args)
        {
            // The int overload of args goes to SLBTraceTool.Trace; object arguments need TraceX or
            // Text.
            SLBTraceTool.Trace(ASSEMBLYLABELNAME, lvl, fmt, args);
        }

        /// <summary>
        /// Trace message
        /// </summary>
        /// <param name="lvl">The level to indicate the critical level of the trace message</param>
        /// <param name="fmt">A message string with a C language style format</param>
        /// <param name="args">The parameters will displayed inside the message, can be empty</param>
        internal static void TraceX(SLBTraceLevelProvider lvl, string fmt, params object[] args)
        {
            SLBTraceTool.TraceX(ASSEMBLYLABELNAME, lvl, fmt, args);
        }

        /// <summary>
        /// Trace message
        /// </summary>
        /// <param name="lvl">The level to indicate the critical level of the trace message</param>
        /// <param name="fmt">The message string with a C language style format</param>
        /// <param name="args">The parameters will displayed inside the message, can be empty</param>
        internal static void Text(SLBTraceLevelProvider lvl, string fmt, params object[] args)
        {
            SLBTraceTool.Text(ASSEMBLYLABELNAME, lvl, fmt, args);
        }
    }
}
