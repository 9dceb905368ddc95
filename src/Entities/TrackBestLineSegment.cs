/*
 * One decoded best-line segment. Sign0x70 and Radius0x70 are filled only when Command is 0x70 and
 * stay zero otherwise.
 */
using System;

namespace Arg2Data.Entities
{
    public class TrackBestLineSegment
    {
        public byte Length { get; set; }

        public byte Command { get; set; }

        public UInt16 Correction { get; set; }

        public byte SignScale { get; set; }

        public UInt16 Radius { get; set; }

        public byte Sign0x70 { get; set; }

        public UInt16 Radius0x70 { get; set; }
    }
}
