/*
 * Keeps a list of attached observers and, on notify, calls update() on each one in attach order;
 * clear drops them all.
 */
using System.Collections.Generic;

namespace EPRLibrary
{
    public abstract class AbstractSender
    {
        /// <summary>
        /// Duplicates are allowed: attaching the same observer twice gives it two update calls, and
        /// detach removes only the first occurrence.
        /// </summary>
        private List<AbstractObserver> observers = new List<AbstractObserver>();

        public void attach(AbstractObserver observer)
        {
            observers.Add(observer);
        }

        public void detach(AbstractObserver observer)
        {
            observers.Remove(observer);
        }

        public void notify()
        {
            foreach (AbstractObserver observer in observers)
            {
                observer.update();
            }
        }

        public void clear()
        {
            observers.Clear();
         }
    }
}
