/*
 * Prints a track file's best line header and segments, its computer car setup and its track
 * commands, each read by TrackReader from a byte position given on the command line. The three
 * reads are independent, each taking the same path, and run in that order.
 */
using System;
using Arg2Data;
using Arg2Data.Entities;

namespace Arg2Data.Example
{
    /// <summary>
    /// Prints the best line, the computer car setup and the track commands of a track file. Its
    /// arguments: path, best line position, setup position, commands position, command count and
    /// the argument count of command 0xC5.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // Later arguments are parsed only when each read starts, so a missing or non-numeric
            // later argument throws after earlier output has printed.
            string path = args[0];

            TrackBestLine bestLine = TrackReader.ReadBestLine(path, Int32.Parse(args[1]));
            TrackBestLineHeader header = bestLine.Header;
            Console.WriteLine($"Header: LineStartX={header.LineStartX} LineStartXHigh={header.LineStartXHigh} LineStartY={header.LineStartY} Unknown1={header.Unknown1} Unknown2={header.Unknown2} Unknown3={header.Unknown3} Unknown4={header.Unknown4}");
            foreach (TrackBestLineSegment segment in bestLine.BestLineSegments)
            {
                string line = $"Segment: Command=0x{segment.Command:X2} Length={segment.Length} Correction={segment.Correction} SignScale={segment.SignScale} Radius={segment.Radius}";
                // Only 0x70 segments get the two extra fields appended.
                if (segment.Command == 0x70)
                {
                    line += $" Sign0x70={segment.Sign0x70} Radius0x70={segment.Radius0x70}";
                }
                Console.WriteLine(line);
            }

            Setup setup = TrackReader.ReadComputerCarSetup(path, Int32.Parse(args[2]));
            Console.WriteLine($"Setup: FrontWing={setup.FrontWing} RearWing={setup.RearWing} GearRatio1={setup.GearRatio1} GearRatio2={setup.GearRatio2} GearRatio3={setup.GearRatio3} GearRatio4={setup.GearRatio4} GearRatio5={setup.GearRatio5} GearRatio6={setup.GearRatio6}");

            // The last argument sets the argument count for 0xC5, which moves every later
            // command's start: with 2, a 0xC5 command spans 1+2*2=5 bytes.
            foreach (TrackCommand command in TrackReader.ReadCommands(path, Int32.Parse(args[3]), Int32.Parse(args[4]), Int32.Parse(args[5])))
            {
                Console.WriteLine($"Command: 0x{command.Command:X2} Arguments={String.Join(" ", command.Arguments)}");
            }
        }
    }
}
