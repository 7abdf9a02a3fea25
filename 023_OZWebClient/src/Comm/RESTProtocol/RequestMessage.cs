/*
 * Writes a REST request as message id 2: a header, then the request Guid, method, query path and
 * query body, in that order.
 */
using System;
using OZWebClient.Comm.MessageProtocol;

namespace OZWebClient.Comm.RESTProtocol
{
    public static class RequestMessage
    {
        public static void Encode(MessageEncoder in_encoder, Guid in_requestId, string in_method, string in_queryPath, string in_queryBody)
        {
            // The static sizes add up to 44 bytes. Integer division by 8 gives 5 parameters, and
            // the dynamic data offset becomes 8 + 5 * 8 = 48.
            const uint staticParametersSize = 8 + 16 + 8 + 4 + 8; // messageId + requestId + method + queryPath + queryBody
            uint DynamicParametersCount = (uint)(staticParametersSize / sizeof(UInt64));

            in_encoder.DynamicDataStartOffset = sizeof(UInt64) + DynamicParametersCount * sizeof(UInt64);
            in_encoder.WriteHeader(2);

            in_encoder.WriteGuid(in_requestId);
            in_encoder.WriteString(in_method);
            in_encoder.WriteString(in_queryPath);
            in_encoder.WriteString(in_queryBody);
        }
    }
}
