/*
 * Builds a batch entry from the current config and tags, and defines how it serializes to XML. The
 * constructor stamps a new Guid, the host keys, the local creation time and the masked PAN, then
 * copies the tag map. Unless PAN storage is allowed, it drops PAN, Track1 and Track2Data from that
 * copy. XmlSerializer cannot handle a dictionary, so TagsMap is ignored and written through the
 * Tags array of name/value elements instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using TELNOVO.PaymentTransactionEngine.HostDrivers;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// One transaction of the batch: its keys, its state in the batch and all its tags. Unless
    /// PTxCoreProperties.AllowPanStorageInBatch is set, the clear PAN and tracks are not kept.
    /// </summary>
    public class TxnRecord
    {
        public Guid ID;
        public PTxCoreHostDriverType HostDriverType;
        public string MerchantID = "";
        public string TerminalID = "";
        public DateTime Created;
        public PTxCore.TxnType TxnType;
        public string MaskedPan = "";
        public bool SafNotProcessed;
        public bool Voided;
        public bool Completed;

        [XmlIgnore]
        public Dictionary<string, string> TagsMap = new Dictionary<string, string>();

        /// <summary>
        /// XmlSerializer needs this parameterless constructor, then fills the public fields and
        /// Tags from the file.
        /// </summary>
        public TxnRecord()
        {
        }

        public TxnRecord(PTxCoreConfig configObj, TagsObject tagsObj)
        {
            ID = Guid.NewGuid();
            HostDriverType = configObj.Host.HostDriverType;
            MerchantID = configObj.Host.MerchantID;
            TerminalID = configObj.Host.TerminalID;
            Created = DateTime.Now;
            TxnType = (PTxCore.TxnType)tagsObj.GetIntValue(TagsObject.Element.TxnType);
            MaskedPan = PciDss.MaskPan(tagsObj.GetStringValue(TagsObject.Element.PAN));
            TagsMap = tagsObj.ToMap();

            if (!PTxCoreProperties.AllowPanStorageInBatch)
            {
                // The keys are removed by enum name, the same ToString form that ToMap used, so an
                // alias such as Track2 maps to the same key.
                foreach (TagsObject.Element element in new[] { TagsObject.Element.PAN, TagsObject.Element.Track1, TagsObject.Element.Track2Data })
                    TagsMap.Remove(element.ToString());
            }
        }

        /// <summary>
        /// The tags as stored in the batch file.
        /// </summary>
        [XmlArray("Tags"), XmlArrayItem("Tag")]
        public TxnTag[] Tags
        {
            get { return TagsMap.Select(tag => new TxnTag { Name = tag.Key, Value = tag.Value }).ToArray(); }
            // Setting Tags replaces the whole map. A repeated Name in the file makes ToDictionary
            // throw.
            set { TagsMap = value.ToDictionary(tag => tag.Name, tag => tag.Value); }
        }

        public class TxnTag
        {
            [XmlAttribute]
            public string Name;
            [XmlText]
            public string Value;
        }
    }
}
