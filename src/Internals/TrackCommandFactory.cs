/*
 * Builds TrackCommand objects and says how many 16-bit arguments follow each command byte. The
 * counts come from a fixed table keyed by command code. The exception is 0xC5, whose count is
 * taken from the TrackCommandOptions the caller passes in, so that one code can have a different
 * length from call to call.
 */
using System;
using System.Collections.Generic;
using Arg2Data.Entities;

namespace Arg2Data.Internals
{
    internal static class TrackCommandFactory
    {
        /// <summary>
        /// Codes run from 0x80 to 0xE0 with gaps at 0xAD, 0xAE, 0xB1 to 0xB3, 0xB6 and 0xB7. Any
        /// byte missing from the table makes GetArgumentCountForCommand throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<byte, int> ArgumentCount = new Dictionary<byte, int>()
        {
            { 0x80, 2 },
            { 0x81, 2 },
            { 0x82, 2 },
            { 0x83, 1 },
            { 0x84, 1 },
            { 0x85, 3 },
            { 0x86, 1 },
            { 0x87, 1 },
            { 0x88, 2 },
            { 0x89, 2 },
            { 0x8A, 6 },
            { 0x8B, 6 },
            { 0x8C, 2 },
            { 0x8D, 2 },
            { 0x8E, 3 },
            { 0x8F, 3 },
            { 0x90, 2 },
            { 0x91, 2 },
            { 0x92, 2 },
            { 0x93, 2 },
            { 0x94, 2 },
            { 0x95, 2 },
            { 0x96, 1 },
            { 0x97, 1 },
            { 0x98, 2 },
            { 0x99, 2 },
            { 0x9A, 3 },
            { 0x9B, 1 },
            { 0x9C, 1 },
            { 0x9D, 1 },
            { 0x9E, 1 },
            { 0x9F, 1 },
            { 0xA0, 1 },
            { 0xA1, 1 },
            { 0xA2, 1 },
            { 0xA3, 1 },
            { 0xA4, 1 },
            { 0xA5, 1 },
            { 0xA6, 3 },
            { 0xA7, 3 },
            { 0xA8, 1 },
            { 0xA9, 2 },
            { 0xAA, 4 },
            { 0xAB, 3 },
            { 0xAC, 5 },
            { 0xAF, 3 },
            { 0xB0, 2 },
            { 0xB4, 3 },
            { 0xB5, 3 },
            { 0xB8, 14 },
            { 0xB9, 2 },
            { 0xBA, 3 },
            { 0xBB, 5 },
            { 0xBC, 8 },
            { 0xBD, 3 },
            { 0xBE, 3 },
            { 0xBF, 3 },
            { 0xC0, 2 },
            { 0xC1, 2 },
            { 0xC2, 3 },
            { 0xC3, 3 },
            { 0xC4, 4 },
            { 0xC5, 7 },
            { 0xC6, 2 },
            { 0xC7, 3 },
            { 0xC8, 8 },
            { 0xC9, 9 },
            { 0xCA, 5 },
            { 0xCB, 5 },
            { 0xCC, 3 },
            { 0xCD, 4 },
            { 0xCE, 2 },
            { 0xCF, 2 },
            { 0xD0, 3 },
            { 0xD1, 1 },
            { 0xD2, 2 },
            { 0xD3, 2 },
            { 0xD4, 1 },
            { 0xD5, 2 },
            { 0xD6, 1 },
            { 0xD7, 1 },
            { 0xD8, 1 },
            { 0xD9, 2 },
            { 0xDA, 2 },
            { 0xDB, 1 },
            { 0xDC, 2 },
            { 0xDD, 1 },
            { 0xDE, 4 },
            { 0xDF, 4 },
            { 0xE0, 2 }
        };

        /// <summary>
        /// Wraps the values exactly as given. The length of the argument array is not checked
        /// against the table here.
        /// </summary>
        public static TrackCommand Get(byte command, Int16[] arguments)
        {
            return new TrackCommand(command, arguments);
        }

        internal static int GetArgumentCountForCommand(byte command, TrackCommandOptions options)
        {
            // This check runs before the table lookup, so for 0xC5 the table's entry of 7 is never
            // returned. With options left at their defaults the result is 0, and options are read
            // only for this code.
            if (command == 0xC5)
            {
                return options.Command0xC5Length;
            }

            return ArgumentCount[command];
        }
    }
}
