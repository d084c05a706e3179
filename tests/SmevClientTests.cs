/*
 * Tests the SMEV client window by driving a live MainForm through its controls and reading back
 * text boxes and the texts of the modal dialogs each click opens. The helpers follow one message's
 * path: Send queues a request and returns its MessageID, Receive gets that request and
 * acknowledges it and returns its ReplyTo, Answer replies to that ReplyTo with a response or a
 * refusal, and GetResponse fetches what came back. Receive and Answer parse values out of text
 * that earlier clicks wrote, so the helpers must run in this order.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SmevClient;
using Xunit;

namespace Smev.Tests {
    /// <summary>
    /// The test window, each test on a SMEV type (cbType) of its own, so on messages of its own.
    /// </summary>
    public class SmevClientTests : IDisposable {
        const string RequestXml = "<Request xmlns=\"urn://test\"><INN>7707083893</INN></Request>";
        const string ResponseXml = "<Response xmlns=\"urn://test\"><Name>Org</Name></Response>";

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets a fresh form,
        /// and Dispose closes it.
        /// </summary>
        readonly MainForm form = new MainForm();

        public SmevClientTests() {
            form.Show();
            Ui.Get<ComboBox>( form, "cbType" ).Text = Guid.NewGuid().ToString();
        }

        public void Dispose() => form.Dispose();

        string Text( string name ) => Ui.Get<Control>( form, name ).Text;

        void Type( string name, string text ) => Ui.Get<Control>( form, name ).Text = text;

        /// <summary>
        /// Takes the rest of the line after "name = " or "name: ", and returns an empty string when
        /// nothing matches. For example, "Status: requestIsQueued" gives "requestIsQueued". The
        /// name is an unanchored pattern, so "ID" also matches the end of "MessageID", and the
        /// first match wins.
        /// </summary>
        static string Field( string text, string name ) => Regex.Match( text, name + @"(?: =|:) (.*)" ).Groups[1].Value;

        /// <summary>
        /// Returns the text of every modal dialog the click opened, in order, and closes each one
        /// with the given answer.
        /// </summary>
        string[] Click( string button, DialogResult answer = DialogResult.OK ) => Ui.Answer( () => Ui.Click( form, button ), answer ).ToArray();

        /// <summary>
        /// Sends a request of the code; its MessageID.
        /// </summary>
        string Send( string code, bool attachment = false ) {
            Type( "cbFormats", code );
            Type( "tbGetSignedMessage", RequestXml );
            Ui.Get<CheckBox>( form, "cbAttachments" ).Checked = attachment;
            // A successful send opens no dialog, so any dialog here fails the test.
            Assert.Empty( Click( "btnAckRequest" ) );
            return Field( Text( "tbAckRequestAnswer" ), "MessageID" );
        }

        /// <summary>
        /// Gets the request of the code and acknowledges it; its ReplyTo.
        /// </summary>
        string Receive( string code ) {
            Type( "cbCodes", code );
            // The dialogs from getting the request are closed with OK and not checked.
            Click( "btnSendRequest" );
            // Copies the MessageId from the console into the acknowledgement box, because the
            // request's id is only known once it has been received.
            Type( "mtbAckTargetMessageId", Field( Text( "tbConsole" ), "MessageId" ) );
            Assert.Equal( new[] { "Ок" }, Click( "btnAcknowledge" ) );
            return Field( Text( "tbConsole" ), "ReplyTo" );
        }

        /// <summary>
        /// The button decides what is sent back: btnsendresponse sends ResponseXml and
        /// btnunsatisfied sends a refusal.
        /// </summary>
        void Answer( string code, string replyTo, string button ) {
            Type( "cbResponseFormats", code );
            Type( "mtbResponserIdentifier", replyTo );
            Type( "rtResultResponse", ResponseXml );
            Assert.Equal( new[] { "Ок" }, Click( button ) );
        }

        /// <summary>
        /// An empty result means no dialog opened and the response was written to
        /// tbGetResponseResult.
        /// </summary>
        string[] GetResponse( string code ) {
            Type( "cbResponseCode", code );
            return Click( "btnGetResponse" );
        }

        [Fact]
        public void Sending_a_request_shows_what_SMEV_queued_and_bad_XML_an_error() {
            var messageId = Send( "INN", attachment: true );

            var answer = Text( "tbAckRequestAnswer" );
            Assert.Matches( "^[0-9a-f-]{36}$", messageId );
            // Both the echoed id and the queue status are checked in one tuple comparison.
            Assert.Equal( (messageId, "requestIsQueued"), (Field( answer, "ID" ), Field( answer, "Status" )) );
            Assert.True( DateTime.TryParse( Field( answer, "Timestamp" ), out _ ) );

            // The unclosed element is malformed XML, so the send must fail with exactly one dialog
            // naming the exception type.
            Type( "tbGetSignedMessage", "<Request>" );
            Assert.Contains( "System.Xml.XmlException", Click( "btnAckRequest" ).Single() );
        }

        [Fact]
        public void Getting_a_request_shows_it_and_saves_its_attachment_under_its_id() {
            var saved = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) ).FullName;
            // An SNILS request is queued first, so getting INN has to pass over it to reach the
            // INN request.
            Send( "SNILS" );
            var messageId = Send( "INN", attachment: true );
            Type( "cbCodes", "INN" );

            // The message box is answered Yes, and every other dialog (here the folder browser) is
            // answered with the temporary folder. That is why two texts are recorded.
            var shown = Ui.Answer( () => Ui.Click( form, "btnSendRequest" ), d => d.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : Ui.Choose( d, saved ) );

            var console = Text( "tbConsole" );
            Assert.Equal( new[] { "В пакете присутствует вложение. Сохранить на диск?", "Browse For Folder" }, shown );
            Assert.Equal( (messageId, "REQUEST"), (Field( console, "MessageId" ), Field( console, "MessageType" )) );
            Assert.Matches( "^[0-9a-f-]{36}$", Field( console, "ReplyTo" ) );
            Assert.Contains( "FileName: test.txt  Size:0.03 Kb", console );
            Assert.EndsWith( "XML:\n" + RequestXml, console );
            // Exactly one file must be saved, and its name must begin with the request's MessageID
            // and an underscore.
            var file = Directory.GetFiles( saved ).Single();
            Assert.StartsWith( messageId + "_", Path.GetFileName( file ) );
            Assert.Equal( "Тестовое вложение", File.ReadAllText( file ) );
            Directory.Delete( saved, true );

            // No request of this code is queued, so the only dialog is the one saying the queue is
            // empty.
            Type( "cbCodes", "OTHER" );
            Assert.Equal( new[] { "Пусто" }, Click( "btnSendRequest" ) );
        }

        [Fact]
        public void Acknowledging_a_request_takes_it_off_the_queue_and_an_unknown_id_is_an_error() {
            Send( "INN" );

            Receive( "INN" );

            // The acknowledged request is gone, so getting again finds nothing, and acknowledging
            // the same id again reports an error.
            Assert.Equal( new[] { "Пусто" }, Click( "btnSendRequest" ) );
            Assert.Contains( "нет сообщения с MessageID", Click( "btnAcknowledge" ).Single() );
        }

        [Fact]
        public void A_response_reaches_the_consumer_as_XML() {
            Send( "INN" );

            // Receive runs first and supplies the ReplyTo that the response is addressed to.
            Answer( "INN", Receive( "INN" ), "btnsendresponse" );

            Assert.Empty( GetResponse( "INN" ) );
            Assert.Equal( "XML:\n" + ResponseXml, Text( "tbGetResponseResult" ) );
        }

        [Fact]
        public void A_refusal_reaches_the_consumer_as_NO_DATA() {
            Send( "SNILS" );

            Answer( "SNILS", Receive( "SNILS" ), "btnunsatisfied" );

            Assert.Empty( GetResponse( "SNILS" ) );
            Assert.Equal( "NO_DATA: Сведения не найдены", Text( "tbGetResponseResult" ) );
        }

        [Fact]
        public void Getting_a_response_gives_the_oldest_of_its_code_or_says_empty() {
            Send( "INN" );
            var first = Receive( "INN" );
            Send( "INN" );
            // The second request is refused before the first one is answered, so the refusal is
            // the older of the two responses. The assertions below show that getting INN returns
            // the refusal, and that asking for SNILS returns the empty-queue dialog.
            Answer( "INN", Receive( "INN" ), "btnunsatisfied" );
            Answer( "INN", first, "btnsendresponse" );

            Assert.Equal( new[] { "Пусто" }, GetResponse( "SNILS" ) );
            Assert.Empty( GetResponse( "INN" ) );
            Assert.Equal( "NO_DATA: Сведения не найдены", Text( "tbGetResponseResult" ) );
        }

        [Fact]
        public void Acknowledging_a_response_by_its_request_id_takes_it_off_the_queue() {
            var messageId = Send( "INN" );
            Answer( "INN", Receive( "INN" ), "btnsendresponse" );

            Type( "cbResponseCode", "INN" );
            // A response is acknowledged by the MessageID of the request it answers, not by an id
            // of its own.
            Type( "mtbReqMessageID", messageId );
            Assert.Equal( new[] { "Ок" }, Click( "btnAcknowledgeResponse" ) );

            Assert.Equal( new[] { "Пусто" }, GetResponse( "INN" ) );
        }

        [Fact]
        public void Signing_certificates_shows_those_of_the_personal_store() {
            // a self-signed certificate "CN=SMEV test", valid for a hundred years
            using var certificate = new X509Certificate2( Convert.FromBase64String(
                "MIICBjCCAW+gAwIBAgIUat9tmR+3rB1V695u0oR9XvLeJ/wwDQYJKoZIhvcNAQELBQAwFDESMBAGA1UEAwwJU01FViB0ZXN0MCAXDTI2MTIxMDE0NTIxNloYDzIxMjYxMTE2MTQ1MjE2WjAUMRIwEAYDVQQDDAlTTUVWIHRlc3QwgZ8wDQYJKoZIhvcNAQEBBQADgY0AMIGJAoGBANrZJTtdsFCRy+EsQ0mP0W3u63tig852mHE2tRd6oYltMiQStuGdlhXkox0gVd0jD5PzEESci1Bixa1FGLDI7WuztryCHMD8afXJ8J1GeGnWkyrze9TEeSKl2kkdmO25EUzfKhRWezR60GZQtUCXYRh0Jnv5XVHMb41wzqFFPFWfAgMBAAGjUzBRMB0GA1UdDgQWBBQvfB2oxjVtgef5LBl8U/e1/+fTozAfBgNVHSMEGDAWgBQvfB2oxjVtgef5LBl8U/e1/+fTozAPBgNVHRMBAf8EBTADAQH/MA0GCSqGSIb3DQEBCwUAA4GBABS0pnWnAtKqsRqP0dEbZwok2X+N5YdGfXrJk+PUCWlJ9WJX5jcNhV3FZRENtnnPsVDLciGZzQM22sIszJe8i1/FpbypnDM+/0f/xmlWs4JjZImJM5XQEeWH7ZNQRIu3X3Rf2dfdzPGg2bv/3gIo0Uto47H0Y3I4yUyjts/WwCn3" ) );
            // The certificate goes into the current user's personal store for the duration of the
            // click. The finally block removes it even when the assertion fails.
            using var store = new X509Store( StoreName.My, StoreLocation.CurrentUser );
            store.Open( OpenFlags.ReadWrite );
            store.Add( certificate );
            try {
                var shown = Click( "btnSignatureCert" ).Single();

                // Each certificate is listed as its subject followed by a "Thumbprint:" line.
                Assert.Contains( "CN=SMEV test\nThumbprint: " + certificate.Thumbprint, shown );
            }
            finally {
                store.Remove( certificate );
            }
        }
    }
}
