namespace SmevClient
{
    public partial class MainForm
    {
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
        private System.Windows.Forms.TabPage tabLessThen20;
        private System.Windows.Forms.TabPage tabMoreThen20;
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
        private System.Windows.Forms.ComboBox cbType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
