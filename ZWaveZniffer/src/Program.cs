/*
 * Console entry point: reads optional arguments, starts an AppController that logs through
 * LogCallback, waits for Enter on the console, and then finalizes the controller.
 */
using System;
using ZWave;
using ZWaveZniffer.WorkerThreads;

namespace ZWaveZniffer
{
    class Program
    {
        static void Main(string[] args)
        {
            var port = "";
            if (args != null)
            {
                if (args.Length > 0)
                {
                    port = args[0];
                    if (args.Length > 1)
                    {
                        // byte.Parse throws if the second argument is not an integer from 0 to
                        // 255, which ends the program before the controller starts.
                        var port2 = byte.Parse(args[1]);
                    }
                }
            }
            var controller = new AppController(LogCallback);
            controller.Init();
            Console.ReadLine();
            controller.Finalize();
        }

        static void LogCallback(string message, params object[] args)
        {
            if (args!= null)
            {
                Console.WriteLine(string.Format(message, args));
                return;
            }
            Console.WriteLine(message);
        }
    }
}
