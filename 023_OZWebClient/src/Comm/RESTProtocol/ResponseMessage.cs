/*
 * Decodes a bridge reply into the RequestId, status and body that RESTConnection uses to complete
 * the matching request.
 */
using System;
using System.Diagnostics;
using OZWebClient.Comm.MessageProtocol;

namespace OZWebClient.Comm.RESTProtocol
{
    public class ResponseMessage
    {
        public Guid RequestId;          // matches the RequestId of the RESTRequest structure
        public System.Net.HttpStatusCode StatusCode;
        public string Body;             // body of the http response

        public static ResponseMessage Decode(MessageDecoder decoder)
        {
            Header hdr = decoder.ReadHeader();
            // Fields are read as a Guid, a uint and a string, in that order, so the writer must
            // use the same layout.
            Trace.Assert(hdr.MessageId == 0u);
            var message = new ResponseMessage
            {
                RequestId = decoder.ReadGuid(),
                StatusCode = (System.Net.HttpStatusCode)decoder.ReadUint(),
                Body = decoder.ReadString()
            };
            return message;
        }
    }
}
