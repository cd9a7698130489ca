using System;
using System.Collections.ObjectModel;
using System.Linq;
using Utils;
using ZWave.Xml.Application;
using ZWave.ZnifferApplication.Data;
using ZWaveZniffer.ViewModels;

namespace ZWaveZnifferUI.DatagramView.ViewModels
{
    /// <summary>
    /// A tab of datagrams that arrived in pieces: the first piece and the subsequent ones of a command
    /// class, each naming the datagram size in the low 3 bits of its command byte and the byte after it.
    /// Pieces join by source, destination, tag and size, each at its offset into the datagram.
    /// </summary>
    public abstract class DatagramViewModel
    {
        private readonly string mCommandClassText;
        private readonly string mFirstText;
        private readonly string mSubsequentText;

        protected DatagramViewModel(string name, string commandClassText, string firstText, string subsequentText)
        {
            Name = name;
            mCommandClassText = commandClassText;
            mFirstText = firstText;
            mSubsequentText = subsequentText;
            Datagrams = new ObservableCollection<Datagram>();
        }

        public string Name { get; private set; }
        public MainViewModel VM { get; private set; }
        public TaskCommand CommandRun { get; private set; }
        public ObservableCollection<Datagram> Datagrams { get; private set; }

        public void Init(MainViewModel vm)
        {
            VM = vm;
            CommandRun = new TaskCommand(CommandRunExecute);
        }

        /// <summary>
        /// Reassembles the datagrams of the frames captured so far and shows them in a tab, which
        /// CommandTabClose closes.
        /// </summary>
        private void CommandRunExecute(object parameter)
        {
            Datagrams.Clear();
            CommandClass commandClass = VM.ZWaveDefinition.CommandClasses.FirstOrDefault(x => x.Text == mCommandClassText);
            if (commandClass != null)
            {
                byte first = commandClass.Command.First(x => x.Text == mFirstText).KeyId;
                byte subsequent = commandClass.Command.First(x => x.Text == mSubsequentText).KeyId;
                int count = VM.InnerZnifferFrames.Count;
                for (int lineNo = 1; lineNo <= count; lineNo++)
                {
                    DataItem item = VM.InnerZnifferFrames.GetItem(lineNo);
                    byte[] p = item.Payload;
                    if (item.IsCrcOk && p.Length > 1 && p[0] == commandClass.KeyId && ((p[1] & 0xF8) == first || (p[1] & 0xF8) == subsequent))
                        AddPiece(item, (p[1] & 0xF8) == first);
                }
            }
            if (!VM.TabbedMO.Items.Contains(this))
                VM.TabbedMO.Items.Add(this);
            VM.TabbedMO.IsVisible = true;
        }

        private void AddPiece(DataItem item, bool isFirst)
        {
            int tag, offset, start, end;
            // A payload too short for its piece header is no piece.
            try
            {
                ReadHeader(item.Payload, isFirst, out tag, out offset, out start, out end);
            }
            catch (IndexOutOfRangeException)
            {
                return;
            }
            if (start > end)
                return;
            int size = (item.Payload[1] & 0x07) << 8 | item.Payload[2];
            string destination = Tools.GetNodeIds(item.Destination, ", ");
            byte[] bytes = item.Payload.Skip(start).Take(end - start).ToArray();
            Datagram datagram = Datagrams.LastOrDefault(x => x.Source == item.Source && x.Destination == destination && x.Tag == tag && x.Data.Length == size);
            if (datagram == null || !datagram.Add(offset, bytes))
            {
                datagram = new Datagram(item.Source, destination, tag, size);
                datagram.Add(offset, bytes);
                Datagrams.Add(datagram);
            }
        }

        /// <summary>
        /// Reads a piece: the tag that names its datagram, the offset of its bytes into the datagram,
        /// and where those bytes start and end in the payload.
        /// </summary>
        protected abstract void ReadHeader(byte[] payload, bool isFirst, out int tag, out int offset, out int start, out int end);
    }
}
