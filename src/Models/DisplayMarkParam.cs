/*
 * One static IntPtr shared process-wide; any caller can read or overwrite it.
 */
using System;

namespace Common.Public.Models
{
    public static class DisplayMarkParam
    {
        public static IntPtr Context { get; set; }
    }
}
