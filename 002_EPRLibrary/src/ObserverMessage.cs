namespace EPRLibrary
{
    /// <summary>
    /// This data structure is useful to create observers of any kind thats can pull all the information
    /// at one glance by using the properties
    /// </summary>
    public class ObserverMessage
    {
        private long numbers    = 0;
        private long results    = 0;
        private long cached     = 0;
        private string message  = "";

        public ObserverMessage()
        {
        }

        public ObserverMessage(long numbers, long results, long cached, string message)
        {
            this.numbers = numbers;
            this.results = results;
            this.cached = cached;
            this.message = message;
        }

        public long getNumbers()
        {
            return numbers;
        }
         
        public long getResults()
        {
            return results;
        }
        
        public long getCached()
        {
            return cached;
        }

        public string getMessage()
        {
            return message;
        }

    }
}
