// Stand-in for the maker's library VCLib, which can't be had here: the SMEV session, the messages
// and the SMEV helpers that the SmevClient window calls, written from its calls. Signatures are
// carried as given and not checked.
using System;
using System.Text;
using System.Xml;
using VCLib.Smev.Interfaces;

namespace VCLib.Smev
{
    /// <summary>
    /// A session with SMEV of one schema version (the type).
    /// </summary>
    public class SmevSession : IDisposable
    {
        public SmevSession(string type)
        {
            Client = new SmevExchange(type);
        }

        public ISMEVMessageExchangePortTypeClient Client { get; }

        public IMessageTypeSelector GetSMEVMessageTypeSelector() => new MessageTypeSelector();

        public IAckTargetMessage GetAckRequest() => new AckTargetMessage();

        public ISenderProvidedRequestData GetSenderProvidedRequestData() => new SenderProvidedRequestData();

        public ISenderProvidedResponseData GetSenderProvidedResponseData() => new SenderProvidedResponseData();

        public AttachmentContentList CreateTestAttachment() =>
            new AttachmentContentList(new AttachmentContent("test.txt", Encoding.UTF8.GetBytes("Тестовое вложение")));

        public RequestRejected CreateRequestRejected() => new RequestRejected();

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The helpers that build, send and read SMEV messages.
    /// </summary>
    public static class SMEV
    {
        static readonly TimeSpan MoscowOffset = TimeSpan.FromHours(3);

        public static DateTime GetCurDateTimeMSK() => DateTime.UtcNow + MoscowOffset;

        public static XmlElement? ReadXmlStringtoAny(XmlDocument document) => document.DocumentElement;

        public static void SetDataMessageDataCode(ISenderProvidedRequestData data, string code) => data.MessageDataCode = code;

        public static void SetDataMessageDataCode(ISenderProvidedResponseData data, string code) => data.MessageDataCode = code;

        public static void SetDataTimestamp(ISenderProvidedRequestData data, string timestamp) => data.Timestamp = timestamp;

        public static void SetDataTimestamp(ISenderProvidedResponseData data, string timestamp) => data.Timestamp = timestamp;

        public static void SetDataRequestData(ISenderProvidedRequestData data, XmlElement? content) => data.RequestData = content;

        public static void SetDataResponseData(ISenderProvidedResponseData data, XmlElement? content) => data.ResponseData = content;

        public static void SetDataIdentifier(ISenderProvidedResponseData data, string identifier) => data.Identifier = identifier;

        public static void SetAttachments(ISenderProvidedRequestData data, AttachmentContentList attachments) => data.Attachments = attachments;

        public static void SetRequestRejected(ISenderProvidedResponseData data, RequestRejected rejected) => data.RequestRejected = rejected;

        public static RequestRejected? GetRequestRejected(ISenderProvidedResponseData data) => data.GetRequestRejected();

        public static void SetAckTargetHeader(IAckTargetMessage ack, bool accepted) => ack.Accepted = accepted;

        public static void SetAckTargetHeaderAppData(IAckTargetMessage ack, string code) => ack.AppData = code;

        public static void SetAckTargetMessageId(IAckTargetMessage ack, string messageId) => ack.MessageId = messageId;

        /// <summary>
        /// Sends the request with the attachments (when given, else its own); SMEV answers with the metadata of the queued message.
        /// </summary>
        public static IMessageMetadata SendRequest(ISMEVMessageExchangePortTypeClient client, ISenderProvidedRequestData data,
            AttachmentContentList? attachments, XmlElement callerSignature, XmlElement? personalSignature, out XmlElement smevSignature)
        {
            data.Attachments = attachments ?? data.Attachments;
            smevSignature = callerSignature;
            return client.SendRequest(data);
        }

        /// <summary>
        /// The oldest request of the selector's service code, or null; the selector keeps its id.
        /// </summary>
        public static IGetRequestResponseRequestMessage? GetRequestResult(ISMEVMessageExchangePortTypeClient client, IMessageTypeSelector selector, XmlElement callerSignature)
        {
            var result = client.GetRequest(selector);
            selector.RequestIdRef = result?.Request.GetMMetadata().RequestIdRef;
            return result;
        }

        public static void SendAcknowledgeRequestBody(ISMEVMessageExchangePortTypeClient client, IAckTargetMessage ack, XmlElement callerSignature) => client.Ack(ack);

        /// <summary>
        /// Sends the response (this stand-in carries no response attachments).
        /// </summary>
        public static IMessageMetadata SendResponse(ISMEVMessageExchangePortTypeClient client, ISenderProvidedResponseData data,
            AttachmentContentList? attachments, XmlElement callerSignature, out XmlElement smevSignature)
        {
            smevSignature = callerSignature;
            return client.SendResponse(data);
        }

        public static IGetResponseResponseResponseMessage? GetResponseResult(ISMEVMessageExchangePortTypeClient client, IMessageTypeSelector selector, XmlElement callerSignature) =>
            client.GetResponse(selector);

        public static Request GetRequest(IGetRequestResponseRequestMessage message) => message.Request;

        public static Response GetResponse(IGetResponseResponseResponseMessage message) => message.GetResponse();

        public static IMessageMetadata GetMMetadata(Request request) => request.GetMMetadata();

        public static ISenderProvidedResponseData GetSenderData(Response response) => response.GetSenderData();

        public static AttachmentContentList? GetAttachmentContentList(IGetRequestResponseRequestMessage message) => message.Request.GetSenderData().Attachments;

        public static IAttachmentContent[] GetAttachments(AttachmentContentList attachments) => attachments.AttachmentContent;

        public static IFSAuthInfo[]? GetAttachmentFTPs(Request request) => request.FSAttachments;
    }

    /// <summary>
    /// Extensions that the window uses to show what it got.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The message of the exception and of each inner one, then the stack.
        /// </summary>
        public static string GetExceptionFullInfo(this Exception exception)
        {
            var text = new StringBuilder();
            for (var e = exception; e != null; e = e.InnerException)
                text.AppendLine(e.GetType().FullName + ": " + e.Message);
            return text.Append(exception.StackTrace).ToString();
        }

        public static string GetStringFromXMLNode(this XmlNode node) => node.OuterXml;
    }

    public class MessageTypeSelector : IMessageTypeSelector
    {
        public string? RequestDestination { get; private set; }
        public string? ServiceTarget { get; private set; }
        public string? ServiceCode { get; private set; }
        public DateTime TimeStamp { get; private set; }
        public string? RequestIdRef { get; set; }

        public void SetRequestDestination(string? destination) => RequestDestination = destination;
        public void SetServiceTarget(string? target) => ServiceTarget = target;
        public void SetServiceCode(string code) => ServiceCode = code;
        public void SetTimeStamp(DateTime timeStamp) => TimeStamp = timeStamp;
        public string? GetRequestIdRef() => RequestIdRef;
    }

    public class AckTargetMessage : IAckTargetMessage
    {
        public bool Accepted { get; set; }
        public string? AppData { get; set; }
        public string? MessageId { get; set; }
    }

    public class SenderProvidedRequestData : ISenderProvidedRequestData
    {
        public string? MessageDataCode { get; set; }
        public string? Timestamp { get; set; }
        public XmlElement? RequestData { get; set; }
        public AttachmentContentList? Attachments { get; set; }
        public XmlElement? GetSenderData() => RequestData;
    }

    public class SenderProvidedResponseData : ISenderProvidedResponseData
    {
        public string? MessageDataCode { get; set; }
        public string? Timestamp { get; set; }
        public string? Identifier { get; set; }
        public XmlElement? ResponseData { get; set; }
        public RequestRejected? RequestRejected { get; set; }
        public XmlElement? GetSenderData() => ResponseData;
        public RequestRejected? GetRequestRejected() => RequestRejected;
    }

    public class RequestRejected
    {
        public RejectCode RejectCode { get; set; }
        public string? RejectText { get; set; }
    }

    public class MessageMetadata(string messageId, string requestIdRef, string messageType, string status) : IMessageMetadata
    {
        public string MessageID { get; } = messageId;
        public string RequestIdRef { get; } = requestIdRef;
        public string MessageType { get; } = messageType;
        public string Status { get; } = status;
    }

    /// <summary>
    /// A request as the provider gets it: its sender's data, SMEV's metadata and the address to answer to.
    /// </summary>
    public class Request(string replyTo, ISenderProvidedRequestData senderData, IMessageMetadata metadata)
    {
        public string ReplyTo { get; } = replyTo;
        /// <summary>
        /// Files on SMEV's FTP server: none, this stand-in has no FTP server.
        /// </summary>
        public IFSAuthInfo[]? FSAttachments { get; }
        public ISenderProvidedRequestData GetSenderData() => senderData;
        public IMessageMetadata GetMMetadata() => metadata;
    }

    /// <summary>
    /// A response as the consumer gets it.
    /// </summary>
    public class Response(ISenderProvidedResponseData senderData, IMessageMetadata metadata)
    {
        public ISenderProvidedResponseData GetSenderData() => senderData;
        public IMessageMetadata GetMMetadata() => metadata;
    }

    public class GetRequestResponseRequestMessage(Request request) : IGetRequestResponseRequestMessage
    {
        public Request Request { get; } = request;
    }

    public class GetResponseResponseResponseMessage(Response response) : IGetResponseResponseResponseMessage
    {
        public Response GetResponse() => response;
    }

    public class AttachmentContentList(params IAttachmentContent[] attachmentContent)
    {
        public IAttachmentContent[] AttachmentContent { get; } = attachmentContent;
    }

    public class AttachmentContent(string name, byte[] content) : IAttachmentContent
    {
        public string Name { get; } = name;
        public byte[] Content { get; } = content;
    }
}
