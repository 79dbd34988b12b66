/*
 * Holds one report record: an id, a name, an amount and an error count. Only the amount can change
 * after construction, through setAmount.
 */
namespace EPRLibrary
{
    public class DataReport
    {
        private int id = 0;
        private string name = "";
        private long amount = 0;
        private long errors = 0;

        /// <summary>
        /// Leaves id and both counts at zero and the name empty.
        /// </summary>
        public DataReport() { 
        
        }

        public DataReport(int id, string name, long amount, long errors)
        {

            this.id = id;
            this.name = name;
            this.amount = amount;
            this.errors = errors;

        }

        public int getId() { return id; }
        public string getName() { return name; }
        public long getAmount() { return amount; }
        public void setAmount(long amount) { this.amount = amount; }
        public long getErrors() { return errors; }

    }
}
