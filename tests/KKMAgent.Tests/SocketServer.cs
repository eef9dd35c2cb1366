/*
 * A minimal WebSocket server for one client, used by the socket tests. Accept answers the HTTP
 * upgrade and Receive reads and unmasks one client frame. Send, Frame and Close write server
 * frames, which are unmasked and carry a length of one byte. Accept must run before any other
 * call, since it sets the client and stream.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace KKMAgent.Tests
{
    /// <summary>
    /// A loopback WebSocket server for one client: it takes the handshake, reads the client's
    /// (masked) text frames and sends its own.
    /// </summary>
    public sealed class SocketServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Address reads the chosen one back.
        /// </summary>
        readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
        TcpClient _Client;
        Stream _Stream;

        public SocketServer()
        {
            _Listener.Start();
        }

        public string Address => $"ws://127.0.0.1:{((IPEndPoint)_Listener.LocalEndpoint).Port}/socket.io/?EIO=3&transport=websocket";

        public void Accept()
        {
            _Client = _Listener.AcceptTcpClient();
            _Stream = _Client.GetStream();
            var request = new StringBuilder();
            // Reads byte by byte up to the blank line that ends the headers, so no byte after the
            // handshake is taken from the stream.
            while (!request.ToString().EndsWith("\r\n\r\n"))
            {
                request.Append((char)_Stream.ReadByte());
            }
            var key = Regex.Match(request.ToString(), @"Sec-WebSocket-Key: *(\S+)", RegexOptions.IgnoreCase).Groups[1].Value;
            // The accept value from RFC 6455 is the base64 SHA-1 of the client's key joined with
            // that fixed GUID.
            var accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            Write("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
        }

        public string Receive()
        {
            var header = Read(2);
            // The low seven bits give the length; 126 means a 16-bit big-endian length follows,
            // for example 0x01 0x2C for 300.
            var length = header[1] & 0x7f;
            if (length == 126)
            {
                var extended = Read(2);
                length = extended[0] << 8 | extended[1];
            }
            // Frames from a client are always masked, so the four mask bytes are read
            // unconditionally.
            var mask = Read(4);
            var payload = Read(length);
            for (var i = 0; i < payload.Length; i++)
            {
                // Each byte is XORed with mask byte i mod 4, which undoes the client's masking.
                payload[i] ^= mask[i % 4];
            }
            return Encoding.UTF8.GetString(payload);
        }

        /// <summary>
        /// 0x81 sets FIN and the text opcode, so the text goes out as one complete frame.
        /// </summary>
        public void Send(string text) => Frame(0x81, Encoding.UTF8.GetBytes(text));

        public void Close()
        {
            // 0x88 is a final close frame; its payload 0x03E8 is status 1000, normal closure.
            Frame(0x88, new byte[] { 0x03, 0xe8 });
            _Client.Close();
        }

        public void Frame(byte opcode, byte[] payload)
        {
            // The length goes in one byte, so a payload must stay under 126 bytes.
            _Stream.Write(new[] { opcode, (byte)payload.Length }, 0, 2);
            _Stream.Write(payload, 0, payload.Length);
        }

        /// <summary>
        /// The character count is used as the byte count, which holds only for ASCII text.
        /// </summary>
        void Write(string text) => _Stream.Write(Encoding.ASCII.GetBytes(text), 0, text.Length);

        byte[] Read(int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                // Stream.Read may return fewer bytes than asked, so it loops until the count is
                // filled.
                read += _Stream.Read(buffer, read, count - read);
            }
            return buffer;
        }

        public void Dispose()
        {
            _Client?.Close();
            _Listener.Stop();
        }
    }
}
