// Stand-in for SMEV, the government message exchange, which can't be had here: a small in-process
// exchange behind ISMEVMessageExchangePortTypeClient. It keeps the messages for the life of the
// program, shared by every session of the same type; signatures are not checked.
using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Smev.Interfaces;

namespace VCLib.Smev
{
    class SmevExchange : ISMEVMessageExchangePortTypeClient
    {
        class Queues
        {
            public readonly List<Request> Requests = new List<Request>();
            public readonly List<Response> Responses = new List<Response>();
            public readonly Dictionary<string, Request> ByReplyTo = new Dictionary<string, Request>();
        }

        static readonly Dictionary<string, Queues> ByType = new Dictionary<string, Queues>();

        readonly Queues queues;

        public SmevExchange(string type)
        {
            if (!ByType.TryGetValue(type, out queues))
                ByType[type] = queues = new Queues();
        }

        /// <summary>
        /// Queues the request under a new MessageID, with a ReplyTo to answer it by.
        /// </summary>
        public IMessageMetadata SendRequest(ISenderProvidedRequestData request)
        {
            var messageId = Guid.NewGuid().ToString();
            var queued = new Request(Guid.NewGuid().ToString(), request, new MessageMetadata(messageId, messageId, "REQUEST", "requestIsQueued"));
            queues.Requests.Add(queued);
            queues.ByReplyTo[queued.ReplyTo] = queued;
            return queued.GetMMetadata();
        }

        public IGetRequestResponseRequestMessage? GetRequest(IMessageTypeSelector selector)
        {
            var request = queues.Requests.FirstOrDefault(r => r.GetSenderData().MessageDataCode == selector.ServiceCode);
            return request == null ? null : new GetRequestResponseRequestMessage(request);
        }

        /// <summary>
        /// Queues the response for the request that its identifier (the request's ReplyTo) names, under that request's MessageID.
        /// </summary>
        public IMessageMetadata SendResponse(ISenderProvidedResponseData response)
        {
            if (response.Identifier == null || !queues.ByReplyTo.TryGetValue(response.Identifier, out var request))
                throw new InvalidOperationException($"SMEV: нет запроса с ReplyTo '{response.Identifier}'");
            var messageId = request.GetMMetadata().MessageID;
            var queued = new Response(response, new MessageMetadata(messageId, messageId, "RESPONSE", "responseIsQueued"));
            queues.Responses.Add(queued);
            return queued.GetMMetadata();
        }

        public IGetResponseResponseResponseMessage? GetResponse(IMessageTypeSelector selector)
        {
            var response = queues.Responses.FirstOrDefault(r => r.GetSenderData().MessageDataCode == selector.ServiceCode);
            return response == null ? null : new GetResponseResponseResponseMessage(response);
        }

        /// <summary>
        /// Removes the message with that MessageID: the request, else the response to it.
        /// </summary>
        public void Ack(IAckTargetMessage ack)
        {
            var request = queues.Requests.FindIndex(r => r.GetMMetadata().MessageID == ack.MessageId);
            if (request >= 0)
            {
                queues.Requests.RemoveAt(request);
                return;
            }
            var response = queues.Responses.FindIndex(r => r.GetMMetadata().MessageID == ack.MessageId);
            if (response < 0)
                throw new InvalidOperationException($"SMEV: нет сообщения с MessageID '{ack.MessageId}'");
            queues.Responses.RemoveAt(response);
        }
    }
}
