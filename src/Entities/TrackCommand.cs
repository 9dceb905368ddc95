/*
 * Pairs a track command byte with its signed 16-bit arguments, and only code inside this assembly
 * can create one.
 */
using System;

namespace Arg2Data.Entities
{
    public class TrackCommand
    {
        internal TrackCommand(byte command, Int16[] arguments)
        {
            this.Command = command;
            this.Arguments = arguments;
        }

        public byte Command { get; }

        public Int16[] Arguments { get; }
    }
}
