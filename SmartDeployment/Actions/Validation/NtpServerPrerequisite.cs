/*
 * Sends one SNTP request over UDP to the configured server and checks the single reply. The reply
 * must echo the request's transmit time and come from a server whose clock is synchronized.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using EvveVex.SmartDeployment.Common.Entity;

namespace EvveVex.SmartDeployment.Actions.Validation
{
    /// <summary>
    /// Asks the NTP server for the time from this machine (SNTP, RFC 4330) and passes when a
    /// synchronized server answers the request.
    /// </summary>
    public class NtpServerPrerequisite : ActionBase<NtpServerPrerequisiteResult>
    {
        private const int NtpPort = 123;
        private const int ReplyTimeout = 5000;
        private static readonly DateTime NtpEpoch = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Host name or address, with ":port" when the server does not listen on 123.
        /// </summary>
        public string NtpServer { get; set; }

        protected override void Run(NtpServerPrerequisiteResult result)
        {
            var host = NtpServer.Trim();
            var port = NtpPort;
            var colon = host.LastIndexOf(':');
            // The port is split off only when there is exactly one colon, so an IPv6 address stays
            // whole on port 123. For example, "ntp.local:1123" gives host ntp.local and port 1123.
            if (colon > 0 && host.IndexOf(':') == colon)
            {
                port = int.Parse(host.Substring(colon + 1));
                host = host.Substring(0, colon);
            }

            // Version 4, client mode; the transmit time comes back as the originate time.
            var request = new byte[48];
            // 0x23 is leap indicator 0, version 4 in bits 3 to 5, and mode 3 (client).
            request[0] = 0x23;
            // An NTP timestamp is 64-bit fixed point: seconds since 1900 times 2^32, with the
            // whole seconds in the high 32 bits and the fraction in the low 32.
            var transmitted = (ulong)((DateTime.UtcNow - NtpEpoch).Ticks * 4294967296.0 / TimeSpan.TicksPerSecond);
            WriteTimestamp(request, 40, transmitted);

            byte[] reply;
            // Only the first address DNS returns is tried.
            var address = Dns.GetHostAddresses(host)[0];
            using (var client = new UdpClient(address.AddressFamily))
            {
                // Receive throws a SocketException if nothing arrives within 5 seconds.
                client.Client.ReceiveTimeout = ReplyTimeout;
                client.Connect(address, port);
                client.Send(request, request.Length);
                var remote = new IPEndPoint(IPAddress.Any, 0);
                reply = client.Receive(ref remote);
            }

            // Mode 4 marks a server reply. The originate timestamp at offset 24 must equal the
            // time that was sent, which ties the reply to this request.
            if (reply.Length < 48 || (reply[0] & 0x07) != 4 || ReadTimestamp(reply, 24) != transmitted)
            {
                throw new InvalidDataException($"{NtpServer} did not answer the time request.");
            }
            // Leap indicator 3 in the top two bits marks an unsynchronized clock, and a stratum of
            // 0 or above 15 is not a synchronized server.
            if (reply[0] >> 6 == 3 || reply[1] == 0 || reply[1] > 15)
            {
                throw new InvalidDataException($"{NtpServer} is not synchronized (stratum {reply[1]}).");
            }
        }

        private static void WriteTimestamp(byte[] packet, int offset, ulong value)
        {
            // Writes big-endian: the lowest byte goes to offset + 7.
            for (var i = 7; i >= 0; i--, value >>= 8)
            {
                packet[offset + i] = (byte)value;
            }
        }

        private static ulong ReadTimestamp(byte[] packet, int offset)
        {
            ulong value = 0;
            for (var i = 0; i < 8; i++)
            {
                // Reads the eight bytes back big-endian, as WriteTimestamp wrote them.
                value = value << 8 | packet[offset + i];
            }
            return value;
        }
    }

    public class NtpServerPrerequisiteResult : ActionResult
    {
    }
}
