using System.Collections.Generic;
using Arg2Data.Entities;
using Arg2Data.Internals;

namespace Arg2Data
{
    /// <summary>
    /// Reads the parts of a track file, each from the byte position that the caller gives.
    /// </summary>
    public static class TrackReader
    {
        public static TrackBestLine ReadBestLine(string path, int position)
        {
            TrackBestLineReadResult result = BestLineReader.Read(path, position);
            return new TrackBestLine() { Header = result.Header, BestLineSegments = result.BestLineSegments };
        }

        public static Setup ReadComputerCarSetup(string path, int position)
        {
            return ComputerCarSetupReader.Read(path, position).Setup;
        }

        /// <summary>
        /// Reads count commands stored back to back; command 0xC5 takes command0xC5Length arguments
        /// in place of the table's count.
        /// </summary>
        public static List<TrackCommand> ReadCommands(string path, int position, int count, int command0xC5Length)
        {
            TrackCommandOptions options = new TrackCommandOptions() { Command0xC5Length = command0xC5Length };
            return TrackCommandReader.Read(path, position, count, options);
        }
    }
}
