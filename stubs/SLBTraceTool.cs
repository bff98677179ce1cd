// Stand-in for the tracing library (not served): each message of a created label goes, with its
// label and level, to System.Diagnostics.Trace.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.SAF.Libraries.Infrastructure.BTrace
{
    [Flags]
    public enum SLBTraceLimitEnum
    {
        kLblAbleLog = 1,
        kLblKHorEnabled = 2
    }

    public sealed class SLBTraceLevelProvider
    {
        private SLBTraceLevelProvider(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static SLBTraceLevelProvider Err() => new SLBTraceLevelProvider("Err");
        public static SLBTraceLevelProvider Wrn() => new SLBTraceLevelProvider("Wrn");
        public static SLBTraceLevelProvider T1() => new SLBTraceLevelProvider("T1");
    }

    public static class SLBTraceTool
    {
        private static readonly HashSet<string> _labels = new HashSet<string>();

        public static void CreateBTraceLabel(string label, SLBTraceLimitEnum limits)
        {
            lock (_labels)
            {
                _labels.Add(label);
            }
        }

        public static void Trace(string label, SLBTraceLevelProvider lvl, string fmt, params int[] args) =>
            Text(label, lvl, fmt, args.Cast<object>().ToArray());

        public static void TraceX(string label, SLBTraceLevelProvider lvl, string fmt, params object[] args) =>
            Text(label, lvl, fmt, args);

        /// <summary>
        /// Writes the message formatted with its arguments as a .NET format string.
        /// </summary>
        public static void Text(string label, SLBTraceLevelProvider lvl, string fmt, params object[] args)
        {
            lock (_labels)
            {
                if (!_labels.Contains(label))
                {
                    return;
                }
            }

            string message = args.Length == 0 ? fmt : string.Format(fmt, args);
            System.Diagnostics.Trace.WriteLine($"[{label}] {lvl.Name}: {message}");
        }
    }
}
