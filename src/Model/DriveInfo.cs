using System.Collections.Generic;

namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// A drive model offered by the drive selector, with its sub-models.
    /// </summary>
    public class DriveInfo
    {
        /// <summary>
        /// Model number.
        /// </summary>
        public int ModelNo_ID { get; set; }

        /// <summary>
        /// Partial part number shown for the model.
        /// </summary>
        public string PartNumber_TX { get; set; } = string.Empty;

        /// <summary>
        /// Sub-models: sub-model number and its label.
        /// </summary>
        public List<KeyValuePair<int, string>> SubModelList { get; } = new List<KeyValuePair<int, string>>();
    }
}
