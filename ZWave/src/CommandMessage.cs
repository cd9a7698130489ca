using System.Xml.Serialization;

namespace ZWave
{
    /// <summary>
    /// Base class for the command message
    /// </summary>
    public class CommandMessage
    {
        /// <summary>
        /// Overwritten by SessionClient when IsSequenceNumberRequired is true and
        /// IsCustomSequenceNumber is false.
        /// </summary>
        public byte SequenceNumber { get; set; }

        public bool IsCustomSequenceNumber { get; set; }

        /// <summary>
        /// Timeouts variable. The value contain current timeouts counter.
        /// </summary>
        [XmlIgnore]
        public OperationTimeout Timeout { get; set; }

        /// <summary>
        /// Defaults to true, so messages get a session sequence number unless this is cleared.
        /// </summary>
        bool mIsSequenceNumberRequired = true;

        /// <summary>
        /// Message header.
        /// </summary>
        public byte[] Header
        {
            get { return this.GetHeader(); }
        }

        protected virtual byte[] GetHeader()
        {
            return new byte[0];
        }

        /// <summary>
        /// Message payload.
        /// </summary>
        public byte[] PayloadData
        {
            get { return this.GetPayloadData(); }
        }

        public bool IsSequenceNumberRequired
        { 
            get { return mIsSequenceNumberRequired;  } 
            set { mIsSequenceNumberRequired = value; } 
        }

        public CommandMessage() { }

        protected virtual void ValidateInputParameters() { }
        /// <summary>
        /// The base returns null, not an empty array.
        /// </summary>
        protected virtual byte[] GetPayloadData() { return null; }
    }

}
