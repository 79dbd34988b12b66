/*
 * Base for observers that AbstractSender calls through update() whenever notify runs.
 */
namespace EPRLibrary
{
    public abstract class AbstractObserver
    {
        public abstract void update();
    }
}
