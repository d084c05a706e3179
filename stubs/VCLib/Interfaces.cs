// Stand-in for the maker's library VCLib, which can't be had here: the interfaces of
// VCLib.Smev.Interfaces that the SmevClient window uses, written from its calls.
using System;
using System.Xml;

namespace VCLib.Smev.Interfaces
{
    /// <summary>
    /// Why a provider refuses a request.
    /// </summary>
    public enum RejectCode
    {
        NO_DATA
    }

    /// <summary>
    /// The client of SMEV's message exchange service.
    /// </summary>
    public interface ISMEVMessageExchangePortTypeClient
    {
        IMessageMetadata SendRequest(ISenderProvidedRequestData request);
        IGetRequestResponseRequestMessage? GetRequest(IMessageTypeSelector selector);
        void Ack(IAckTargetMessage ack);
        IMessageMetadata SendResponse(ISenderProvidedResponseData response);
        IGetResponseResponseResponseMessage? GetResponse(IMessageTypeSelector selector);
    }

    /// <summary>
    /// Which messages a Get asks for.
    /// </summary>
    public interface IMessageTypeSelector
    {
        string? ServiceCode { get; }
        string? RequestIdRef { get; set; }
        void SetRequestDestination(string? destination);
        void SetServiceTarget(string? target);
        void SetServiceCode(string code);
        void SetTimeStamp(DateTime timeStamp);
        string? GetRequestIdRef();
    }

    /// <summary>
    /// The acknowledgement of a received message.
    /// </summary>
    public interface IAckTargetMessage
    {
        bool Accepted { get; set; }
        string? AppData { get; set; }
        string? MessageId { get; set; }
    }

    /// <summary>
    /// A request as its sender gives it.
    /// </summary>
    public interface ISenderProvidedRequestData
    {
        string? MessageDataCode { get; set; }
        string? Timestamp { get; set; }
        XmlElement? RequestData { get; set; }
        AttachmentContentList? Attachments { get; set; }
        XmlElement? GetSenderData();
    }

    /// <summary>
    /// A response, or a refusal, as its sender gives it.
    /// </summary>
    public interface ISenderProvidedResponseData
    {
        string? MessageDataCode { get; set; }
        string? Timestamp { get; set; }
        string? Identifier { get; set; }
        XmlElement? ResponseData { get; set; }
        RequestRejected? RequestRejected { get; set; }
        XmlElement? GetSenderData();
        RequestRejected? GetRequestRejected();
    }

    /// <summary>
    /// What SMEV tells of a message.
    /// </summary>
    public interface IMessageMetadata
    {
        string MessageID { get; }
        string RequestIdRef { get; }
        string MessageType { get; }
        string Status { get; }
    }

    /// <summary>
    /// The answer to GetRequest.
    /// </summary>
    public interface IGetRequestResponseRequestMessage
    {
        Request Request { get; }
    }

    /// <summary>
    /// The answer to GetResponse.
    /// </summary>
    public interface IGetResponseResponseResponseMessage
    {
        Response GetResponse();
    }

    /// <summary>
    /// A file attached to a message.
    /// </summary>
    public interface IAttachmentContent
    {
        string Name { get; }
        byte[] Content { get; }
    }

    /// <summary>
    /// A file that a message attaches on SMEV's FTP server.
    /// </summary>
    public interface IFSAuthInfo
    {
        string FileName { get; }
        string FtpUser { get; }
        string FtpPassword { get; }
    }
}
