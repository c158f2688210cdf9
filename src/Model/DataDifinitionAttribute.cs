using System;

namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// Places a property of a drive parameter object in the 168 data bytes of the parameter block:
    /// the field starts at Index, takes ByteCounts bytes (0 = not in the block), and the block holds
    /// the value divided by Ratio.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataDifinitionAttribute : Attribute
    {
        /// <summary>
        /// Byte offset of the field in the block.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Width of the field in bytes; 0 keeps the property out of the block.
        /// </summary>
        public int ByteCounts { get; set; }

        /// <summary>
        /// Value of one count in the block (block value = property value / Ratio).
        /// </summary>
        public double Ratio { get; set; } = 1;
    }
}
