/*
 * Turns progress messages from a sender into status text on Windows Forms controls. Each update
 * call pulls the sender's current message, casts it to ObserverMessage and refreshes the counters.
 * It then picks a text template by the id given at construction. updateMessage runs on the
 * display's UI thread through Invoke, replacing or appending the display text and setting the
 * elapsed-time label.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;

namespace EPRLibrary
{
    public class EPRObserver : AbstractObserver
    {
        private string name;
        private object message;
        private EPRSender sender;
        private Control display;
        private Control ctrlTime;
        private DateTime startTime;
        private int amount = 0;
        private long numObj = 0;
        /// <summary>
        /// results is a running total across update calls, while numObj and cache are overwritten
        /// by each new message.
        /// </summary>
        private long results = 0;
        private long cache = 0;
        private string text = "";
        private int id = 0;
        private string StatusSuffix = "";

        public EPRObserver(int id, EPRSender sender, string name, Control control, int amount, DateTime time, Control ctrlTime)
        {
            this.id = id;
            this.sender = sender;
            this.name = name;
            display = control;
            this.amount = amount;
            startTime = time;
            this.ctrlTime = ctrlTime;

            // A positive limit adds a trial suffix, which only the id 1 message shows; zero or a
            // negative limit leaves the suffix empty.
            int nLimit = EPRLicenseHelper.getLimitNumber();
            try
            {
                StatusSuffix = "";
                if (nLimit > 0)
                    StatusSuffix = "(Trial: Limited to " + nLimit + " Folders.)";
            }
            catch (Exception)
            {
            }
        }

        public void updateMessage(string text, string time, bool bAdd)
        {
            // bAdd true appends, so in phase 4 one line can be built from several messages; false
            // replaces the whole text.
            if (bAdd)
                display.Text = display.Text + text;
            else
                display.Text = text;

            ctrlTime.Text = time;

            Console.WriteLine(display.Text);
        }

        public override void update()
        {
            message = sender.getMessage();
            // The cast throws InvalidCastException if the sender's current message is not an
            // ObserverMessage.
            ObserverMessage response = (ObserverMessage)message;
            numObj = response.getNumbers();
            results = results + response.getResults();
            cache = response.getCached();
            text = response.getMessage();

            string elapsedText = "Elapsed time: " + EPRHelper.getElapsedTime(startTime);

            // id selects the phase template; any id other than 1 to 4 still updates the counters
            // but shows nothing.
            switch (id)
            {
                case 1:
                    // Invoke blocks until updateMessage has run on the thread that owns display,
                    // so update can be called from a worker thread.
                    display.Invoke(new updateMessageCallback(updateMessage), new object[]{"Found " + numObj + " objects to analyze. " + StatusSuffix, elapsedText, false});
                    break;
                case 2:
                    display.Invoke(new updateMessageCallback(updateMessage), new object[] {"Analyzed objects: " + numObj + " / " + amount + ", generated results: " + results + ", AD objects: "+cache, elapsedText, false});
                    break;
                case 3:
                    display.Invoke(new updateMessageCallback(updateMessage), new object[] {"Write next " + numObj + " results into storage. Currently stored " + results + " results.", elapsedText, false});
                    break;
                case 4:
                    // In phase 4, numObj is a step code. Step 1 replaces the text, steps 0, 2 and
                    // 3 append to it, and step 4 appends nothing and only refreshes the elapsed
                    // time.
                    switch (numObj)
                    {
                        case 0:
                            display.Invoke(new updateMessageCallback(updateMessage), new object[] {", " + text +"\r\n", elapsedText, true});
                            break;
                        case 1:
                            display.Invoke(new updateMessageCallback(updateMessage), new object[] {"1/3  Loading first report: '" + text + "'", elapsedText, false});
                            break;
                        case 2:
                            display.Invoke(new updateMessageCallback(updateMessage), new object[] {"2/3  Loading second report: '" + text + "'", elapsedText, true});
                            break;
                        case 3:
                            display.Invoke(new updateMessageCallback(updateMessage), new object[] {"3/3  Comparing reports ...\r\n", elapsedText, true});
                            break;
                        case 4:
                            display.Invoke(new updateMessageCallback(updateMessage), new object[] { "", elapsedText, true });
                            break;
                    }
                    break;
            }
        }

        public object getMessage()
        {
            return message;
        }

        public EPRSender getSender()
        {
            return sender;
        }

        public string getStatusSuffix()
        {
            return StatusSuffix;
        }

        /// <summary>
        /// Matches updateMessage's signature so the method can be passed to Control.Invoke.
        /// </summary>
        public delegate void updateMessageCallback(string text, string time, bool bAdd);
    }
}
