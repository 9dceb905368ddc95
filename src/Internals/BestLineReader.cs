/*
 * Parses a best-line block: a 12-byte header followed by variable-length segments, ending at a
 * two-byte zero marker. Every read goes through FileReader at an absolute offset computed from
 * startPosition. The result carries the header, the segments and the offset where parsing stopped.
 */
using System.Collections.Generic;
using Arg2Data.Entities;
using Arg2Data.IO;

namespace Arg2Data.Internals
{
    internal static class BestLineReader
    {
        public static TrackBestLineReadResult Read(string path, int startPosition)
        {
            FileReader reader = new FileReader(path);

            TrackBestLineHeader header = new TrackBestLineHeader();
            header.LineStartX = reader.ReadByte(startPosition);
            header.LineStartXHigh = reader.ReadByte(startPosition + 1);
            header.LineStartY = reader.ReadByte(startPosition + 2);
            // Byte +3 is never read, and the 16-bit fields start at +4.
            header.Unknown1 = reader.ReadUInt16(startPosition + 4);
            header.Unknown2 = reader.ReadUInt16(startPosition + 6);
            header.Unknown3 = reader.ReadUInt16(startPosition + 8);
            header.Unknown4 = reader.ReadUInt16(startPosition + 10);

            List<TrackBestLineSegment> segments = new List<TrackBestLineSegment>();

            int currentPosition = startPosition + 12;
            while (true)
            {
                byte length = reader.ReadByte(currentPosition);
                byte command = reader.ReadByte(currentPosition + 1);
                // The block ends only when both the length and the command are zero.
                // currentPosition stays on that marker, so the returned position is the marker's
                // own offset, not the byte after it. If there is no marker, the loop runs until a
                // read throws.
                if (length == 0 && command == 0)
                    break;

                TrackBestLineSegment segment = new TrackBestLineSegment();
                segment.Length = length;
                segment.Command = command;
                segment.Correction = reader.ReadUInt16(currentPosition + 2);
                segment.SignScale = reader.ReadByte(currentPosition + 4);
                segment.Radius = reader.ReadUInt16(currentPosition + 6);

                // Every segment other than 0x70 is 8 bytes long.
                if (segment.Command != 0x70)
                {
                    currentPosition += 8;
                }

                // These reads use the position before it moves, which is why the 8-byte step above
                // skips 0x70. A 0x70 segment at offset 100 reads its sign at 108 and its radius at
                // 110, and the next segment starts at 112.
                if (segment.Command == 0x70)
                {
                    segment.Sign0x70 = reader.ReadByte(currentPosition + 8);
                    segment.Radius0x70 = reader.ReadUInt16(currentPosition + 10);
                    currentPosition += 12;
                }

                segments.Add(segment);
            }

            return new TrackBestLineReadResult(currentPosition, header, segments);
        }
    }
}
