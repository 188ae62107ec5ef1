// Stand-in for the program's hidden string table. It holds no text: the program's SQL texts,
// SQL parameter names and patterns are hidden and are not decoded or replaced here, so every
// call throws NotSupportedException naming the offset asked for.
using System;

namespace ZENLARIX.Common
{
    /// <summary>
    /// Stand-in for the hidden string table.
    /// </summary>
    internal static class StringTable
    {
        /// <summary>
        /// Stand-in for the hidden message strings.
        /// </summary>
        internal static class MessageStrings
        {
            /// <summary>
            /// Throws: the hidden string at this offset is not held here.
            /// </summary>
            public static string GetString(int offset)
            {
                throw new NotSupportedException("Hidden string " + offset + " is not held by this stand-in.");
            }

            /// <summary>
            /// Throws: the hidden string at this offset is not held here.
            /// </summary>
            public static string pEETUTFidb(int offset)
            {
                throw new NotSupportedException("Hidden string 0x" + offset.ToString("X") + " is not held by this stand-in.");
            }
        }
    }
}
