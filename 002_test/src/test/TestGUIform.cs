/*
 * Handles the buttons of a form that exchanges messages with an SMEV service. Each handler opens a
 * SmevSession for the version typed in cbType, fills a request object from the form's controls,
 * and passes it with an empty ds:Signature element to a static SMEV helper. It then shows the
 * outcome in a text box or a message box. Handlers share no state beyond the controls, and each
 * session is disposed when its handler ends. Received attachments are written to a user-chosen
 * folder through CombineInsideFolder, and any exception is shown with GetExceptionFullInfo instead
 * of propagating.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.IO;

using VCLib.Smev;
using VCLib.Smev.Interfaces;
using VCLib.Crypto;
using System.Runtime.CompilerServices;

namespace SmevClient
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds the controls declared in the designer part, including the Click wiring of every
        /// button handler below.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Polls for an incoming request using the service code, destination and target from the
        /// "receive request" tab. It prints the request's metadata, lists any attachments and FTP
        /// files and offers to save them, then appends the sender's XML payload.
        /// </summary>
        private void btnSendRequest_Click(object sender, EventArgs e)
        {
            // The session is built from the version text in cbType and is disposed when the
            // handler leaves, also after a caught exception.
            using (SmevSession session = new SmevSession(cbType.Text))
            {
                try
                {
                    ISMEVMessageExchangePortTypeClient client = session.Client;

                    //обертка параметров запроса ГУ
                    IMessageTypeSelector request = session.GetSMEVMessageTypeSelector();

                    // An empty destination or target box is sent as null rather than an empty
                    // string; the response tab passes its boxes unchanged.
                    request.SetRequestDestination((mtbRequestDestination.Text.Length == 0) ? null : mtbRequestDestination.Text);
                    request.SetServiceTarget((mtbServiceTarget.Text.Length == 0) ? null : mtbServiceTarget.Text);
                    request.SetServiceCode(cbCodes.Text);
                    request.SetTimeStamp(SMEV.GetCurDateTimeMSK());

                    // The document only serves as a factory for the empty Signature element in the
                    // XML-DSig namespace; nothing is loaded into it.
                    XmlDocument dataToSend = new XmlDocument();
                    XmlNamespaceManager nsmanagerSign = new XmlNamespaceManager(dataToSend.NameTable);
                    nsmanagerSign.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

                    XmlElement signature = dataToSend.CreateElement("ds",
                        "Signature",
                         nsmanagerSign.LookupNamespace("ds"));

                    // A null result means no message came back and leads to the "Пусто" box at the
                    // end of this handler.
                    IGetRequestResponseRequestMessage stat = SMEV.GetRequestResult(
                            client,
                            request,
                            signature
                            );

                    //разбор ответного сообщения
                    if (stat != null)
                    {
                        //сведения из сообщения-обертки, в которое упакованы данные
                        tbConsole.Clear();
                        // Each line looks the metadata up again through SMEV.GetRequest and
                        // SMEV.GetMMetadata instead of keeping it in a variable.
                        tbConsole.AppendText("Status: " + SMEV.GetMMetadata(SMEV.GetRequest(stat)).Status + "\n");
                        tbConsole.AppendText("MessageId: " + SMEV.GetMMetadata(SMEV.GetRequest(stat)).MessageID + "\n");
                        tbConsole.AppendText("ReplyTo: " + SMEV.GetRequest(stat).ReplyTo + "\n");
                        tbConsole.AppendText("MessageType: " + SMEV.GetMMetadata(SMEV.GetRequest(stat)).MessageType + "\n");

                        //проверяем наличие вложений
                        if (SMEV.GetAttachmentContentList(stat) != null && SMEV.GetAttachments(SMEV.GetAttachmentContentList(stat)).Length > 0)
                        {
                            tbConsole.AppendText("Attached files: \n");
                            // Sizes are byte counts divided by 1024 as decimal and rounded to two
                            // places. For example, 1536 bytes shows as 1.5 and 1000 bytes as 0.98.
                            tbConsole.AppendText("\t" + string.Join("\n", SMEV.GetAttachments(SMEV.GetAttachmentContentList(stat)).Select(f => $"FileName: {f.Name}  Size:{Math.Round(f.Content.Length / 1024m, 2)} Kb")) + "\n");

                            // Files are saved only if the user answers Yes and then confirms a
                            // folder; cancelling either dialog skips every file.
                            DialogResult res = MessageBox.Show($"В пакете присутствует вложение. Сохранить на диск?", "Прикрепленные файлы", MessageBoxButtons.YesNo);
                            if (res == DialogResult.Yes)
                            {
                                FolderBrowserDialog fd = new FolderBrowserDialog();
                                if (fd.ShowDialog() == DialogResult.OK)
                                {
                                    foreach (IAttachmentContent att in SMEV.GetAttachments(SMEV.GetAttachmentContentList(stat)))
                                    {
                                        string fName = att.Name;
                                        // The first two bytes are compared with 80 and 75, the ZIP
                                        // signature; for such content, the nested check may
                                        // rebuild the name with a .zip extension.
                                        if (att.Content[0] == 80 && att.Content[1] == 75) //если zip-файл и без расширения zip - то корректируем имя
                                        {
                                            if (string.Compare(Path.GetExtension(att.Name), "zip", StringComparison.InvariantCultureIgnoreCase) != 0)
                                                fName = Path.GetFileNameWithoutExtension(fName) + ".zip";
                                        }
                                        // The saved name joins the request id reference, the
                                        // current DateTime ticks and the file name with
                                        // underscores, e.g. "R1_123_a.zip". Repeated saves of one
                                        // name stay apart as long as the tick value differs.
                                        string filename = string.Concat(request.GetRequestIdRef(), "_", DateTime.Now.Ticks, "_", fName);
                                        // An IOException from CombineInsideFolder, or a failed
                                        // write, stops the remaining attachments and goes to the
                                        // outer catch.
                                        File.WriteAllBytes(CombineInsideFolder(fd.SelectedPath, filename), att.Content);
                                    }
                                }
                            }
                        }

                        //работа с адресами и именами файлов, прикрепленных по ftp
                        if (SMEV.GetAttachmentFTPs(SMEV.GetRequest(stat)) != null && SMEV.GetAttachmentFTPs(SMEV.GetRequest(stat)).Length > 0)
                        {
                            tbConsole.AppendText("Ftp attached files: \n");
                            tbConsole.AppendText("\t" + string.Join("\n", SMEV.GetAttachmentFTPs(SMEV.GetRequest(stat)).Select(f => $"FileName: {f.FileName}\n")) + "\n");


                            DialogResult res = MessageBox.Show($"В пакете присутствует вложение c FTP ресурса. Сохранить на диск?", "Прикрепленные файлы", MessageBoxButtons.YesNo);
                            if (res == DialogResult.Yes)
                            {
                                FolderBrowserDialog fd = new FolderBrowserDialog();
                                if (fd.ShowDialog() == DialogResult.OK)
                                {
                                    // Each download has its own try block, so a failing file shows
                                    // its error and the loop moves on to the next one.
                                    foreach (IFSAuthInfo att in SMEV.GetAttachmentFTPs(SMEV.GetRequest(stat)))
                                    {
                                        try
                                        {
                                            string localPath = CombineInsideFolder(fd.SelectedPath, att.FileName);
                                            // The URL combines the per-file user and password from
                                            // the message with the host from application settings.
                                            // The target path is the one CombineInsideFolder
                                            // returned.
                                            new System.Net.WebClient().DownloadFile($"ftp://{att.FtpUser}:{att.FtpPassword}@{Properties.Settings.Default.FtpAddress}/{att.FileName}",
                                                localPath);
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(ex.GetExceptionFullInfo());
                                        }
                                    }
                                }
                            }
                        }

                        //формирование результирующей XML по ответу
                        string result = SMEV.GetRequest(stat)?.GetSenderData()?.GetSenderData()?.GetStringFromXMLNode();
                        // result is null when any link in the null-conditional chain is null; the
                        // concatenation then appends just the "XML:" header.
                        tbConsole.AppendText("XML:\n" + result);
                    }

                    else
                    {
                        // Reached when SMEV.GetRequestResult returned null.
                        MessageBox.Show("Пусто", "=(");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the handler, attachment saving included, ends here; the using
                    // block still disposes the session.
                    MessageBox.Show(ex.GetExceptionFullInfo());
                }
            }
        }

        /// <summary>
        /// Resolves fileName against folder and returns the full path only if it stays under that
        /// folder; otherwise it throws IOException.
        /// </summary>
        private static string CombineInsideFolder(string folder, string fileName)
        {
            string basePath = Path.GetFullPath(folder);
            // Path.GetFullPath collapses ".." segments, and Path.Combine returns fileName itself
            // when that name is rooted, so both kinds of escape show up in fullPath.
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            // A trailing separator is required in the prefix so that a sibling such as C:\out2\x
            // does not pass as inside C:\out; a root like C:\ already ends with one.
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                throw new IOException("File name points outside the selected folder: " + fileName);
            return fullPath;
        }

        /// <summary>
        /// Calls the two CryptUtils methods in order and discards any return value; no session is
        /// opened.
        /// </summary>
        private void btnSignatureCert_Click(object sender, EventArgs e)
        {
            CryptUtils.GetCertificates();
            CryptUtils.GetSignatureInformation();
        }

        /// <summary>
        /// Acknowledges a received message by the MessageId typed on the request tab, using the
        /// service code from cbCodes.
        /// </summary>
        private void btnAcknowledge_Click(object sender, EventArgs e)
        {
            using (SmevSession session = new SmevSession(cbType.Text))
            {
                try
                {
                    ISMEVMessageExchangePortTypeClient client = session.Client;

                    IAckTargetMessage request = session.GetAckRequest();
                    // The header flag is set before the app data and the message id;
                    // btnAcknowledgeResponse_Click follows the same sequence.
                    SMEV.SetAckTargetHeader(request, true);

                    SMEV.SetAckTargetHeaderAppData(request, cbCodes.Text);

                    SMEV.SetAckTargetMessageId(request, mtbAckTargetMessageId.Text);

                    XmlDocument dataToSend = new XmlDocument();
                    XmlNamespaceManager nsmanagerSign = new XmlNamespaceManager(dataToSend.NameTable);
                    nsmanagerSign.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

                    SMEV.SendAcknowledgeRequestBody(client, request, dataToSend.CreateElement("ds",
                        "Signature",
                        nsmanagerSign.LookupNamespace("ds")));

                    // Success is reported whenever SendAcknowledgeRequestBody returns without
                    // throwing.
                    MessageBox.Show("Ок", "AckRequest");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetExceptionFullInfo());
                }
            }
        }

        /// <summary>
        /// Sends a new request whose payload is the XML typed in tbGetSignedMessage, optionally
        /// with a test attachment, and prints the metadata that comes back.
        /// </summary>
        private void btnAckRequest_Click(object sender, EventArgs e)
        {
            using (SmevSession session = new SmevSession(cbType.Text))
            {
                try
                {
                    ISMEVMessageExchangePortTypeClient client = session.Client;
                    // The timestamp is turned into a string once, so the same text is set on the
                    // request and shown in the answer box.
                    string Timestamp = SMEV.GetCurDateTimeMSK().ToString();

                    XmlDocument dataToSend = new XmlDocument();
                    // Malformed XML throws XmlException here, and the catch below shows it before
                    // anything is sent.
                    dataToSend.LoadXml(tbGetSignedMessage.Text);

                    ISenderProvidedRequestData request = session.GetSenderProvidedRequestData();
                    SMEV.SetDataMessageDataCode(request, cbFormats.Text);
                    SMEV.SetDataTimestamp(request, Timestamp);
                    SMEV.SetDataRequestData(request, SMEV.ReadXmlStringtoAny(dataToSend));

                    // The attachment comes from session.CreateTestAttachment and is added only
                    // when the checkbox is ticked.
                    if (cbAttachments.Checked)
                        SMEV.SetAttachments(request, session.CreateTestAttachment());

                    // The namespace manager is built on the loaded document, so the Signature
                    // element belongs to the same document as the payload.
                    XmlNamespaceManager nsmanagerSign = new XmlNamespaceManager(dataToSend.NameTable);
                    nsmanagerSign.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

                    // The two null arguments and the discarded out value are passed as they are;
                    // only the returned metadata is used.
                    IMessageMetadata sent = SMEV.SendRequest(client, request,
                        null,
                        dataToSend.CreateElement("ds",
                        "Signature",
                        nsmanagerSign.LookupNamespace("ds")), null, out _);

                    //отображаем полученный ответ:
                    if (sent != null)
                    {
                        // The box is cleared in both branches, so output from an earlier send
                        // never remains.
                        tbAckRequestAnswer.Clear();
                        tbAckRequestAnswer.AppendText("Timestamp = " + Timestamp + "\n");
                        tbAckRequestAnswer.AppendText("MessageID = " + sent.MessageID + "\n");
                        tbAckRequestAnswer.AppendText("ID = " + sent.RequestIdRef + "\n");
                        tbAckRequestAnswer.AppendText("Status = " + sent.Status + "\n");
                    }
                    else
                    {
                        tbAckRequestAnswer.Clear();
                        tbAckRequestAnswer.AppendText("Вернулся Null");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetExceptionFullInfo());
                }
            }
        }

        /// <summary>
        /// Polls for a response using the code, destination and target from the "receive response"
        /// tab. It shows either the sender's XML or a rejection code and text.
        /// </summary>
        private void btnGetResponse_Click(object sender, EventArgs e)
        {
            using (SmevSession session = new SmevSession(cbType.Text))
            {
                try
                {
                    ISMEVMessageExchangePortTypeClient client = session.Client;

                    //обертка параметров запроса ГУ
                    IMessageTypeSelector request = session.GetSMEVMessageTypeSelector();

                    // Unlike btnSendRequest_Click, empty boxes are passed here as empty strings,
                    // not null.
                    request.SetRequestDestination(mtbResponseDestination.Text);
                    request.SetServiceTarget(mtbGetResponse.Text);
                    request.SetServiceCode(cbResponseCode.Text);
                    request.SetTimeStamp(SMEV.GetCurDateTimeMSK());

                    XmlDocument dataToSend = new XmlDocument();
                    XmlNamespaceManager nsmanagerSign = new XmlNamespaceManager(dataToSend.NameTable);
                    nsmanagerSign.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

                    IGetResponseResponseResponseMessage stat = SMEV.GetResponseResult(
                            client,
                            request,
                            dataToSend.CreateElement("ds",
                            "Signature",
                            nsmanagerSign.LookupNamespace("ds"))
                            );

                    // A null result from GetResponseResult goes to the "Пусто" box.
                    if (stat != null)
                    {
                        tbGetResponseResult.Clear();

                        //если вернулся ответ - отображаем его
                        if (stat.GetResponse()?.GetSenderData()?.GetSenderData()?.GetStringFromXMLNode() != null)
                        {

                            string result = SMEV.GetSenderData(SMEV.GetResponse(stat)).GetSenderData().GetStringFromXMLNode();
                            tbGetResponseResult.AppendText("XML:\n" + result);
                        }
                        //если вернулся код ошибки - отображаем его
                        else if (stat.GetResponse()?.GetSenderData()?.GetRequestRejected()?.RejectCode != null)
                        {
                            // The output is "code: text", taken from the RequestRejected part of
                            // the sender data.
                            tbGetResponseResult.AppendText($"{SMEV.GetRequestRejected(SMEV.GetSenderData(SMEV.GetResponse(stat))).RejectCode}: {SMEV.GetRequestRejected(SMEV.GetSenderData(SMEV.GetResponse(stat))).RejectText}");
                        }

                        else
                        {
                            // This is the fallback when the response carries neither XML nor a
                            // reject code. The three metadata values are concatenated with no
                            // separator and may be empty.
                            MessageBox.Show("Неудалось сформировать XML по ответу СМЭВ для " +
                                stat.GetResponse()?.GetMMetadata()?.MessageID +
                                stat.GetResponse()?.GetMMetadata()?.MessageType +
                                stat.GetResponse()?.GetMMetadata()?.Status);
                        }
                    }

                    else
                    {
                        MessageBox.Show("Пусто", "=(");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetExceptionFullInfo());
                }
            }
        }

        /// <summary>
        /// Follows the same acknowledgement sequence as btnAcknowledge_Click, but uses
        /// cbResponseCode and the MessageID box on the response tab.
        /// </summary>
        private void btnAcknowledgeResponse_Click(object sender, EventArgs e)
        {
            using (SmevSession session = new SmevSession(cbType.Text))
            {
                try
                {
                    ISMEVMessageExchangePortTypeClient client = session.Client;

                    IAckTargetMessage request = session.GetAckRequest();
                    SMEV.SetAckTargetHeader(request, true);

                    SMEV.SetAckTargetHeaderAppData(request, cbResponseCode.Text);

                    SMEV.SetAckTargetMessageId(request, mtbReqMessageID.Text);

                    XmlDocument dataToSend = new XmlDocument();
                    XmlNamespaceManager nsmanagerSign = new XmlNamespaceManager(dataToSend.NameTable);
                    nsmanagerSign.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

                    SMEV.SendAcknowledgeRequestBody(client, request, dataToSend.CreateElement("ds",
                        "Signature",
                        nsmanagerSign.LookupNamespace("ds")));

                    MessageBox.Show("Ок", "AckRequest");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetExceptionFullInfo());
                }
            }
        }

        /// <summary>
        /// Sends a response whose payload is the XML in rtResultResponse, with the format from
        /// cbResponseFormats and the identifier typed in mtbResponserIdentifier.
        /// </summary>
        private void btnsendresponse_Click(object sender, EventArgs e)
        {
            using (SmevSession session = new SmevSession(cbType.Text))
            {
                try
                {
                    ISMEVMessageExchangePortTypeClient client = session.Client;

                    //создаем объект с данными
                    ISenderProvidedResponseData request = session.GetSenderProvidedResponseData();

                    //устанавливаем поля:
                    SMEV.SetDataMessageDataCode(request, cbResponseFormats.Text);

                    string Timestamp = SMEV.GetCurDateTimeMSK().ToString();
                    SMEV.SetDataTimestamp(request, Timestamp);

                    // The identifier comes from the box the form labels as the ReplyTo value, the
                    // same field btnSendRequest_Click prints.
                    SMEV.SetDataIdentifier(request, mtbResponserIdentifier.Text);

                    //формирование данных ответа
                    XmlDocument dataToSend = new XmlDocument();
                    // Malformed XML throws here and is reported by the catch, so nothing is sent.
                    dataToSend.LoadXml(rtResultResponse.Text);

                    SMEV.SetDataResponseData(request, SMEV.ReadXmlStringtoAny(dataToSend));

                    XmlNamespaceManager nsmanager = new XmlNamespaceManager(dataToSend.NameTable);
                    nsmanager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

                    //отправляем запрос
                    IMessageMetadata sent = SMEV.SendResponse(client, request, null,
                        dataToSend.CreateElement("ds",
                        "Signature",
                        nsmanager.LookupNamespace("ds")), out _);

                    // Only a non-null result counts as "Ок"; a null result shows "Пусто".
                    if (sent != null)
                    {
                        MessageBox.Show("Ок", "SendResponse");
                    }
                    else
                    {
                        MessageBox.Show("Пусто", "=(");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetExceptionFullInfo());
                }
            }
        }

        /// <summary>
        /// Sends a rejection response with code NO_DATA and text "Сведения не найдены" instead of a
        /// data payload. It uses the same format and identifier boxes as btnsendresponse_Click.
        /// </summary>
        private void btnUnsatisfied_Click(object sender, EventArgs e)
        {
            using (SmevSession session = new SmevSession(cbType.Text))
            {
                try
                {
                    ISMEVMessageExchangePortTypeClient client = session.Client;

                    //создаем объект с данными
                    ISenderProvidedResponseData request = session.GetSenderProvidedResponseData();

                    //устанавливаем поля:
                    SMEV.SetDataMessageDataCode(request, cbResponseFormats.Text);

                    string Timestamp = SMEV.GetCurDateTimeMSK().ToString();
                    SMEV.SetDataTimestamp(request, Timestamp);

                    SMEV.SetDataIdentifier(request, mtbResponserIdentifier.Text);

                    //ставим признак ошибки RejectCode с описанием
                    SMEV.SetRequestRejected(request, session.CreateRequestRejected());
                    // The code and text are set through GetRequestRejected on the object that
                    // SetRequestRejected attached, so these lines must stay after that call.
                    SMEV.GetRequestRejected(request).RejectCode = VCLib.Smev.Interfaces.RejectCode.NO_DATA;
                    SMEV.GetRequestRejected(request).RejectText = "Сведения не найдены";

                    //формирование данных запроса
                    XmlDocument dataToSend = new XmlDocument();

                    // The document is left empty here; its only other use is as the factory for
                    // the Signature element.
                    SMEV.SetDataResponseData(request, SMEV.ReadXmlStringtoAny(dataToSend));

                    XmlNamespaceManager nsmanager = new XmlNamespaceManager(dataToSend.NameTable);
                    nsmanager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

                    //отправляем запрос
                    IMessageMetadata sent = SMEV.SendResponse(client, request, null,
                        dataToSend.CreateElement("ds",
                        "Signature",
                        nsmanager.LookupNamespace("ds")), out _);

                    if (sent != null)
                    {
                        MessageBox.Show("Ок", "SendResponse");
                    }
                    else
                    {
                        MessageBox.Show("Пусто", "=(");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetExceptionFullInfo());
                }
            }
        }
    }
}
