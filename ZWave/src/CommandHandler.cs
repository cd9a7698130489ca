/*
 * Decides whether a received data frame answers a command. The frame's header must equal the
 * handler's header byte for byte, and then every added condition must hold. Subclasses supply the
 * header through GetHeader. They may also compute state from the frame in CalculateProperties,
 * which runs before the conditions so that the conditions can test that state.
 */
using System;
using System.Collections.Generic;
using ZWave.Layers;
using System.Xml.Serialization;

namespace ZWave
{
    public class CommandHandler
    {
        private List<Func<CommandHandler, Boolean>> conditions = new List<Func<CommandHandler, Boolean>>();

        [XmlIgnore]
        public OperationTimeout Timeout { get; set; }

        public byte[] Header
        {
            get { return GetHeader(); }
        }

        protected virtual byte[] GetHeader()
        {
            return null;
        }

        /// <summary>
        /// CommandHandler is not equal to OperationUnit
        /// </summary>
        public bool WaitingFor(IDataFrame receivedValue)
        {
            bool ret = false;
            // A null header on either side, or headers of different lengths, means no match; the
            // base GetHeader returns null, so a handler without an override never matches.
            if (this.Header != null && receivedValue.Header != null && this.Header.Length == receivedValue.Header.Length)
            {
                ret = true;
                for (int i = 0; i < Header.Length; i++)
                {
                    ret &= (Header[i] ^ receivedValue.Header[i]) == 0;
                }
            }
            if(ret)
            { //  header is correct
                CalculateProperties(receivedValue); 
                // &= evaluates every condition even after one has failed; with no conditions, the
                // header match alone decides.
                foreach(var p in conditions)
                { ret &= p(this); }
            }
            return ret;
        }
        
        protected virtual bool CalculateProperties(IDataFrame receivedValue)
        {
            return true;
        }

        public void AddCondition(Func<CommandHandler, bool> func)
        {
            conditions.Add(func);
        }

        public void ClearConditions()
        {
            conditions.Clear();
        }


    }
}
