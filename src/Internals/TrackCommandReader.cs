using System;
using System.Collections.Generic;
using Arg2Data.Entities;
using Arg2Data.IO;

namespace Arg2Data.Internals
{
    internal static class TrackCommandReader
    {
        /// <summary>
        /// Reads count commands stored back to back from position: each a command byte followed
        /// by as many Int16 arguments as TrackCommandFactory gives for it.
        /// </summary>
        internal static List<TrackCommand> Read(string path, int position, int count, TrackCommandOptions options)
        {
            FileReader reader = new FileReader(path);

            List<TrackCommand> commands = new List<TrackCommand>();

            int currentPosition = position;
            for (int i = 0; i < count; i++)
            {
                byte command = reader.ReadByte(currentPosition);
                int argumentCount = TrackCommandFactory.GetArgumentCountForCommand(command, options);

                Int16[] arguments = new Int16[argumentCount];
                for (int j = 0; j < argumentCount; j++)
                {
                    arguments[j] = reader.ReadInt16(currentPosition + 1 + j * 2);
                }

                commands.Add(TrackCommandFactory.Get(command, arguments));
                currentPosition += 1 + argumentCount * 2;
            }

            return commands;
        }
    }
}
