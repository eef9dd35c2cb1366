/*
 * Message shapes for the socket protocol: RequestSample is serialized and sent, and ResponseSample
 * is read from each received line.
 */
using System;
using System.Collections.Generic;

namespace KKMAgent.Models
{
    public class SocketFormatData
    {
    }

    public class RequestSample
    {
      
        public string Type { get; set; }

        public int Info { get; set; }

        /// <summary>
        /// Defaults to empty, so a message that never sets it still serializes an empty string
        /// rather than null.
        /// </summary>
        public string DataString { get; set; } = "";

        public object DataObject { get; set; } 
    }

    public class RequestRabbit
    {
        public string Exchange { get; set; }
        public string Route { get; set; }
        public object Data { get; set; }
    }

    public class ResponseSample
    {
 
        public string Id { get; set; }
     
        public string Queue { get; set; }

        public string UniqIdMessage { get; set; }

        public string Data { get; set; }
    }
}
