/*
 * Carries the argument count used for track command 0xC5.
 */
namespace Arg2Data.Internals
{
    internal class TrackCommandOptions
    {
        internal int Command0xC5Length { get; set; }
    }
}
