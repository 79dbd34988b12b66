namespace EPRLibrary
{
    /// <summary>
    /// The subject the analyser, writer and delta handler report progress through: the message
    /// is stored first, then the observers are notified and pull it with getMessage.
    /// </summary>
    public class EPRSender : AbstractSender
    {
        private object message;

        public void sendMessage(ObserverMessage msg)
        {
            message = msg;
            notify();
        }

        public object getMessage()
        {
            return message;
        }
    }
}
