/*
 * Receives UDP datagrams on a local port on a background task, hands each one to the
 * MessageReceived callback, and sends byte arrays through the same socket. Connect binds the
 * socket to Port, starts the receive loop and reports Connected. Disconnect raises the stop flag,
 * closes the socket, waits for the loop to end and reports Disconnected. Port has to be set before
 * Connect, because both the socket and the loop's endpoint read it. UdpCommunicatorProxy builds
 * one of these for a given port and passes it to its base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading.Tasks;

namespace App.Imaging
{
    using Brimeto.Brasatec.Connection;

    internal class UdpCommunicator : ICommunicator
    {
        public System.EventHandler<Brimeto.Brasatec.Connection.ByteReceivedArgs> ByteReceived { get; set; }
        public System.EventHandler<Brimeto.Brasatec.Connection.MessageReceivedArgs> MessageReceived { get; set; }

        private EventHandler<ConnectionStateChangedEventArgs> connectionStateChanged;

        /// <summary>
        /// Add and remove use a compare-and-swap loop instead of a lock. Each pass combines against
        /// the field as just read, and if another thread changed the field before the swap,
        /// CompareExchange returns a different delegate and the pass is retried.
        /// </summary>
        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged
        {
            add
            {
                var exchange = default(EventHandler<ConnectionStateChangedEventArgs>);
                var comparand = default(EventHandler<ConnectionStateChangedEventArgs>);
                do
                {
                    comparand = this.connectionStateChanged;
                    exchange = (EventHandler<ConnectionStateChangedEventArgs>)Delegate.Combine(comparand, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.connectionStateChanged, exchange, comparand) != comparand);
            }
            remove
            {
                var exchange = default(EventHandler<ConnectionStateChangedEventArgs>);
                var comparand = default(EventHandler<ConnectionStateChangedEventArgs>);
                do
                {
                    comparand = this.connectionStateChanged;
                    exchange = (EventHandler<ConnectionStateChangedEventArgs>)Delegate.Remove(comparand, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.connectionStateChanged, exchange, comparand) != comparand);
            }
        }

        ConnectionState connectionState;

        public ConnectionState ConnectionState { get
            {
                return connectionState;
            }

            private set
            {
                connectionState = value;
                // Copying the field to a local first means a handler removed on another thread
                // between the null check and the call cannot leave a null to invoke.
                var eventToFire = connectionStateChanged;
                if (eventToFire != null)
                {
                    eventToFire(this,  new ConnectionStateChangedEventArgs(null, value)); 
                }
            }

        }

        private Task receiveTask;
        /// <summary>
        /// Volatile so the receive task sees the value that Disconnect writes from another thread.
        /// </summary>
        private volatile bool stop;
        private UdpClient udpClient;
        private int port;

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public bool Connect()
        {
            try
            {
                // Binding can fail, for example when the port is already in use; the exception is
                // swallowed and Connect returns false without changing ConnectionState.
                udpClient = new UdpClient(Port);
                stop = false;
                receiveTask = Task.Factory.StartNew(Run);
                if (receiveTask != null)
                {
                    ConnectionState = ConnectionState.Connected;
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }

        public bool CancelConnect()
        {
            Disconnect();
            return true;
        }

        public bool Disconnect()
        {
            try
            {
                stop = true;
                // Closing the socket is what ends a Receive call blocked in Run, because the stop
                // flag is only checked between datagrams; the loop's resulting exception surfaces
                // from Wait and is swallowed. Before any Connect, udpClient is null, so this line
                // throws and Disconnect returns false.
                udpClient.Close();
                if (receiveTask != null)
                {
                    try
                    {
                        receiveTask.Wait();
                    }
                    catch (Exception)
                    {
                    }
                    receiveTask = null;
                }
                udpClient = null;
                ConnectionState = ConnectionState.Disconnected;
                return true;
            }
            catch (Exception)
            {

            }

            return false;
        }

        public void PushMessage(byte[] message)
        {
            // Sending before Connect or after Disconnect does nothing, and send failures are
            // swallowed, so callers get no signal that a message was lost.
            if (udpClient == null)
            {
                return;
            }
            try
            {
                udpClient.Send(message, message.Length);
            }
            catch (Exception)
            {

            }
        }

        public UdpCommunicator()
        {
            // The stop flag starts raised and only Connect lowers it.
            stop = true;
        }

        private void Run()
        {
            // Receive overwrites this endpoint with each datagram's sender; the address is not
            // used further.
            var endPoint = new IPEndPoint(IPAddress.Any, Port);

            while (!stop)
            {
                byte[] message = udpClient.Receive(ref endPoint);

                if (MessageReceived != null)  // Fire off callback if one is set.
                {
                    try
                    {
                        MessageReceived(this, new MessageReceivedArgs(message, message.Length));
                    }
                    catch (Exception)
                    {

                    }
                }
            }

        }
    }

    internal class UdpCommunicatorProxy : Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection.CommunicatorProxy
    {
        internal UdpCommunicatorProxy(int port) : base(new UdpCommunicator() { Port = port })
        {
        }
    }
}
