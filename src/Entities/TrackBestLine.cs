using System.Collections.Generic;

namespace Arg2Data.Entities
{
    /// <summary>
    /// A track's best line: its header and the segments in front of the 0/0 pair that ends them.
    /// </summary>
    public class TrackBestLine
    {
        public TrackBestLineHeader Header { get; internal set; }

        public List<TrackBestLineSegment> BestLineSegments { get; internal set; }
    }
}
