using System;
using System.Collections.Generic;
using System.Text;
using ZWave.Enums;
using ZWave.ZnifferApplication;
using ZWave.ZnifferApplication.Data;

namespace ZWave.Layers.Application
{
    /// <summary>
    /// A command to the capture device: its type and data (see ZnifferFrameLayer).
    /// </summary>
    public class ZnifferCommandMessage : CommandMessage
    {
        private readonly byte mType;
        private readonly byte[] mData;

        public ZnifferCommandMessage(byte type, params byte[] data)
        {
            mType = type;
            mData = data;
        }

        protected override byte[] GetHeader()
        {
            return new[] { DataFrame.SOF_COMMAND, mType };
        }

        protected override byte[] GetPayloadData()
        {
            return mData;
        }
    }

    /// <summary>
    /// Waits for the device's response to a command type.
    /// </summary>
    public class ZnifferCommandHandler : CommandHandler
    {
        private readonly byte mType;

        public ZnifferCommandHandler(byte type)
        {
            mType = type;
        }

        protected override byte[] GetHeader()
        {
            return new[] { DataFrame.SOF_COMMAND, mType };
        }
    }

    /// <summary>
    /// Sends one command and completes with its response; fails when no response comes within the timeout.
    /// </summary>
    public abstract class ZnifferOperation : OperationBase
    {
        public static readonly TimeSpan TIMEOUT = TimeSpan.FromSeconds(2);
        private readonly byte mType;
        private readonly byte[] mData;

        /// <summary>
        /// The data of the device's response.
        /// </summary>
        public byte[] Response { get; private set; }

        protected ZnifferOperation(byte type, params byte[] data)
        {
            mType = type;
            mData = data;
            Initialize();
        }

        protected override void CreateWorkflow()
        {
            OperationUnits.Add(new OperationUnit(null, null, new ZnifferCommandMessage(mType, mData), TimerActions.SetUp, TIMEOUT, OnTimeoutExpired));
            OperationUnits.Add(new OperationUnit(new ZnifferCommandHandler(mType), OnResponse, null, TimerActions.TearDown));
        }

        private void OnResponse(OperationUnit ou)
        {
            Response = ReceivedFrame.Payload;
            SetStateCompleted(ou);
        }

        /// <summary>
        /// Completed, and the device answered 1 (done).
        /// </summary>
        public bool IsDone
        {
            get { return IsCompleted && Response.Length > 0 && Response[0] == 1; }
        }
    }

    public class GetVersionOperation : ZnifferOperation
    {
        public GetVersionOperation() : base(DataFrame.CMD_GET_VERSION) { }

        /// <summary>
        /// "major.minor", or null when the device did not answer.
        /// </summary>
        public string Version
        {
            get { return IsCompleted && Response.Length >= 2 ? Response[0] + "." + Response[1].ToString("00") : null; }
        }
    }

    public class GetFrequenciesOperation : ZnifferOperation
    {
        public GetFrequenciesOperation() : base(DataFrame.CMD_GET_FREQUENCIES) { }

        /// <summary>
        /// The frequencies the device reported, or null when it did not answer.
        /// </summary>
        public List<RadioFrequency> GetFrequencies(out RadioFrequency current)
        {
            current = null;
            if (!IsCompleted || Response.Length < 1)
                return null;
            var result = new List<RadioFrequency>();
            for (int i = 1; i + 1 < Response.Length && i + 2 + Response[i + 1] <= Response.Length; i += 2 + Response[i + 1])
            {
                var frequency = new RadioFrequency { Code = Response[i], Name = Encoding.ASCII.GetString(Response, i + 2, Response[i + 1]) };
                result.Add(frequency);
                if (frequency.Code == Response[0])
                    current = frequency;
            }
            return result;
        }
    }

    public class SetFrequencyOperation : ZnifferOperation
    {
        public SetFrequencyOperation(byte code) : base(DataFrame.CMD_SET_FREQUENCY, code) { }
    }

    public class StartOperation : ZnifferOperation
    {
        public StartOperation() : base(DataFrame.CMD_START) { }
    }

    public class StopOperation : ZnifferOperation
    {
        public StopOperation() : base(DataFrame.CMD_STOP) { }
    }
}
