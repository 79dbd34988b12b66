using System;
using System.Linq;
using System.Text;

using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace EPRLibrary
{
    /// <summary>
    /// Local server and client instance connection for ipc.
    /// Der Server wird mit der Methode open() registriert.
    /// Der Server wird mit der Methode start() gestartet.
    /// Dabei wird ein Thread registriert, der jeden Request von 
    /// einem Client entgegen nimmt und diesen über IServerObserver verarbeitet.
    /// Um den aufgerufene Thread wieder zu beenden, wird die Methode stop() aufgerufen.
    /// </summary>
    public class EPRServer
    {
        private const String THREAD_NAME = "Thread_EPR_LocalServer";

        /// <summary>
        /// Default port for the server connection 
        /// </summary>
        private int port = 9050;

        /// <summary>
        /// Das Objekts wird für die Callbacks des update verwendet.
        /// Bei der registrierung wird typecast von object in IServerObserver verlangt
        /// </summary>
        private Object listener = null;

        /// <summary>
        /// Hand-off slot between the accept loop and the newest client thread. It is overwritten on
        /// every accept, so listen copies it first.
        /// </summary>
        private TcpClient serviceClient = null;

        /// <summary>
        /// Signalisiert, dass der Client-Thread seine Verbindung übernommen hat.
        /// </summary>
        private readonly AutoResetEvent clientAccepted = new AutoResetEvent(false);

        /// <summary>
        /// TCP Service listener to wait for any client request.
        /// </summary>
        private TcpListener tcpListener = null;

        /// <summary>
        /// Der Thread der horcht auf jedem Buchse (Port).
        /// </summary>
        private Thread serverThread = null;

        /// <summary>
        /// Der Thread ist verantwortlich für den Datenaustausch zwischen dem client und dem server.
        /// </summary>
        private Thread clientThread = null;

        private int bufSize = 100;

        // variable to indicate thread for stopping running tasks
        private volatile bool bInterrupted = false;

        // varible to indicate client behavior for stopping services
        private volatile bool bStopClient = false;

        public EPRServer()
        {
        }

        public EPRServer(int port)
        {
            this.port = port;
        }

        /// <summary>
        /// The listener must implement IServerObserver. listen casts it on every received message,
        /// and a failed cast ends that client's loop.
        /// </summary>
        public EPRServer(int port, Object listener)
        {
            this.port = port;
            this.listener = listener;
        }

        public void setPort(int port)
        {
            this.port = port;
        }

        /// <summary>
        /// Server-Connection registrieren
        /// </summary>
        /// <returns></returns>
        public Boolean open()
        {
            Boolean bOpen = false;
            try
            {
                // Bound to loopback only, so only processes on this machine can connect. Start
                // throws if the port is taken, and open then returns false.
                tcpListener = new TcpListener(IPAddress.Loopback, port);
                tcpListener.Start();
                bOpen = true;
            }
            catch (Exception)
            {
            }
            return bOpen;
        }

        /// <summary>
        /// Beendet die Server-Connection, falls geöffnet.
        /// </summary>
        /// <returns></returns>
        public Boolean close()
        {
            Boolean bClose = false;
            try
            {
                if (tcpListener != null)
                {
                    tcpListener.Stop();
                    tcpListener = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // True whenever no listener is held, including when open was never called.
                bClose = (tcpListener == null) ? true : false;
            }
            return bClose;
        }

        public void start()
        {
            // The flags are reset so that a stopped server can be started again. open must have
            // succeeded first, because run uses tcpListener.
            bInterrupted = false;
            bStopClient = false;
            serverThread = new Thread(run);
            serverThread.Name = THREAD_NAME;
            serverThread.Start();
        }

        /// <summary>
        /// Beendet den laufende Thread vom Server.
        /// Es wartet bis der Thread wirklich beendet wird.
        /// </summary>
        public void stop()
        {
            try
            {
                bInterrupted = true;

                if (serverThread != null)
                {
                    while (serverThread.IsAlive)
                    {
                        bInterrupted = true;
                        // Stopping the listener makes the blocking AcceptTcpClient throw, and that
                        // is how run leaves its loop. Interrupt wakes a thread waiting in WaitOne
                        // or Sleep.
                        tcpListener.Stop();
                        serverThread.Interrupt();
                        Thread.Sleep(100);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Cleared even if the loop above threw.
                serverThread = null;
            }
        }

        /// <summary>
        /// Der Methode muss im BackgroundWork gestast werden.
        /// Es läuft in einen Endlosschleife bis der Thread unterbrochen wird.
        /// </summary>
        public void run()
        {
            try
            {
                while (!bInterrupted)
                {
                    try
                    {
                        // Blocks until a client connects. Exceptions from a stopped listener or an
                        // interrupt are swallowed, and the loop then rechecks bInterrupted.
                        serviceClient = tcpListener.AcceptTcpClient();
                        Console.WriteLine("Client connection request detected");

                        clientThread = new Thread(listen);
                        // A background thread does not keep the process alive on exit.
                        clientThread.IsBackground = true;
                        clientThread.Start();
                        // Waits until listen has copied serviceClient, so the next accept cannot
                        // replace it first.
                        clientAccepted.WaitOne();
                    }
                    catch (Exception)
                    {
                    }
                }

                // wait for thread close
                while (clientThread.IsAlive)
                {
                    // Only the most recent client thread is tracked here. bStopClient ends its
                    // read loop.
                    bStopClient = true;
                    clientThread.Interrupt();
                    Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Client-Nachricht entgegennehmen.
        /// </summary>
        private void listen()
        {
            // Must be copied before Set: once signalled, the accept loop may overwrite
            // serviceClient.
            TcpClient client = serviceClient;
            clientAccepted.Set();
            try
            {
                while (client.Connected && !bStopClient)
                {
                    // Readable with zero bytes available means the peer has closed the connection.
                    if (client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
                    {
                        break;
                    }
                    // Reads only what has arrived so far. One command can be split across reads,
                    // or two can arrive as one string.
                    int len = client.Available;
                    if (len > 0)
                    {
                        byte[] buffer = new Byte[len];
                        NetworkStream clientStream = client.GetStream();

                        if (clientStream.DataAvailable)
                        {
                            clientStream.Read(buffer, 0, len);

                            // ASCII decoding turns any byte above 127 into '?'.
                            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                            String cmdReceived = asciiEncoding.GetString(buffer);
                            Console.WriteLine("Received command: " + cmdReceived);

                            ((IServerObserver)listener).updateMessage(cmdReceived);
                        }
                    }
                    // 50 ms polling interval between reads.
                    Thread.Sleep(50);
                }              
            }
            catch (Exception)
            {
            }
        }
    }
}
