/*
 * Reads the scale list from an XML file with XmlSerializer, so element names must match these
 * class and property names. Each CalbevanScale carries a model name, a protocol flag, a memory
 * capacity and the TCP host and port its instructions go to.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace RahTarazu
{
    /// <summary>
    /// The configured scales, read from the settings file Scales.xml beside the program.
    /// </summary>
    public class CalbevanScaleList
    {
        public List<CalbevanScale> calbevanScales { get; set; }

        public static CalbevanScaleList Load(string FilePath)
        {
            using (var Reader = File.OpenRead(FilePath))
                return (CalbevanScaleList)new XmlSerializer(typeof(CalbevanScaleList)).Deserialize(Reader);
        }
    }

    public class CalbevanScale
    {
        public string ModelName { get; set; }
        /// <summary>
        /// Picks the instruction set and dialogs used for this scale: true leads to the four
        /// separate access instructions and the per-text invoice instructions.
        /// </summary>
        public bool isNewProtocol { get; set; }
        public int MemoryCapacity { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
    }
}
