using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ZWave.Xml.FrameHeader;

namespace ZWave.ZnifferApplication.Data
{
    /// <summary>
    /// Filter criteria over a frame store. A frame passes when it meets every criterion that is set; a list
    /// criterion is met by any of its entries. Node ids are written in decimal; Data entries are parts of
    /// the header type's text; Payload conditions apply to the payload's bytes.
    /// </summary>
    public class FilterObject
    {
        private readonly DataItemsCollection mItems;

        public DateTime? FilterDate1 { get; set; }
        public DateTime? FilterDate2 { get; set; }
        public List<string> FilterSource { get; set; }
        public List<string> FilterSourceHop { get; set; }
        /// <summary>
        /// Speed codes: 0 = 9.6k, 1 = 40k, 2 = 100k.
        /// </summary>
        public byte[] FilterSpeed { get; set; }
        public List<string> FilterDestination { get; set; }
        public List<string> FilterDestinationHop { get; set; }
        public byte[] FilterHomeId { get; set; }
        public List<string> FilterData { get; set; }
        public DataIndex[] FilterPayload { get; set; }

        /// <summary>
        /// How many frames passed since it was last set to 0.
        /// </summary>
        [XmlIgnore]
        public int FilteredCount { get; set; }

        public FilterObject()
        {
        }

        public FilterObject(DataItemsCollection items)
        {
            mItems = items;
        }

        /// <summary>
        /// True when any criterion is set; an empty list or array sets none (XmlSerializer reads a
        /// missing list back as an empty one).
        /// </summary>
        public bool HasFilter
        {
            get
            {
                return FilterDate1 != null || FilterDate2 != null || IsSet(FilterSource) || IsSet(FilterSourceHop)
                    || IsSet(FilterSpeed) || IsSet(FilterDestination) || IsSet(FilterDestinationHop)
                    || IsSet(FilterHomeId) || IsSet(FilterData) || IsSet(FilterPayload);
            }
        }

        private static bool IsSet<T>(ICollection<T> criterion)
        {
            return criterion != null && criterion.Count > 0;
        }

        /// <summary>
        /// Takes a line number of the store; counts the frames that pass.
        /// </summary>
        public bool FilterIt(object item)
        {
            if (mItems == null || !(item is int))
                return false;
            DataItem frame = mItems.GetItem((int)item);
            bool result = frame.IsNotEmpty
                && (FilterDate1 == null || frame.CreatedAt >= FilterDate1)
                && (FilterDate2 == null || frame.CreatedAt <= FilterDate2)
                && IsIn(FilterSource, frame.Source)
                && IsIn(FilterSourceHop, frame.SrcHop)
                && (!IsSet(FilterSpeed) || FilterSpeed.Contains(frame.Speed))
                && (!IsSet(FilterDestination) || frame.Destination != null && frame.Destination.Any(x => IsIn(FilterDestination, x)))
                && IsIn(FilterDestinationHop, frame.DestHop)
                && (!IsSet(FilterHomeId) || (frame.HomeId != null && frame.HomeId.SequenceEqual(FilterHomeId)))
                && (!IsSet(FilterData) || FilterData.Any(x => GetHeaderText(frame).IndexOf(x, StringComparison.OrdinalIgnoreCase) >= 0))
                && (!IsSet(FilterPayload) || FilterPayload.All(x => x.Matches(frame.Payload)));
            if (result)
                FilteredCount++;
            return result;
        }

        private static bool IsIn(List<string> nodeIds, byte nodeId)
        {
            byte id;
            return !IsSet(nodeIds) || nodeIds.Any(x => byte.TryParse(x, out id) && id == nodeId);
        }

        private static string GetHeaderText(DataItem frame)
        {
            Header header;
            if (HeaderStore.Headers != null && HeaderStore.Headers.TryGetValue(frame.HeaderType, out header))
                return header.Text;
            return frame.HeaderType == HeaderStore.H_CRC_FALSE ? "CRC_ERROR" : "PARSE_ERROR";
        }

        public void Reset()
        {
            FillFrom(new FilterObject());
            FilteredCount = 0;
        }

        /// <summary>
        /// Takes the criteria of another filter; the store stays.
        /// </summary>
        public void FillFrom(FilterObject source)
        {
            FilterDate1 = source.FilterDate1;
            FilterDate2 = source.FilterDate2;
            FilterSource = source.FilterSource;
            FilterSourceHop = source.FilterSourceHop;
            FilterSpeed = source.FilterSpeed;
            FilterDestination = source.FilterDestination;
            FilterDestinationHop = source.FilterDestinationHop;
            FilterHomeId = source.FilterHomeId;
            FilterData = source.FilterData;
            FilterPayload = source.FilterPayload;
        }
    }
}
