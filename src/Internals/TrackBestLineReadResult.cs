/*
 * Bundles what BestLineReader returns: the header, the segment list, and the offset where reading
 * stopped. Callers can use that offset to go on parsing the data that follows.
 */
using System.Collections.Generic;
using Arg2Data.Entities;

namespace Arg2Data.Internals
{
    internal class TrackBestLineReadResult
    {
        public TrackBestLineReadResult(int positionAfterReading, TrackBestLineHeader header, List<TrackBestLineSegment> bestLineSegments)
        {
            this.PositionAfterReading = positionAfterReading;
            this.Header = header;
            this.BestLineSegments = bestLineSegments;
        }

        /// <summary>
        /// Only the constructor sets this.
        /// </summary>
        public int PositionAfterReading { get; private set; }

        public TrackBestLineHeader Header { get; set; }

        public List<TrackBestLineSegment> BestLineSegments { get; set; }
    }
}
