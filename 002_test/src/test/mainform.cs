/*
 * Declares MainForm's controls and lays them out. There is a version combo box cbType with items
 * 1.1, 1.2 and 1.3 and a default text of 1.3, a certificates button, and four tab pages for
 * sending a request, receiving a request, answering, and receiving a response. Each action
 * button's Click is wired to its handler in the other part of the class, and those handlers read
 * these controls. Layout is suspended while controls are added and resumed at the end.
 */
namespace SmevClient
{
    public partial class MainForm
    {
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSendRequest;
        private System.Windows.Forms.TextBox mtbServiceTarget;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mtbRequestDestination;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbCodes;
        private System.Windows.Forms.Button btnSignatureCert;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox mtbAckTargetMessageId;
        private System.Windows.Forms.TabControl tabLab;
        private System.Windows.Forms.TabPage tabGetRequest;
        private System.Windows.Forms.TabPage tabSendRequest;
        private System.Windows.Forms.ComboBox cbFormats;
        private System.Windows.Forms.Button btnAcknowledge;
        private System.Windows.Forms.Label ack;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RichTextBox tbGetSignedMessage;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RichTextBox tbAckRequestAnswer;
        private System.Windows.Forms.TabPage tabGetResult;
        private System.Windows.Forms.ComboBox cbResponseCode;
        private System.Windows.Forms.TextBox mtbReqMessageID;
        private System.Windows.Forms.TextBox mtbGetResponse;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnunsatisfied;
        private System.Windows.Forms.Button btnsendresponse;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox mtbResponseDestination;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox tbGetResponseResult;
        private System.Windows.Forms.TabPage tabSendResponse;
        private System.Windows.Forms.Button btnGetResponse;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox rtResultResponse;
        private System.Windows.Forms.ComboBox cbResponseFormats;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox mtbResponserIdentifier;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RichTextBox tbConsole;
        private System.Windows.Forms.CheckBox cbAttachments;
        private System.Windows.Forms.Button btnAckRequest;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Every handler passes this box's text, not its selected index, to SmevSession, so a typed
        /// value is used as well.
        /// </summary>
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Button btnAcknowledgeResponse;

        /// <summary>
        /// Disposes the container only when called through Dispose() rather than from a finalizer,
        /// then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls, sets their positions, sizes and texts, and attaches the Click
        /// handlers; the constructor calls it once.
        /// </summary>
        private void InitializeComponent()
        {
            this.label22 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.btnSignatureCert = new System.Windows.Forms.Button();
            this.tabLab = new System.Windows.Forms.TabControl();
            this.tabSendRequest = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFormats = new System.Windows.Forms.ComboBox();
            this.cbAttachments = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbGetSignedMessage = new System.Windows.Forms.RichTextBox();
            this.btnAckRequest = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.tbAckRequestAnswer = new System.Windows.Forms.RichTextBox();
            this.tabGetRequest = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCodes = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mtbRequestDestination = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.mtbServiceTarget = new System.Windows.Forms.TextBox();
            this.btnSendRequest = new System.Windows.Forms.Button();
            this.tbConsole = new System.Windows.Forms.RichTextBox();
            this.ack = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.mtbAckTargetMessageId = new System.Windows.Forms.TextBox();
            this.btnAcknowledge = new System.Windows.Forms.Button();
            this.tabSendResponse = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.cbResponseFormats = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.mtbResponserIdentifier = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rtResultResponse = new System.Windows.Forms.RichTextBox();
            this.btnsendresponse = new System.Windows.Forms.Button();
            this.btnunsatisfied = new System.Windows.Forms.Button();
            this.tabGetResult = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.cbResponseCode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.mtbResponseDestination = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.mtbGetResponse = new System.Windows.Forms.TextBox();
            this.btnGetResponse = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbGetResponseResult = new System.Windows.Forms.RichTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.mtbReqMessageID = new System.Windows.Forms.TextBox();
            this.btnAcknowledgeResponse = new System.Windows.Forms.Button();
            this.tabLab.SuspendLayout();
            this.tabSendRequest.SuspendLayout();
            this.tabGetRequest.SuspendLayout();
            this.tabSendResponse.SuspendLayout();
            this.tabGetResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabLab
            // 
            this.tabLab.Controls.Add(this.tabSendRequest);
            this.tabLab.Controls.Add(this.tabGetRequest);
            this.tabLab.Controls.Add(this.tabSendResponse);
            this.tabLab.Controls.Add(this.tabGetResult);
            this.tabLab.Location = new System.Drawing.Point(12, 45);
            this.tabLab.Name = "tabLab";
            this.tabLab.SelectedIndex = 0;
            this.tabLab.Size = new System.Drawing.Size(740, 500);
            this.tabLab.TabIndex = 3;
            // 
            // tabSendRequest
            // 
            this.tabSendRequest.Controls.Add(this.label5);
            this.tabSendRequest.Controls.Add(this.cbFormats);
            this.tabSendRequest.Controls.Add(this.cbAttachments);
            this.tabSendRequest.Controls.Add(this.label11);
            this.tabSendRequest.Controls.Add(this.tbGetSignedMessage);
            this.tabSendRequest.Controls.Add(this.btnAckRequest);
            this.tabSendRequest.Controls.Add(this.label12);
            this.tabSendRequest.Controls.Add(this.tbAckRequestAnswer);
            this.tabSendRequest.Location = new System.Drawing.Point(4, 22);
            this.tabSendRequest.Name = "tabSendRequest";
            this.tabSendRequest.Size = new System.Drawing.Size(732, 474);
            this.tabSendRequest.TabIndex = 0;
            this.tabSendRequest.Text = "Отправить запрос";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 15);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Вид сведений";
            // 
            // cbFormats
            // 
            this.cbFormats.Items.AddRange(new object[] {
            "INN",
            "SNILS"});
            this.cbFormats.Location = new System.Drawing.Point(130, 12);
            this.cbFormats.Name = "cbFormats";
            this.cbFormats.Size = new System.Drawing.Size(200, 21);
            this.cbFormats.TabIndex = 1;
            // 
            // cbAttachments
            // 
            this.cbAttachments.Location = new System.Drawing.Point(350, 12);
            this.cbAttachments.Name = "cbAttachments";
            this.cbAttachments.Size = new System.Drawing.Size(200, 24);
            this.cbAttachments.TabIndex = 2;
            this.cbAttachments.Text = "Тестовое вложение";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 45);
            this.label11.Name = "label11";
            this.label11.TabIndex = 3;
            this.label11.Text = "XML запроса";
            // 
            // tbGetSignedMessage
            // 
            this.tbGetSignedMessage.Location = new System.Drawing.Point(10, 65);
            this.tbGetSignedMessage.Name = "tbGetSignedMessage";
            this.tbGetSignedMessage.Size = new System.Drawing.Size(712, 200);
            this.tbGetSignedMessage.TabIndex = 4;
            // 
            // btnAckRequest
            // 
            this.btnAckRequest.Location = new System.Drawing.Point(10, 275);
            this.btnAckRequest.Name = "btnAckRequest";
            this.btnAckRequest.Size = new System.Drawing.Size(160, 23);
            this.btnAckRequest.TabIndex = 5;
            this.btnAckRequest.Text = "Отправить запрос";
            this.btnAckRequest.Click += new System.EventHandler(this.btnAckRequest_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 310);
            this.label12.Name = "label12";
            this.label12.TabIndex = 6;
            this.label12.Text = "Ответ СМЭВ";
            // 
            // tbAckRequestAnswer
            // 
            this.tbAckRequestAnswer.Location = new System.Drawing.Point(10, 330);
            this.tbAckRequestAnswer.Name = "tbAckRequestAnswer";
            this.tbAckRequestAnswer.Size = new System.Drawing.Size(712, 120);
            this.tbAckRequestAnswer.TabIndex = 7;
            // 
            // tabGetRequest
            // 
            this.tabGetRequest.Controls.Add(this.label1);
            this.tabGetRequest.Controls.Add(this.cbCodes);
            this.tabGetRequest.Controls.Add(this.label2);
            this.tabGetRequest.Controls.Add(this.mtbRequestDestination);
            this.tabGetRequest.Controls.Add(this.label10);
            this.tabGetRequest.Controls.Add(this.mtbServiceTarget);
            this.tabGetRequest.Controls.Add(this.btnSendRequest);
            this.tabGetRequest.Controls.Add(this.tbConsole);
            this.tabGetRequest.Controls.Add(this.ack);
            this.tabGetRequest.Controls.Add(this.label8);
            this.tabGetRequest.Controls.Add(this.mtbAckTargetMessageId);
            this.tabGetRequest.Controls.Add(this.btnAcknowledge);
            this.tabGetRequest.Location = new System.Drawing.Point(4, 22);
            this.tabGetRequest.Name = "tabGetRequest";
            this.tabGetRequest.Size = new System.Drawing.Size(732, 474);
            this.tabGetRequest.TabIndex = 1;
            this.tabGetRequest.Text = "Получить запрос";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Код сервиса";
            // 
            // cbCodes
            // 
            this.cbCodes.Items.AddRange(new object[] {
            "INN",
            "SNILS"});
            this.cbCodes.Location = new System.Drawing.Point(130, 12);
            this.cbCodes.Name = "cbCodes";
            this.cbCodes.Size = new System.Drawing.Size(200, 21);
            this.cbCodes.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 45);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Получатель";
            // 
            // mtbRequestDestination
            // 
            this.mtbRequestDestination.Location = new System.Drawing.Point(130, 42);
            this.mtbRequestDestination.Name = "mtbRequestDestination";
            this.mtbRequestDestination.Size = new System.Drawing.Size(200, 20);
            this.mtbRequestDestination.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(350, 45);
            this.label10.Name = "label10";
            this.label10.TabIndex = 4;
            this.label10.Text = "Цель сервиса";
            // 
            // mtbServiceTarget
            // 
            this.mtbServiceTarget.Location = new System.Drawing.Point(450, 42);
            this.mtbServiceTarget.Name = "mtbServiceTarget";
            this.mtbServiceTarget.Size = new System.Drawing.Size(200, 20);
            this.mtbServiceTarget.TabIndex = 5;
            // 
            // btnSendRequest
            // 
            this.btnSendRequest.Location = new System.Drawing.Point(10, 75);
            this.btnSendRequest.Name = "btnSendRequest";
            this.btnSendRequest.Size = new System.Drawing.Size(160, 23);
            this.btnSendRequest.TabIndex = 6;
            this.btnSendRequest.Text = "Получить запрос";
            this.btnSendRequest.Click += new System.EventHandler(this.btnSendRequest_Click);
            // 
            // tbConsole
            // 
            this.tbConsole.Location = new System.Drawing.Point(10, 105);
            this.tbConsole.Name = "tbConsole";
            this.tbConsole.Size = new System.Drawing.Size(712, 300);
            this.tbConsole.TabIndex = 7;
            // 
            // ack
            // 
            this.ack.AutoSize = true;
            this.ack.Location = new System.Drawing.Point(10, 420);
            this.ack.Name = "ack";
            this.ack.TabIndex = 8;
            this.ack.Text = "Подтвердить получение";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(170, 420);
            this.label8.Name = "label8";
            this.label8.TabIndex = 9;
            this.label8.Text = "MessageId";
            // 
            // mtbAckTargetMessageId
            // 
            this.mtbAckTargetMessageId.Location = new System.Drawing.Point(240, 417);
            this.mtbAckTargetMessageId.Name = "mtbAckTargetMessageId";
            this.mtbAckTargetMessageId.Size = new System.Drawing.Size(300, 20);
            this.mtbAckTargetMessageId.TabIndex = 10;
            // 
            // btnAcknowledge
            // 
            this.btnAcknowledge.Location = new System.Drawing.Point(550, 415);
            this.btnAcknowledge.Name = "btnAcknowledge";
            this.btnAcknowledge.Size = new System.Drawing.Size(120, 23);
            this.btnAcknowledge.TabIndex = 11;
            this.btnAcknowledge.Text = "Подтвердить";
            this.btnAcknowledge.Click += new System.EventHandler(this.btnAcknowledge_Click);
            // 
            // tabSendResponse
            // 
            this.tabSendResponse.Controls.Add(this.label6);
            this.tabSendResponse.Controls.Add(this.cbResponseFormats);
            this.tabSendResponse.Controls.Add(this.label9);
            this.tabSendResponse.Controls.Add(this.mtbResponserIdentifier);
            this.tabSendResponse.Controls.Add(this.label4);
            this.tabSendResponse.Controls.Add(this.rtResultResponse);
            this.tabSendResponse.Controls.Add(this.btnsendresponse);
            this.tabSendResponse.Controls.Add(this.btnunsatisfied);
            this.tabSendResponse.Location = new System.Drawing.Point(4, 22);
            this.tabSendResponse.Name = "tabSendResponse";
            this.tabSendResponse.Size = new System.Drawing.Size(732, 474);
            this.tabSendResponse.TabIndex = 2;
            this.tabSendResponse.Text = "Ответить";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 15);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "Вид сведений";
            // 
            // cbResponseFormats
            // 
            this.cbResponseFormats.Items.AddRange(new object[] {
            "INN",
            "SNILS"});
            this.cbResponseFormats.Location = new System.Drawing.Point(130, 12);
            this.cbResponseFormats.Name = "cbResponseFormats";
            this.cbResponseFormats.Size = new System.Drawing.Size(200, 21);
            this.cbResponseFormats.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 45);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            this.label9.Text = "Идентификатор (ReplyTo)";
            // 
            // mtbResponserIdentifier
            // 
            this.mtbResponserIdentifier.Location = new System.Drawing.Point(170, 42);
            this.mtbResponserIdentifier.Name = "mtbResponserIdentifier";
            this.mtbResponserIdentifier.Size = new System.Drawing.Size(400, 20);
            this.mtbResponserIdentifier.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 75);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "XML ответа";
            // 
            // rtResultResponse
            // 
            this.rtResultResponse.Location = new System.Drawing.Point(10, 95);
            this.rtResultResponse.Name = "rtResultResponse";
            this.rtResultResponse.Size = new System.Drawing.Size(712, 300);
            this.rtResultResponse.TabIndex = 5;
            // 
            // btnsendresponse
            // 
            this.btnsendresponse.Location = new System.Drawing.Point(10, 405);
            this.btnsendresponse.Name = "btnsendresponse";
            this.btnsendresponse.Size = new System.Drawing.Size(160, 23);
            this.btnsendresponse.TabIndex = 6;
            this.btnsendresponse.Text = "Отправить ответ";
            this.btnsendresponse.Click += new System.EventHandler(this.btnsendresponse_Click);
            // 
            // btnunsatisfied
            // 
            this.btnunsatisfied.Location = new System.Drawing.Point(180, 405);
            this.btnunsatisfied.Name = "btnunsatisfied";
            this.btnunsatisfied.Size = new System.Drawing.Size(220, 23);
            this.btnunsatisfied.TabIndex = 7;
            this.btnunsatisfied.Text = "Отказать: сведения не найдены";
            this.btnunsatisfied.Click += new System.EventHandler(this.btnUnsatisfied_Click);
            // 
            // tabGetResult
            // 
            this.tabGetResult.Controls.Add(this.label14);
            this.tabGetResult.Controls.Add(this.cbResponseCode);
            this.tabGetResult.Controls.Add(this.label15);
            this.tabGetResult.Controls.Add(this.mtbResponseDestination);
            this.tabGetResult.Controls.Add(this.label16);
            this.tabGetResult.Controls.Add(this.mtbGetResponse);
            this.tabGetResult.Controls.Add(this.btnGetResponse);
            this.tabGetResult.Controls.Add(this.label3);
            this.tabGetResult.Controls.Add(this.tbGetResponseResult);
            this.tabGetResult.Controls.Add(this.label17);
            this.tabGetResult.Controls.Add(this.mtbReqMessageID);
            this.tabGetResult.Controls.Add(this.btnAcknowledgeResponse);
            this.tabGetResult.Location = new System.Drawing.Point(4, 22);
            this.tabGetResult.Name = "tabGetResult";
            this.tabGetResult.Size = new System.Drawing.Size(732, 474);
            this.tabGetResult.TabIndex = 3;
            this.tabGetResult.Text = "Получить ответ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 15);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Код сервиса";
            // 
            // cbResponseCode
            // 
            this.cbResponseCode.Items.AddRange(new object[] {
            "INN",
            "SNILS"});
            this.cbResponseCode.Location = new System.Drawing.Point(130, 12);
            this.cbResponseCode.Name = "cbResponseCode";
            this.cbResponseCode.Size = new System.Drawing.Size(200, 21);
            this.cbResponseCode.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 45);
            this.label15.Name = "label15";
            this.label15.TabIndex = 2;
            this.label15.Text = "Получатель";
            // 
            // mtbResponseDestination
            // 
            this.mtbResponseDestination.Location = new System.Drawing.Point(130, 42);
            this.mtbResponseDestination.Name = "mtbResponseDestination";
            this.mtbResponseDestination.Size = new System.Drawing.Size(200, 20);
            this.mtbResponseDestination.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(350, 45);
            this.label16.Name = "label16";
            this.label16.TabIndex = 4;
            this.label16.Text = "Цель сервиса";
            // 
            // mtbGetResponse
            // 
            this.mtbGetResponse.Location = new System.Drawing.Point(450, 42);
            this.mtbGetResponse.Name = "mtbGetResponse";
            this.mtbGetResponse.Size = new System.Drawing.Size(200, 20);
            this.mtbGetResponse.TabIndex = 5;
            // 
            // btnGetResponse
            // 
            this.btnGetResponse.Location = new System.Drawing.Point(10, 75);
            this.btnGetResponse.Name = "btnGetResponse";
            this.btnGetResponse.Size = new System.Drawing.Size(160, 23);
            this.btnGetResponse.TabIndex = 6;
            this.btnGetResponse.Text = "Получить ответ";
            this.btnGetResponse.Click += new System.EventHandler(this.btnGetResponse_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(180, 80);
            this.label3.Name = "label3";
            this.label3.TabIndex = 7;
            this.label3.Text = "Результат";
            // 
            // tbGetResponseResult
            // 
            this.tbGetResponseResult.Location = new System.Drawing.Point(10, 105);
            this.tbGetResponseResult.Name = "tbGetResponseResult";
            this.tbGetResponseResult.Size = new System.Drawing.Size(712, 300);
            this.tbGetResponseResult.TabIndex = 8;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 420);
            this.label17.Name = "label17";
            this.label17.TabIndex = 9;
            this.label17.Text = "MessageID";
            // 
            // mtbReqMessageID
            // 
            this.mtbReqMessageID.Location = new System.Drawing.Point(130, 417);
            this.mtbReqMessageID.Name = "mtbReqMessageID";
            this.mtbReqMessageID.Size = new System.Drawing.Size(300, 20);
            this.mtbReqMessageID.TabIndex = 10;
            // 
            // btnAcknowledgeResponse
            // 
            this.btnAcknowledgeResponse.Location = new System.Drawing.Point(440, 415);
            this.btnAcknowledgeResponse.Name = "btnAcknowledgeResponse";
            this.btnAcknowledgeResponse.Size = new System.Drawing.Size(120, 23);
            this.btnAcknowledgeResponse.TabIndex = 11;
            this.btnAcknowledgeResponse.Text = "Подтвердить";
            this.btnAcknowledgeResponse.Click += new System.EventHandler(this.btnAcknowledgeResponse_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 15);
            this.label22.Name = "label22";
            this.label22.TabIndex = 0;
            this.label22.Text = "Версия СМЭВ";
            // 
            // cbType
            // 
            this.cbType.Items.AddRange(new object[] {
            "1.1",
            "1.2",
            "1.3"});
            this.cbType.Location = new System.Drawing.Point(100, 12);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(80, 21);
            this.cbType.TabIndex = 1;
            this.cbType.Text = "1.3";
            // 
            // btnSignatureCert
            // 
            this.btnSignatureCert.Location = new System.Drawing.Point(560, 10);
            this.btnSignatureCert.Name = "btnSignatureCert";
            this.btnSignatureCert.Size = new System.Drawing.Size(190, 23);
            this.btnSignatureCert.TabIndex = 2;
            this.btnSignatureCert.Text = "Сертификаты подписи";
            this.btnSignatureCert.Click += new System.EventHandler(this.btnSignatureCert_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 557);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.btnSignatureCert);
            this.Controls.Add(this.tabLab);
            this.Name = "MainForm";
            this.Text = "Тест обмена СМЭВ";
            this.tabLab.ResumeLayout(false);
            this.tabSendRequest.ResumeLayout(false);
            this.tabSendRequest.PerformLayout();
            this.tabGetRequest.ResumeLayout(false);
            this.tabGetRequest.PerformLayout();
            this.tabSendResponse.ResumeLayout(false);
            this.tabSendResponse.PerformLayout();
            this.tabGetResult.ResumeLayout(false);
            this.tabGetResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
