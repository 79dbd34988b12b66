/*
 * Declares one callback through which an observer receives a text message.
 */
using System;

namespace EPRLibrary
{
    public interface IServerObserver
    {
        void updateMessage(String text);
    }
}
