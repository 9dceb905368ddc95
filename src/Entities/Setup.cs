namespace Arg2Data.Entities
{
    /// <summary>
    /// A car setup: the wings and the six gear ratios, each as stored less 0x97.
    /// </summary>
    public class Setup
    {
        public byte FrontWing { get; internal set; }
        public byte RearWing { get; internal set; }
        public byte GearRatio1 { get; internal set; }
        public byte GearRatio2 { get; internal set; }
        public byte GearRatio3 { get; internal set; }
        public byte GearRatio4 { get; internal set; }
        public byte GearRatio5 { get; internal set; }
        public byte GearRatio6 { get; internal set; }
    }
}
