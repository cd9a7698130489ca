/*
 * Turns an asynchronous session call into a blocking one: Execute hooks the operation's completion
 * callback to signal an event and then waits on that event.
 */
using System.Threading;
using ZWave.Exceptions;
using ZWave.Layers.Session;

namespace ZWave.Layers
{
    public class SessionLayerSync
    {
        SessionClient SessionClient;
        AutoResetEvent lockHandler = new AutoResetEvent(false);

        public SessionLayerSync(SessionClient sessionClient)
        {
            SessionClient = sessionClient;
        }

        public void Execute(OperationBase operation)
        {
            bool ret = false;
            // Replaces any completion callback already set on the operation. Because the event is
            // an AutoResetEvent, a completion that arrives before WaitOne stays signalled and
            // releases the wait at once.
            operation.CompletedCallback = CompletedFunc;
            SessionClient.ExecuteAsync(operation);
            // note there is no timeout here 'cause underlayer has its own 
            ret = lockHandler.WaitOne();
            if (ret == false)
            {
                RequestTimeoutException.Throw();
            }
        }

        private void CompletedFunc(OperationBase operation)
        {
            lockHandler.Set();
        }
    }
}
