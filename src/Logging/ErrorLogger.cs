using System;
using System.Diagnostics;

namespace Logging
{
    /// <summary>Records an exception that a transaction caught before rolling back.</summary>
    internal static class ErrorLogger
    {
        internal static void Log(Exception e)
        {
            Trace.WriteLine(e);
        }
    }
}
