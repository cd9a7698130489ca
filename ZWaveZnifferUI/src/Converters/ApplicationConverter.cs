/*
 * Turns a DataItem and a ZWaveDefinition into the short description text of a trace row. Wakeup
 * beams and the routed ack and error header types get fixed text. Otherwise the first payload byte
 * selects a command class and the second selects a command, and the deepest match found becomes
 * the text. Failures are logged rather than thrown.
 */
using System;
using System.Linq;
using System.Windows.Data;
using ZWave.ZnifferApplication;
using ZWave.ZnifferApplication.Data;
using ZWave.Xml.Application;
using Utils;

namespace ZWaveZnifferUI.Converters
{
    public class ApplicationConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string result = string.Empty;
            try
            {
                // Any input other than exactly a DataItem followed by a ZWaveDefinition yields an
                // empty string.
                if (values != null && values.Length == 2 && values[0] is DataItem && values[1] is ZWaveDefinition)
                {
                    DataItem item = (DataItem)values[0];
                    ZWaveDefinition applicationConfiguration = (ZWaveDefinition)values[1];

                    // This remains the result when the payload has bytes but no command class key
                    // matches the first one.
                    result = "PARSE_ERROR";

                    if (item.IsWakeupBeam)
                    {
                        result = string.Format("WakeUp Beam({0}).", item.WakeupCounter);
                    }
                    else if (item.HeaderType == 0x19 || item.HeaderType == 0x1A || item.HeaderType == 0x1B)
                    {
                        // Header types 0x19 to 0x1B give Routed Ack and 0x1C to 0x1E give Routed
                        // Error; both are checked only after the wakeup test.
                        result = "Routed Ack";
                    }
                    else if (item.HeaderType == 0x1C || item.HeaderType == 0x1D || item.HeaderType == 0x1E)
                    {
                        result = "Routed Error";
                    }
                    else
                    {
                        if (item.Payload != null && item.Payload.Length > 0)
                        {    
                            // A failure during lookup is swallowed, keeping whatever text was set
                            // before it.
                            try
                            {                            
                                // Keys are compared through Tools.GetByte, and each matching class
                                // overwrites the result, so the last match wins. For payload
                                // {0x01, 0x02}, a class keyed 0x01 sets its text, then a command
                                // keyed 0x02 replaces it.
                                var commandClasses = applicationConfiguration.CommandClasses.Where(x => x != null ? Tools.GetByte(x.Key) == item.Payload[0] : false);
                                if (commandClasses != null)
                                {
                                    foreach (CommandClass cc in commandClasses)
                                    {
                                        result = cc.Text;

                                        // With a one-byte payload, or a class without commands,
                                        // the class text stays as the result.
                                        if (item.Payload.Length > 1 && cc.Command != null)
                                        {
                                            var commands = cc.Command.Where(x => x != null ? Tools.GetByte(x.Key) == item.Payload[1] : false);
                                            if (commands != null)
                                            {
                                                foreach (Command c in commands)
                                                {
                                                    result = c.Text;
                                                    // Only the first matching command is used.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            { 
                            }                               
                        }
                        else
                        {
                            // An empty or null payload shows nothing rather than PARSE_ERROR.
                            result = "";
                        }
                    }
                }
            }
            catch(Exception ex) 
            {
                // Outer failures are logged and the result reached so far is returned.
                Tools._writeDebugDiagnosticExceptionMessage(ex.Message);
            }
            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
