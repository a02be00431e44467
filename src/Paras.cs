namespace ZenlaZa
{
    /// <summary>
    /// The drive's parameter table as Deserialization.Convert fills it from a parameter file.
    /// OneSection and OnePara are structs, so the array elements Convert writes into exist as
    /// soon as their arrays are created.
    /// </summary>
    public class Paras
    {
        public class AllParas
        {
            public OneSection[] secs;
        }

        public struct OneSection
        {
            public bool visible;
            public OnePara[] paras;
        }

        public struct OnePara
        {
            public string name;
            public string description;
            public string type;
            public string unit;
            public bool visible;
            public int defaultValue;
            public int maxValue;
            public int minValue;
            public int setValue;
            /// <summary>Number of 16-bit registers: 2 for INT32_S and UINT32_S, else 1.</summary>
            public int length;
            /// <summary>Register address: group * 256 + index.</summary>
            public int address;
        }
    }
}
