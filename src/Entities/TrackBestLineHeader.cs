/*
 * Holds the 12-byte header of a best-line block. BestLineReader fills it from offsets 0, 1, 2, 4,
 * 6, 8 and 10 of the block.
 */
using System;

namespace Arg2Data.Entities
{
    public class TrackBestLineHeader
    {
        public byte LineStartX { get; internal set; }
        public byte LineStartXHigh { get; internal set; }
        public byte LineStartY { get; internal set; }
        public UInt16 Unknown1 { get; internal set; }
        public UInt16 Unknown2 { get; internal set; }
        public UInt16 Unknown3 { get; internal set; }
        public UInt16 Unknown4 { get; internal set; }
    }
}
