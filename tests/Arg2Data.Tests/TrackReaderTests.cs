/*
 * Each test writes a small binary file with BinaryWriter and reads it back through TrackReader,
 * checking the fields of the returned entities. Most tests put filler bytes ahead of the position
 * they pass, so reading must start at that offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Arg2Data.Entities;
using Xunit;

namespace Arg2Data.Tests
{
    /// <summary>
    /// Each test writes its own small track file and reads it through TrackReader.
    /// </summary>
    public class TrackReaderTests
    {
        /// <summary>
        /// Creates a temporary file and runs the given writer over it; the using block disposes the
        /// writer, so every byte is on disk before the path is returned.
        /// </summary>
        private static string WriteFile(Action<BinaryWriter> write)
        {
            string path = Path.GetTempFileName();
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                write(writer);
            }
            return path;
        }

        [Fact]
        public void ReadBestLineReadsHeaderAndEightOrTwelveByteSegmentsUpToTheZeroPair()
        {
            string path = WriteFile(writer =>
            {
                // The read starts at offset 2, so 10, 1 and 20 become LineStartX, LineStartXHigh
                // and LineStartY; the 0xEE at offset 5 is skipped, and Unknown1 starts at offset
                // 6.
                writer.Write(new byte[] { 0xEE, 0xEE, 10, 1, 20, 0xEE });
                writer.Write((UInt16)0x1234);
                writer.Write((UInt16)2);
                writer.Write((UInt16)3);
                writer.Write((UInt16)4);
                // An eight-byte segment: length 5, command 0x50, correction bytes 0x00 0x01 read
                // little-endian as 0x100, sign scale 7, a skipped byte, then radius 0x10 0x27 as
                // 0x2710, which is 10000.
                writer.Write(new byte[] { 5, 0x50, 0x00, 0x01, 7, 0xEE, 0x10, 0x27 });
                writer.Write(new byte[] { 4, 0x30, 0x03, 0x00, 1, 0xEE, 0x40, 0x00 });
                // A command 0x70 segment takes twelve bytes: after the radius come a second sign,
                // 9, a skipped byte and a second radius, 0x30.
                writer.Write(new byte[] { 6, 0x70, 0x02, 0x00, 8, 0xEE, 0x20, 0x00, 9, 0xEE, 0x30, 0x00 });
                // The 0/0 pair ends the list and is not returned as a segment, so three segments
                // are expected.
                writer.Write(new byte[] { 0, 0 });
            });

            TrackBestLine bestLine = TrackReader.ReadBestLine(path, 2);

            Assert.Equal(new Int32[] { 10, 1, 20, 0x1234, 2, 3, 4 }, new Int32[] { bestLine.Header.LineStartX, bestLine.Header.LineStartXHigh, bestLine.Header.LineStartY, bestLine.Header.Unknown1, bestLine.Header.Unknown2, bestLine.Header.Unknown3, bestLine.Header.Unknown4 });
            Assert.Equal(new Int32[] { 0x50, 0x30, 0x70 }, bestLine.BestLineSegments.ConvertAll(segment => (Int32)segment.Command));
            TrackBestLineSegment first = bestLine.BestLineSegments[0];
            Assert.Equal(new Int32[] { 5, 0x50, 0x100, 7, 10000 }, new Int32[] { first.Length, first.Command, first.Correction, first.SignScale, first.Radius });
            TrackBestLineSegment last = bestLine.BestLineSegments[2];
            Assert.Equal(new Int32[] { 6, 0x70, 2, 8, 0x20, 9, 0x30 }, new Int32[] { last.Length, last.Command, last.Correction, last.SignScale, last.Radius, last.Sign0x70, last.Radius0x70 });
        }

        [Fact]
        public void ReadComputerCarSetupTakes0x97FromEachOfTheFirstEightBytes()
        {
            string path = WriteFile(writer =>
            {
                writer.Write((byte)0xEE);
                // Each stored byte less 0x97 gives the value, so 0x98 to 0x9F read as 1 to 8.
                writer.Write(new byte[] { 0x98, 0x99, 0x9A, 0x9B, 0x9C, 0x9D, 0x9E, 0x9F });
                writer.Write(new byte[30]);
            });

            Setup setup = TrackReader.ReadComputerCarSetup(path, 1);

            Assert.Equal(new Int32[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new Int32[] { setup.FrontWing, setup.RearWing, setup.GearRatio1, setup.GearRatio2, setup.GearRatio3, setup.GearRatio4, setup.GearRatio5, setup.GearRatio6 });
        }

        [Fact]
        public void ReadComputerCarSetupThrowsForAStoredByteBelow0x97()
        {
            // The first byte, 0x96, is below 0x97, and the test expects OverflowException.
            string path = WriteFile(writer => writer.Write(new byte[] { 0x96, 0x97, 0x97, 0x97, 0x97, 0x97, 0x97, 0x97 }));

            Assert.Throws<OverflowException>(() => TrackReader.ReadComputerCarSetup(path, 0));
        }

        [Fact]
        public void ReadCommandsTakesThe0xC5CountFromTheFile()
        {
            string path = WriteFile(writer =>
            {
                writer.Write((byte)0xEE);
                writer.Write((byte)0xC5);
                for (Int16 i = 1; i <= 8; i++)
                {
                    writer.Write(i);
                }
                // With eight Int16 arguments for 0xC5, this command starts at offset 1 + 1 + 16 =
                // 18.
                writer.Write((byte)0x83);
                // Command 0x83 takes one argument, read as the signed value -2.
                writer.Write((Int16)(-2));
            });

            List<TrackCommand> commands = TrackReader.ReadCommands(path, 1, 2, 8);

            Assert.Equal(2, commands.Count);
            Assert.Equal(0xC5, commands[0].Command);
            Assert.Equal(new Int16[] { 1, 2, 3, 4, 5, 6, 7, 8 }, commands[0].Arguments);
            Assert.Equal(0x83, commands[1].Command);
            Assert.Equal(new Int16[] { -2 }, commands[1].Arguments);
        }

        [Fact]
        public void ReadCommandsThrowsForACommandWithoutATableEntry()
        {
            string path = WriteFile(writer => writer.Write(new byte[] { 0xAD, 0, 0 }));

            // Byte 0xAD has no entry in the command table, and the test expects
            // KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => TrackReader.ReadCommands(path, 0, 1, 8));
        }
    }
}
