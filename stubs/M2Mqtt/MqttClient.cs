// Stand-in for the M2Mqtt client library, which no package registry here serves: a small
// MQTT 3.1.1 client over TCP with only the members that selleMex calls. Subscribing needs a
// connected client, as sending does; publishing is at QoS 0;
// every PUBLISH received raises MqttMsgPublishReceived from a background thread, and a QoS 1
// delivery is acknowledged with PUBACK.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    public class MqttMsgBase
    {
        public const byte QOS_LEVEL_AT_LEAST_ONCE = 0x01;
    }

    public class MqttMsgPublishEventArgs : EventArgs
    {
        /// <summary>
        /// These args carry only the payload, whereas the library's MqttMsgPublishEventArgs also
        /// exposes Topic, QosLevel, DupFlag and Retain.
        /// </summary>
        public MqttMsgPublishEventArgs(byte[] message)
        {
            Message = message;
        }

        public byte[] Message { get; private set; }
    }
}

namespace uPLibrary.Networking.M2Mqtt
{
    public class MqttClient
    {
        private const int port = 1883;
        private const byte CONNECT = 0x10, CONNACK = 0x20, PUBLISH = 0x30, PUBACK = 0x40,
            SUBSCRIBE = 0x82, DISCONNECT = 0xE0;

        private readonly string brokerHostName;
        private readonly object writeLock = new object();
        private TcpClient tcpClient;
        private Stream stream;
        private ushort packetId;

        public event EventHandler<MqttMsgPublishEventArgs> MqttMsgPublishReceived;

        public MqttClient(string brokerHostName)
        {
            this.brokerHostName = brokerHostName;
        }

        public bool IsConnected { get; private set; }

        public void Subscribe(string[] topics, byte[] qosLevels)
        {
            if (!IsConnected)
                throw new InvalidOperationException("The client is not connected.");
            SendSubscribe(topics, qosLevels);
        }

        /// <summary>
        /// Returns once the broker has accepted the connection.
        /// </summary>
        public void Connect(string clientId)
        {
            tcpClient = new TcpClient(brokerHostName, port);
            stream = tcpClient.GetStream();

            // Protocol "MQTT" level 4, clean session, no keep-alive timeout.
            MemoryStream body = new MemoryStream();
            WriteString(body, "MQTT");
            // A keep-alive of 0 means no PINGREQ is ever sent; the library defaults to 60 seconds
            // and pings on its own.
            body.Write(new byte[] { 4, 0x02, 0, 0 }, 0, 4);
            WriteString(body, clientId);
            Send(CONNECT, body.ToArray());

            byte[] connack;
            if (ReadPacket(out connack) != CONNACK || connack.Length < 2 || connack[1] != 0)
                throw new IOException("The broker refused the connection.");
            IsConnected = true;

            Thread receiveThread = new Thread(ReceiveLoop);
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        public void Disconnect()
        {
            try
            {
                Send(DISCONNECT, new byte[0]);
            }
            finally
            {
                IsConnected = false;
                tcpClient.Close();
            }
        }

        /// <summary>
        /// Always QoS 0 with no retain, and nothing is returned, whereas the library's Publish
        /// returns the message id.
        /// </summary>
        public void Publish(string topic, byte[] message)
        {
            MemoryStream body = new MemoryStream();
            WriteString(body, topic);
            body.Write(message, 0, message.Length);
            Send(PUBLISH, body.ToArray());
        }

        private void SendSubscribe(string[] topics, byte[] qosLevels)
        {
            MemoryStream body = new MemoryStream();
            ushort id = ++packetId;
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)id);
            for (int i = 0; i < topics.Length; i++)
            {
                WriteString(body, topics[i]);
                body.WriteByte(qosLevels[i]);
            }
            Send(SUBSCRIBE, body.ToArray());
        }

        private void ReceiveLoop()
        {
            try
            {
                byte[] body;
                int type;
                while ((type = ReadPacket(out body)) >= 0)
                    Dispatch(type, body);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            IsConnected = false;
        }

        private void Dispatch(int type, byte[] body)
        {
            // SUBACK and every other packet type are dropped here, so no MqttMsgSubscribed event
            // is raised as it is in the library.
            if ((type & 0xF0) != PUBLISH)
                return;
            int qos = (type >> 1) & 0x03;
            int start = 2 + ((body[0] << 8) | body[1]);
            if (qos > 0)
            {
                // Every QoS above 0 gets a PUBACK, so a QoS 2 delivery is not answered with PUBREC
                // as the protocol and the library require.
                Send(PUBACK, new byte[] { body[start], body[start + 1] });
                start += 2;
            }
            byte[] message = new byte[body.Length - start];
            Array.Copy(body, start, message, 0, message.Length);
            EventHandler<MqttMsgPublishEventArgs> handler = MqttMsgPublishReceived;
            if (handler != null)
                handler(this, new MqttMsgPublishEventArgs(message));
        }

        /// <summary>
        /// Reads one packet: returns its first header byte, or -1 when the broker closed the
        /// connection.
        /// </summary>
        private int ReadPacket(out byte[] body)
        {
            body = null;
            int header = stream.ReadByte();
            if (header < 0)
                return -1;
            int length = 0, shift = 0, b;
            do
            {
                b = stream.ReadByte();
                if (b < 0)
                    return -1;
                length |= (b & 0x7F) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);
            body = new byte[length];
            for (int read = 0; read < length; )
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0)
                    return -1;
                read += n;
            }
            return header;
        }

        private void Send(byte header, byte[] body)
        {
            MemoryStream packet = new MemoryStream();
            packet.WriteByte(header);
            int length = body.Length;
            do
            {
                byte b = (byte)(length & 0x7F);
                length >>= 7;
                packet.WriteByte(length > 0 ? (byte)(b | 0x80) : b);
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            lock (writeLock)
            {
                stream.Write(packet.ToArray(), 0, (int)packet.Length);
            }
        }

        private static void WriteString(Stream s, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            s.WriteByte((byte)(bytes.Length >> 8));
            s.WriteByte((byte)bytes.Length);
            s.Write(bytes, 0, bytes.Length);
        }
    }
}
