/*
 * Edits the service's settings in a Windows Forms dialog. On load it reads SMEVService.exe.Config
 * from the working directory, copying appSettings values into smevConfig and the controls, and
 * consumer and provider entries into two list views whose items carry their QueueConfig in Tag.
 * Selecting a list item writes the edit boxes back into the previously shown entry before showing
 * the new one, so curConsLVI and curProvLVI name the entry the boxes currently belong to.
 * ApplySettings flushes the shown entries the same way and rebuilds the appSettings, Consumers and
 * Providers sections. It then updates two endpoint addresses, saves the XML and writes the same
 * data as appsettings.json; Apply and OK both call it, and OK closes only when it returns true.
 */
namespace Configurator {
    using Newtonsoft.Json;
    using Smev.Server;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// The settings.
    /// </summary>
    public class Settings : Form {

        /// <summary>
        /// The smev config.
        /// </summary>
        SmevConfig smevConfig = new();

        /// <summary>
        /// The consumers list.
        /// </summary>
        public List<QueueConfig> ConsumersList = [];

        /// <summary>
        /// The providers list.
        /// </summary>
        public List<QueueConfig> ProvidersList = [];

        /// <summary>
        /// The cons l v i.
        /// </summary>
        private ListViewItem? curConsLVI;

        /// <summary>
        /// The prov l v i.
        /// </summary>
        private ListViewItem? curProvLVI;

        /// <summary>
        /// The components.
        /// </summary>
        private IContainer? components;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label1;
        private Button Applybutton;
        private Button OKbutton;
        private Button Cancelbutton;

        /// <summary>
        /// The time out text box.
        /// </summary>
        private TextBox TimeOuttextBox;
        private Label label11;
        private TextBox ErrortextBox;
        private Label label10;
        private TextBox OutputtextBox;
        private Label label9;
        private TextBox InputtextBox;
        private Label label8;
        private TextBox ThumbprinttextBox;
        private Label label6;
        /// <summary>
        /// Index 0 stands for the store value CurrentUser and index 1 for LocalMachine, both when
        /// loading and when saving; the item texts the user sees are not the values written to the
        /// file.
        /// </summary>
        private ComboBox StorecomboBox;
        private Button SelectInputbutton;
        private Button SelectOutputbutton;
        private Button SelectErrorbutton;
        private ListView ConsumerlistView;
        private TextBox ConsRespVidtextBox;
        private TextBox ConsVidtextBox;
        private TextBox ConsTimeOuttextBox;
        private TextBox ConsNamespaceURItextBox;
        private Label label13;
        private Label label12;
        private TextBox ConsOutputtextBox;
        private TextBox ConsPrefixtextBox;
        private Label label14;
        private Label label16;
        private Label label15;
        private Label label17;
        private Button ConsOutputbutton;
        private Button ConsDelbutton;
        private Button ConsAddbutton;
        private ListView ProviderslistView;
        private Button ProvOutputbutton;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label23;
        private TextBox ProvOutputtextBox;
        private TextBox ProvPrefixtextBox;
        private TextBox ProvTimeOuttextBox;
        private TextBox ProvNamespaceURItextBox;
        private TextBox ProvVidtextBox;
        private Button ProvDelbutton;
        private Button ProvAddbutton;
        private TextBox ServAddrtextBox;
        private TextBox SMEVAddrtextBox;
        private Button SelectLogFolderButton;
        private TextBox LogtextBox;
        private Label label22;
        private Label label24;
        private Label label7;
        /// <summary>
        /// This box and ThreadsParseQuque hold integer settings: Settings_Load fills them only when
        /// the stored value parses as int, and ApplySettings stops with a message if their text
        /// does not parse.
        /// </summary>
        private TextBox WaitingParseQuque;
        private TextBox ThreadsParseQuque;
        /// <summary>
        /// Wired to SelectDbFileButton_Click, which picks a .db file rather than a folder; the
        /// chosen path ends up in the ConnectionString setting.
        /// </summary>
        private Button SelectDbfolderButton;
        private TextBox DbPath;
        private Label label25;
        /// <summary>
        /// Object serialized to appsettings.json; ApplySettings sets its ConsumersList,
        /// ProvidersList and SmevConfig just before writing, so it only holds meaningful data after
        /// a save.
        /// </summary>
        private Configuration config = new Configuration();

        /// <summary>
        /// Initializes a new instance of the <see cref="Settings"/> class.
        /// </summary>
        public Settings() {

            // Creates the controls and hooks up every handler, including Load, so Settings_Load
            // runs after construction when the form is first shown.
            InitializeComponent();
        }

        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Settings_Load( object sender, EventArgs e ) {
            // Any exception while reading the sections ends the load early and is shown with its
            // full text; controls and list items filled before the failure keep their values.
            try {

                var configXml = new XmlDocument();
                try {
                    // A relative path, so the file is looked up in the current working directory,
                    // the same place ApplySettings later saves it and writes appsettings.json.
                    configXml.Load( "SMEVService.exe.Config" );
                }
                catch ( Exception ) {
                    // The OK/Cancel result is not used; either way the load stops, the form stays
                    // open with empty controls, and smevConfig keeps its initial values.
                    MessageBox.Show( "Для загрузки настроек положите файл SMEVService.exe.Config в папку", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation );
                    return;
                }
                // The null-forgiving operator only quiets the compiler: a file without
                // configuration/appSettings makes the loop below throw, which the outer catch
                // reports.
                var appSettingsXml = configXml.SelectSingleNode( "configuration/appSettings" )!;


                // Each add element is matched by its key attribute and unknown keys are skipped;
                // comment nodes are filtered out because they carry no attributes to look up.
                foreach ( XmlNode node in appSettingsXml.ChildNodes ) {
                    if ( node.NodeType != XmlNodeType.Comment ) {
                        var keyAttr = node.Attributes.GetNamedItem( "key" );
                        var valueAttr = node.Attributes.GetNamedItem( "value" );
                        if ( keyAttr != null ) {
                            // Each known key sets both the smevConfig property and its control, so
                            // at the end of loading the in-memory values match what the form
                            // shows.
                            switch ( keyAttr.Value ) {

                                case "ConsumerSigningStore": {
                                        smevConfig.ConsumerSigningStore = valueAttr.Value;
                                        // Only the exact strings CurrentUser and LocalMachine
                                        // select a combo item; any other value leaves the combo at
                                        // no selection while smevConfig still holds the raw value.
                                        if ( valueAttr.Value == "CurrentUser" ) {
                                            StorecomboBox.SelectedIndex = 0;
                                        }
                                        else if ( valueAttr.Value == "LocalMachine" ) {
                                            StorecomboBox.SelectedIndex = 1;
                                        }

                                        break;
                                    }
                                case "ConsumerSigningThumbprint": {
                                        smevConfig.ConsumerSigningThumbprint = valueAttr.Value;
                                        ThumbprinttextBox.Text = valueAttr.Value;
                                        break;
                                    }


                                case "InputPath": {
                                        smevConfig.InputPath = valueAttr.Value;
                                        InputtextBox.Text = valueAttr.Value;
                                        break;
                                    }
                                case "OutputPath": {
                                        smevConfig.OutputPath = valueAttr.Value;
                                        OutputtextBox.Text = valueAttr.Value;
                                        break;
                                    }

                                case "ErrorsPath": {
                                        smevConfig.ErrorsPath = valueAttr.Value;
                                        ErrortextBox.Text = valueAttr.Value;
                                        break;
                                    }
                                case "FolderTimeOut": {
                                        // A value that does not parse as int is ignored:
                                        // FolderTimeOut keeps its initial value and the text box
                                        // stays empty. For example value 30 sets both to 30, while
                                        // value abc sets neither.
                                        if ( int.TryParse( valueAttr?.Value, out var i ) ) {
                                            smevConfig.FolderTimeOut = i;
                                            TimeOuttextBox.Text = valueAttr.Value;
                                        }
                                        break;
                                    }
                                case "LogPath": {
                                        smevConfig.LogPath = valueAttr.Value;
                                        LogtextBox.Text = valueAttr.Value;
                                        break;
                                    }
                                case "ConnectionString": {
                                        smevConfig.ConnectionString = valueAttr.Value;
                                        DbPath.Text = valueAttr.Value;
                                        break;
                                    }
                                // Same integer rule as FolderTimeOut: only a parsable value
                                // reaches smevConfig and the text box.
                                case "WaitingParseQuque":
                                    if ( int.TryParse( valueAttr?.Value, out var w ) ) {
                                        smevConfig.WaitingParseQuque = w;
                                        WaitingParseQuque.Text = valueAttr.Value;
                                    }
                                    break;
                                case "ThreadsParseQuque":
                                    if ( int.TryParse( valueAttr?.Value, out var t ) ) {
                                        smevConfig.ThreadsParseQuque = t;
                                        ThreadsParseQuque.Text = valueAttr.Value;
                                    }
                                    break;
                                // These two flags have no control on this form; they go only into
                                // smevConfig, which ApplySettings passes on when it rebuilds
                                // appSettings.
                                case "IsLongerStorage":
                                    if ( bool.TryParse( valueAttr?.Value, out var bt ) ) {
                                        smevConfig.IsLongerStorage = bt;
                                    }
                                    break;
                                case "StoreXMLContent":
                                    if ( bool.TryParse( valueAttr?.Value, out var bs ) ) {
                                        smevConfig.StoreXMLContent = bs;
                                    }
                                    break;

                            }
                        }
                    }
                }
                // Each child of Consumers becomes one QueueConfig and one list item, in file
                // order; child nodes without attributes, such as comments, are skipped.
                var consumers = configXml.SelectSingleNode( "configuration/Smev.Server/Consumers" );
                if ( consumers != null ) {
                    foreach ( XmlNode conNode in consumers?.ChildNodes ) {
                        if ( conNode.Attributes != null ) {
                            // Missing attributes become null through the ?. chain instead of
                            // throwing, so a partial entry still loads.
                            QueueConfig queue = new QueueConfig() {
                                RequestRoot = conNode.Attributes?.GetNamedItem( "RequestRoot" )?.Value,
                                ResponseRoot = conNode.Attributes?.GetNamedItem( "ResponseRoot" )?.Value,
                                NamespaceURI = conNode.Attributes?.GetNamedItem( "NamespaceURI" )?.Value,
                                TimeOut = conNode.Attributes?.GetNamedItem( "TimeOut" )?.Value,
                                OutputPath = conNode.Attributes?.GetNamedItem( "OutputPath" )?.Value,
                            };
                            queue.ReplyTemplate = conNode.Attributes?.GetNamedItem( "ReplyTemplate" )?.Value;
                            queue.Name = conNode.Attributes?.GetNamedItem( "Name" )?.Value;
                            queue.MessageStatePath = conNode.Attributes?.GetNamedItem( "MessageStatePath" )?.Value;
                            // Defaults apply only when the attribute is absent: prefix Request_
                            // and version 3.1.1. An attribute present with an empty value keeps
                            // the empty string.
                            if ( conNode.Attributes?.GetNamedItem( "FilePrefix" ) == null ) {
                                queue.FilePrefix = "Request_";
                            }
                            else {
                                queue.FilePrefix = conNode.Attributes?.GetNamedItem( "FilePrefix" )!.Value;
                            }
                            if ( conNode.Attributes?.GetNamedItem( "Version" ) == null ) {
                                queue.Version = "3.1.1";
                            }
                            else {
                                queue.Version = conNode.Attributes?.GetNamedItem( "Version" )?.Value;
                            }
                            // The list text comes from QueueConfig.ToString and the object itself
                            // rides in Tag; both selection handlers and ApplySettings cast Tag
                            // back to QueueConfig, so every item must carry one.
                            ConsumerlistView.Items.Add( queue.ToString()
                            ).Tag = queue;
                        }
                    }
                }

                // Providers are read exactly like consumers, with the same attributes and the same
                // Request_ and 3.1.1 defaults.
                var providers = configXml.SelectSingleNode( "configuration/Smev.Server/Providers" );
                if ( providers != null ) {
                    foreach ( XmlNode provNode in providers.ChildNodes ) {
                        if ( provNode.Attributes != null ) {
                            QueueConfig queue = new QueueConfig() {
                                RequestRoot = provNode.Attributes?.GetNamedItem( "RequestRoot" )?.Value,
                                ResponseRoot = provNode.Attributes?.GetNamedItem( "ResponseRoot" )?.Value,
                                NamespaceURI = provNode.Attributes?.GetNamedItem( "NamespaceURI" )?.Value,
                                TimeOut = provNode.Attributes?.GetNamedItem( "TimeOut" )?.Value,
                                OutputPath = provNode.Attributes?.GetNamedItem( "OutputPath" )?.Value,
                            };
                            queue.ReplyTemplate = provNode.Attributes?.GetNamedItem( "ReplyTemplate" )?.Value;
                            queue.Name = provNode.Attributes?.GetNamedItem( "Name" )?.Value;
                            queue.MessageStatePath = provNode.Attributes?.GetNamedItem( "MessageStatePath" )?.Value;
                            if ( provNode.Attributes?.GetNamedItem( "FilePrefix" ) == null ) {
                                queue.FilePrefix = "Request_";
                            }
                            else {
                                queue.FilePrefix = provNode.Attributes?.GetNamedItem( "FilePrefix" )!.Value;
                            }
                            if ( provNode.Attributes?.GetNamedItem( "Version" ) == null ) {
                                queue.Version = "3.1.1";
                            }
                            else {
                                queue.Version = provNode.Attributes?.GetNamedItem( "Version" )?.Value;
                            }

                            ProviderslistView.Items.Add( queue.ToString()
                            ).Tag = queue;
                        }
                    }
                }

                // Only the first matching client endpoint is read; ApplySettings updates that same
                // first node, so any further endpoints are neither shown nor changed.
                var smevAddr = configXml.SelectSingleNode( "configuration/system.serviceModel/client/endpoint" );
                if ( smevAddr != null ) {
                    SMEVAddrtextBox.Text = smevAddr.Attributes.GetNamedItem( "address" )?.Value;
                }

                // Likewise only the first base address of the first service host is shown and
                // later updated.
                var service = configXml.SelectSingleNode( "configuration/system.serviceModel/services/service/host/baseAddresses/add" );
                if ( service != null ) {
                    ServAddrtextBox.Text = service.Attributes.GetNamedItem( "baseAddress" )?.Value;
                }
            }
            catch ( Exception ex ) {
                // Shows the full exception text, stack trace included, under the title Ошибка.
                MessageBox.Show( ex.ToString(), "Ошибка" );
            }
        }

        /// <summary>
        /// The select input button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void SelectInputbutton_Click( object sender, EventArgs e ) {
            // Opens the browser at the current path only when that text names an existing folder;
            // cancelling leaves the text unchanged. The other folder buttons follow this same
            // pattern for their own boxes.
            var d = new FolderBrowserDialog();
            d.ShowNewFolderButton = true;
            if ( Directory.Exists( InputtextBox.Text ) ) {
                d.SelectedPath = InputtextBox.Text;
            }
            var result = d.ShowDialog();

            if ( result == DialogResult.OK ) {
                InputtextBox.Text = d.SelectedPath;
            }
        }

        /// <summary>
        /// The output button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Outputbutton_Click( object sender, EventArgs e ) {
            var d = new FolderBrowserDialog();
            d.ShowNewFolderButton = true;
            if ( Directory.Exists( OutputtextBox.Text ) ) {
                d.SelectedPath = OutputtextBox.Text;
            }
            var result = d.ShowDialog();

            if ( result == DialogResult.OK ) {
                OutputtextBox.Text = d.SelectedPath;
            }
        }

        /// <summary>
        /// The select error button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void SelectErrorbutton_Click( object sender, EventArgs e ) {
            var d = new FolderBrowserDialog();
            d.ShowNewFolderButton = true;
            if ( Directory.Exists( ErrortextBox.Text ) ) {
                d.SelectedPath = ErrortextBox.Text;
            }
            var result = d.ShowDialog();

            if ( result == DialogResult.OK ) {
                ErrortextBox.Text = d.SelectedPath;
            }
        }

        /// <summary>
        /// The cons outputbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ConsOutputbutton_Click( object sender, EventArgs e ) {
            // The chosen folder only changes the text box; it reaches the consumer's QueueConfig
            // when the entry is flushed on the next selection change or in ApplySettings.
            var d = new FolderBrowserDialog();
            d.ShowNewFolderButton = true;
            if ( Directory.Exists( ConsOutputtextBox.Text ) ) {
                d.SelectedPath = ConsOutputtextBox.Text;
            }
            var result = d.ShowDialog();

            if ( result == DialogResult.OK ) {
                ConsOutputtextBox.Text = d.SelectedPath;
            }
        }

        /// <summary>
        /// The prov outputbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ProvOutputbutton_Click( object sender, EventArgs e ) {
            // As with the consumer folder, the path reaches the provider's QueueConfig only when
            // the entry is flushed.
            var d = new FolderBrowserDialog();
            d.ShowNewFolderButton = true;
            if ( Directory.Exists( ProvOutputtextBox.Text ) ) {
                d.SelectedPath = ProvOutputtextBox.Text;
            }
            var result = d.ShowDialog();

            if ( result == DialogResult.OK ) {
                ProvOutputtextBox.Text = d.SelectedPath;
            }
        }

        /// <summary>
        /// The consumerlist view_ item selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ConsumerlistView_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e ) {
            // ItemSelectionChanged fires once for the item losing selection and once for the item
            // gaining it. Switching from A to B: the first call flushes the boxes into A and
            // reloads A, the second flushes them into A again and loads B, so A's edits are kept.
            if ( e != null ) {
                QueueConfig queueConfig = null!;
                // Flush step: the boxes still show the entry that was current, so they are written
                // back into its QueueConfig before being overwritten, and the list text is rebuilt
                // from the updated object.
                if ( curConsLVI != null ) {
                    queueConfig = ( QueueConfig ) curConsLVI.Tag;
                    queueConfig.RequestRoot = ConsVidtextBox.Text;
                    queueConfig.ResponseRoot = ConsRespVidtextBox.Text;
                    queueConfig.NamespaceURI = ConsNamespaceURItextBox.Text;
                    queueConfig.TimeOut = ConsTimeOuttextBox.Text;
                    queueConfig.FilePrefix = ConsPrefixtextBox.Text;
                    queueConfig.OutputPath = ConsOutputtextBox.Text;

                    curConsLVI.Text = queueConfig.ToString();
                }

                // Load step: shows the fields of the item the event reports and makes it the
                // current entry for the next flush.
                queueConfig = ( QueueConfig ) e.Item.Tag;
                ConsVidtextBox.Text = queueConfig.RequestRoot;
                ConsRespVidtextBox.Text = queueConfig.ResponseRoot;
                ConsNamespaceURItextBox.Text = queueConfig.NamespaceURI;
                ConsTimeOuttextBox.Text = queueConfig.TimeOut;
                ConsPrefixtextBox.Text = queueConfig.FilePrefix;
                ConsOutputtextBox.Text = queueConfig.OutputPath;

                curConsLVI = e.Item;
            }
        }

        /// <summary>
        /// The cons addbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ConsAddbutton_Click( object sender, EventArgs e ) {
            // A new entry is built from a freshly constructed QueueConfig, not through the
            // load-time Request_ and 3.1.1 defaults; it is listed but not selected, so its boxes
            // appear only after the user clicks it.
            var queueConfig = new QueueConfig();
            ConsumerlistView.Items.Add( queueConfig.ToString() ).Tag = queueConfig;
        }

        /// <summary>
        /// The cons delbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ConsDelbutton_Click( object sender, EventArgs e ) {

            // Removes the current entry and blanks its boxes. curConsLVI keeps pointing at the
            // removed item, so a later flush writes into an object that is no longer listed and
            // does not affect what ApplySettings saves.
            if ( curConsLVI != null ) {
                ConsumerlistView.Items.Remove( curConsLVI );
                ConsVidtextBox.Text = string.Empty;
                ConsRespVidtextBox.Text = string.Empty;
                ConsNamespaceURItextBox.Text = string.Empty;
                ConsTimeOuttextBox.Text = string.Empty;
                ConsPrefixtextBox.Text = string.Empty;
                ConsOutputtextBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// The providerslist view_ item selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ProviderslistView_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e ) {
            // Same flush-then-load cycle as the consumer list but over five fields; providers have
            // no response box, so ResponseRoot keeps whatever was loaded from the file.
            if ( e != null ) {
                QueueConfig queueConfig = null;
                if ( curProvLVI != null ) {
                    queueConfig = ( QueueConfig ) curProvLVI.Tag;
                    queueConfig.RequestRoot = ProvVidtextBox.Text;
                    queueConfig.NamespaceURI = ProvNamespaceURItextBox.Text;
                    queueConfig.TimeOut = ProvTimeOuttextBox.Text;
                    queueConfig.FilePrefix = ProvPrefixtextBox.Text;
                    queueConfig.OutputPath = ProvOutputtextBox.Text;
                    curProvLVI.Text = queueConfig.ToString();
                }

                queueConfig = ( QueueConfig ) e.Item.Tag;
                ProvVidtextBox.Text = queueConfig.RequestRoot;
                ProvNamespaceURItextBox.Text = queueConfig.NamespaceURI;
                ProvTimeOuttextBox.Text = queueConfig.TimeOut;
                ProvPrefixtextBox.Text = queueConfig.FilePrefix;
                ProvOutputtextBox.Text = queueConfig.OutputPath;

                curProvLVI = e.Item;
            }
        }

        /// <summary>
        /// The prov delbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ProvDelbutton_Click( object sender, EventArgs e ) {

            // Works like consumer removal: the list item goes and the five provider boxes are
            // blanked, while curProvLVI still refers to the removed item.
            if ( curProvLVI != null ) {
                ProviderslistView.Items.Remove( curProvLVI );
                ProvVidtextBox.Text = string.Empty;
                ProvNamespaceURItextBox.Text = string.Empty;
                ProvTimeOuttextBox.Text = string.Empty;
                ProvPrefixtextBox.Text = string.Empty;
                ProvOutputtextBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// The prov addbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ProvAddbutton_Click( object sender, EventArgs e ) {
            // Same as adding a consumer: a fresh QueueConfig is listed and not selected.
            var queueConfig = new QueueConfig();
            ProviderslistView.Items.Add( queueConfig.ToString() ).Tag = queueConfig;
        }

        /// <summary>
        /// The cancelbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Cancelbutton_Click( object sender, EventArgs e ) {
            // Closes only after confirmation; nothing is written, so any edits since the last
            // Apply are dropped.
            if ( MessageBox.Show( "Закрыть не сохранив последние изменения?", "Внимание", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk ) == DialogResult.OK ) {
                Close();
            }
        }

        /// <summary>
        /// The applybutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Applybutton_Click( object sender, EventArgs e ) {
            // The form stays open whatever the outcome; ApplySettings reports failures itself.
            ApplySettings();
        }

        /// <summary>
        /// The okbutton click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OKbutton_Click( object sender, EventArgs e ) {
            // Closes only on success, so a validation message or an exception leaves the form open
            // for correction.
            if ( ApplySettings() ) {
                Close();
            }
        }

        /// <summary>
        /// The apply settings.
        /// </summary>
        /// <returns>Whether the settings were written.</returns>
        private bool ApplySettings() {


            try {
                // Edits reach a QueueConfig only when the selection changes, so the shown consumer
                // and provider are flushed first; without this the entry edited last would be
                // saved with its old values.
                if ( this.curConsLVI != null ) {
                    QueueConfig queueConfig = ( QueueConfig ) this.curConsLVI.Tag;
                    queueConfig.RequestRoot = ConsVidtextBox.Text;
                    queueConfig.ResponseRoot = ConsRespVidtextBox.Text;
                    queueConfig.NamespaceURI = ConsNamespaceURItextBox.Text;
                    queueConfig.TimeOut = ConsTimeOuttextBox.Text;
                    queueConfig.FilePrefix = ConsPrefixtextBox.Text;
                    queueConfig.OutputPath = ConsOutputtextBox.Text;

                    this.curConsLVI.Text = queueConfig.ToString();
                }
                if ( this.curProvLVI != null ) {
                    QueueConfig queueConfig = ( QueueConfig ) this.curProvLVI.Tag;
                    queueConfig.RequestRoot = ProvVidtextBox.Text;
                    queueConfig.NamespaceURI = ProvNamespaceURItextBox.Text;
                    queueConfig.TimeOut = ProvTimeOuttextBox.Text;
                    queueConfig.FilePrefix = ProvPrefixtextBox.Text;
                    queueConfig.OutputPath = ProvOutputtextBox.Text;

                    this.curProvLVI.Text = queueConfig.ToString();
                }

                // Loads the existing file so that sections this form does not rebuild keep their
                // content; a missing or zero-length file gives a fresh document whose only content
                // is a configuration root.
                XmlDocument configXml = new();
                FileInfo configFile = new FileInfo( "SMEVService.exe.Config" );
                if ( configFile.Exists && configFile.Length > 0 ) {
                    configXml.Load( configFile.FullName );
                }
                else if ( configXml.SelectSingleNode( "configuration" ) == null ) {
                    this.CreateNode( configXml, "configuration", "" );
                }


                //Секция appSettings
                var appSettingsXml = configXml.SelectSingleNode( "configuration/appSettings" );
                if ( appSettingsXml == null ) {
                    // CreateNode returns the new appSettings element added under configuration.
                    appSettingsXml = this.CreateNode( configXml, "configuration", "appSettings" )!;
                }
                // RemoveAll drops every child and attribute, so the section ends up holding
                // exactly the add elements built from the returned keys below.
                appSettingsXml.RemoveAll();

                // The public properties of smevConfig and smevConfig itself are passed to
                // UpdateOrCreateAppSetting; the key/value collection it returns decides which add
                // elements get written.
                var props = smevConfig.GetType().GetProperties();
                var newAppSettings = DocumentExtensions.UpdateOrCreateAppSetting( configXml, props, "appSettings", smevConfig );


          
                // Keys are snapshotted with ToList so the loop can assign newAppSettings[key]
                // without iterating the live key collection.
                foreach ( var key in newAppSettings.Keys.ToList() ) {
                    if ( key != null ) {
                        // Each element first takes the collected value; the switch then replaces
                        // it with the control's value for keys this form edits, and every other
                        // key keeps the collected value.
                        XmlElement elem = configXml.CreateElement( "add" );
                        elem.SetAttribute( "key", key );
                        elem.SetAttribute( "value", newAppSettings[key] );
                        switch ( key ) {
                            case "ConsumerSigningStore":
                                // When nothing is selected the index is -1, matching neither
                                // branch, so the collected value is written unchanged.
                                if ( StorecomboBox.SelectedIndex == 0 ) {
                                    smevConfig.ConsumerSigningStore = "CurrentUser";
                                    newAppSettings[key] = "CurrentUser";
                                    elem.SetAttribute( "value", newAppSettings[key] );
                                }
                                else if ( StorecomboBox.SelectedIndex == 1 ) {
                                    smevConfig.ConsumerSigningStore = "LocalMachine";
                                    newAppSettings[key] = "LocalMachine";
                                    elem.SetAttribute( "value", newAppSettings[key] );
                                }
                                break;
                            case "ConsumerSigningThumbprint":
                                smevConfig.ConsumerSigningThumbprint = ThumbprinttextBox.Text;
                                newAppSettings[key] = ThumbprinttextBox.Text;
                                elem.SetAttribute( "value", newAppSettings[key] );
                                break;

                            case "InputPath":
                                smevConfig.InputPath = InputtextBox.Text;
                                newAppSettings[key] = InputtextBox.Text;
                                elem.SetAttribute( "value", newAppSettings[key] );
                                break;
                            case "OutputPath":
                                smevConfig.OutputPath = OutputtextBox.Text;
                                newAppSettings[key] = OutputtextBox.Text;
                                elem.SetAttribute( "value", newAppSettings[key] );
                                break;

                            case "ErrorsPath":
                                smevConfig.ErrorsPath = ErrortextBox.Text;
                                newAppSettings[key] = ErrortextBox.Text;
                                elem.SetAttribute( "value", newAppSettings[key] );
                                break;
                            case "FolderTimeOut":
                                // Failing validation returns false before either file is written,
                                // since both writes happen at the end. For example 15 sets
                                // FolderTimeOut to 15, while an empty box shows the message and
                                // stops the save, with smevConfig already changed for keys handled
                                // earlier.
                                if ( int.TryParse( TimeOuttextBox.Text, out var i ) ) {
                                    smevConfig.FolderTimeOut = i;
                                    newAppSettings[key] = TimeOuttextBox.Text;
                                    elem.SetAttribute( "value", newAppSettings[key] );
                                }
                                else {
                                    MessageBox.Show( "Введите число в поле таймаут обращений" );
                                    return false;
                                }
                                break;
                            case "LogPath":
                                smevConfig.LogPath = LogtextBox.Text;
                                newAppSettings[key] = LogtextBox.Text;
                                elem.SetAttribute( "value", newAppSettings[key] );
                                break;
                            case "ConnectionString":
                                smevConfig.ConnectionString = DbPath.Text;
                                newAppSettings[key] = DbPath.Text;
                                elem.SetAttribute( "value", newAppSettings[key] );
                                break;
                            case "WaitingParseQuque":
                                // The value written is the box text, not the parsed number:
                                // int.TryParse accepts surrounding spaces, so a box holding 7 with
                                // a trailing space passes and is stored with its space.
                                if ( int.TryParse( WaitingParseQuque.Text, out int waiting ) ) {
                                    smevConfig.WaitingParseQuque = waiting;
                                    newAppSettings[key] = WaitingParseQuque.Text;
                                    elem.SetAttribute( "value", newAppSettings[key] );
                                }
                                else {
                                    System.Windows.Forms.MessageBox.Show( "Введите число в поле Таймаут обращений \r\n за запросами(в минутах) " );
                                    return false;
                                }

                                break;
                            case "ThreadsParseQuque":
                                // Same rule for the thread count: a non-integer stops the save
                                // with its own message and returns false.
                                if ( int.TryParse( ThreadsParseQuque.Text, out int threads ) ) {
                                    smevConfig.ThreadsParseQuque = threads;
                                    newAppSettings[key] = ThreadsParseQuque.Text;
                                    elem.SetAttribute( "value", newAppSettings[key] );
                                }
                                else {
                                    System.Windows.Forms.MessageBox.Show( "Введите число в поле Количество потоков \r\n разгребающие очередь" );
                                    return false;
                                }

                                break;


                        }
                        // Elements are added in the order the keys come from the collection.
                        appSettingsXml.AppendChild( elem );
                    }

                }


                //Секция Consumers/Providers
                var consXml = configXml.SelectSingleNode( "configuration/Smev.Server/Consumers" );
                // CreateNode builds a missing configuration/Smev.Server path before adding
                // Consumers under it.
                if ( consXml == null ) {
                    consXml = this.CreateNode( configXml, "configuration/Smev.Server", "Consumers" );
                }
                // Both the XML section and ConsumersList are rebuilt from the list view, so list
                // order becomes file order and deleted entries disappear.
                consXml.RemoveAll();
                this.ConsumersList.Clear();

                foreach ( ListViewItem item in ConsumerlistView.Items ) {
                    QueueConfig queueConfig =
                        ( QueueConfig ) item.Tag;
                    XmlElement elem = configXml.CreateElement( "Consumer" );
                    consXml.AppendChild( elem );

                    // Only non-empty fields become attributes. An entry whose prefix box was
                    // cleared is written without FilePrefix, so the next load gives it Request_
                    // again; an empty Version likewise comes back as 3.1.1.
                    if ( !string.IsNullOrEmpty( queueConfig.RequestRoot ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "RequestRoot" );
                        attr.Value = queueConfig.RequestRoot;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.ResponseRoot ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "ResponseRoot" );
                        attr.Value = queueConfig.ResponseRoot;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.NamespaceURI ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "NamespaceURI" );
                        attr.Value = queueConfig.NamespaceURI;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.TimeOut ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "TimeOut" );
                        attr.Value = queueConfig.TimeOut;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.OutputPath ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "OutputPath" );
                        attr.Value = queueConfig.OutputPath;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.FilePrefix ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "FilePrefix" );
                        attr.Value = queueConfig.FilePrefix;
                        elem.Attributes.Append( attr );
                    }

                    if ( !string.IsNullOrEmpty( queueConfig.Version ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "Version" );
                        attr.Value = queueConfig.Version;
                        elem.Attributes.Append( attr );
                    }

                    if ( !string.IsNullOrEmpty( queueConfig.Name ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "Name" );
                        attr.Value = queueConfig.Name;
                        elem.Attributes.Append( attr );
                    }

                    if ( !string.IsNullOrEmpty( queueConfig.MessageStatePath ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "MessageStatePath" );
                        attr.Value = queueConfig.MessageStatePath;
                        elem.Attributes.Append( attr );
                    }

                    if ( !string.IsNullOrEmpty( queueConfig.ReplyTemplate ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "ReplyTemplate" );
                        attr.Value = queueConfig.ReplyTemplate;
                        elem.Attributes.Append( attr );
                    }

                    // The QueueConfig objects held in Tag are added to the list themselves, not
                    // copies.
                    ConsumersList.Add( queueConfig );
                }

                config.ConsumersList = ConsumersList;

                // Providers are rebuilt the same way, with Provider elements and the same
                // attributes as consumers.
                var provXml = configXml.SelectSingleNode( "configuration/Smev.Server/Providers" );
                if ( provXml == null ) {
                    provXml = this.CreateNode( configXml, "configuration/Smev.Server", "Providers" );
                }
                provXml.RemoveAll();
                this.ProvidersList.Clear();

                foreach ( ListViewItem item in ProviderslistView.Items ) {
                    QueueConfig queueConfig =
                        ( QueueConfig ) item.Tag;
                    XmlElement elem = configXml.CreateElement( "Provider" );
                    provXml.AppendChild( elem );

                    if ( !string.IsNullOrEmpty( queueConfig.RequestRoot ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "RequestRoot" );
                        attr.Value = queueConfig.RequestRoot;
                        elem.Attributes.Append( attr );
                    }
                    // ResponseRoot is written for providers too; it is the value loaded from the
                    // file, since no provider box edits it.
                    if ( !string.IsNullOrEmpty( queueConfig.ResponseRoot ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "ResponseRoot" );
                        attr.Value = queueConfig.ResponseRoot;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.NamespaceURI ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "NamespaceURI" );
                        attr.Value = queueConfig.NamespaceURI;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.TimeOut ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "TimeOut" );
                        attr.Value = queueConfig.TimeOut;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.OutputPath ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "OutputPath" );
                        attr.Value = queueConfig.OutputPath;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.FilePrefix ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "FilePrefix" );
                        attr.Value = queueConfig.FilePrefix;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.Version ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "Version" );
                        attr.Value = queueConfig.Version;
                        elem.Attributes.Append( attr );
                    }
                    if ( !string.IsNullOrEmpty( queueConfig.Name ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "Name" );
                        attr.Value = queueConfig.Name;
                        elem.Attributes.Append( attr );
                    }

                    if ( !string.IsNullOrEmpty( queueConfig.MessageStatePath ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "MessageStatePath" );
                        attr.Value = queueConfig.MessageStatePath;
                        elem.Attributes.Append( attr );
                    }

                    if ( !string.IsNullOrEmpty( queueConfig.ReplyTemplate ) ) {
                        XmlAttribute attr = configXml.CreateAttribute( "ReplyTemplate" );
                        attr.Value = queueConfig.ReplyTemplate;
                        elem.Attributes.Append( attr );
                    }

                    ProvidersList.Add( queueConfig );
                }

                config.ProvidersList = ProvidersList;

                //СМЭВ и сервис
                var smevXml = configXml.SelectSingleNode( "configuration/system.serviceModel/client/endpoint" );
                // Only an existing address attribute is updated; a missing endpoint or attribute
                // is not created, yet FtpAddress still takes the box text.
                if ( smevXml != null ) {
                    XmlAttribute smevAttr = ( XmlAttribute? ) smevXml.Attributes.GetNamedItem( "address" );
                    if ( smevAttr != null ) {
                        smevAttr.Value = SMEVAddrtextBox.Text;
                    }
                }
                this.smevConfig.FtpAddress = SMEVAddrtextBox.Text;

                var serviceXml = configXml.SelectSingleNode( "configuration/system.serviceModel/services/service/host/baseAddresses/add" );
                if ( serviceXml != null ) {
                    XmlAttribute serviceAttr = ( XmlAttribute? ) serviceXml.Attributes.GetNamedItem( "baseAddress" );
                    if ( serviceAttr != null ) {
                        serviceAttr.Value = ServAddrtextBox.Text;
                    }
                }
                // Host takes the box text whether or not the file had a base address to update.
                this.smevConfig.Host = ServAddrtextBox.Text;

                config.SmevConfig = smevConfig;



                // The XML is saved before the JSON; if writing appsettings.json then throws, the
                // catch returns false although the .config already holds the new values.
                configXml.Save( "SMEVService.exe.Config" );

                // запись в appsettings.json
                var appSettingsPath =  Path.Combine( Directory.GetCurrentDirectory(), "appsettings.json" );
                // The JSON root is one SMEVConfig property wrapping the whole Configuration
                // object, indented, and File.WriteAllText replaces any existing appsettings.json
                // in the current directory.
                var configStrings = JsonConvert.SerializeObject( new { SMEVConfig = config }, Newtonsoft.Json.Formatting.Indented );
                File.WriteAllText( appSettingsPath, configStrings );
                return true;
            }
            catch ( Exception ex ) {
                // Any exception, including a parse error in an existing malformed file, is shown
                // with its full text and reported as false so OK keeps the form open.
                MessageBox.Show( ex.ToString(), "Ошибка" );
                return false;
            }
        }

        /// <summary>
        /// The create node.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="child">The child.</param>
        /// <returns>The <see cref="XmlNode"/>.</returns>
        private XmlNode? CreateNode( XmlDocument doc, string parent, string child ) {
            // The parent path is built only when the whole XPath finds nothing; a single name such
            // as configuration is appended as the document's root element.
            if ( doc.SelectSingleNode( parent ) == null ) {
                var parentNodes = parent.Split( '/' );
                if ( parentNodes.Length == 1 ) {
                    var elem1 = doc.CreateElement( parentNodes[0] );
                    doc.AppendChild( elem1 );
                }
                else {
                    // Each segment is looked up by its bare name from the document. For
                    // configuration/Smev.Server with only configuration present, the first segment
                    // is found, the second is not, and Smev.Server is appended under the node
                    // found for configuration.
                    for ( var i = 0; i < parentNodes.Length; i++ ) {
                        if ( doc.SelectSingleNode( parentNodes[i] ) == null ) {
                            var parentNode = doc.SelectSingleNode( parentNodes[i - 1] );
                            var childElem = doc.CreateElement( parentNodes[i] );
                            parentNode.AppendChild( childElem );
                        }

                    }
                }

            }
            // An empty child means the caller only needs the parent to exist, as when creating the
            // configuration root.
            if ( string.IsNullOrEmpty( child ) ) {
                return doc.SelectSingleNode( parent );
            }

            // A child is appended even if one with that name already exists; callers reach this
            // only after their own lookup found none.
            var elem = doc.CreateElement( child );
            doc.SelectSingleNode( parent )!.AppendChild( elem );

            // Returns the first node matching parent/child, which is the element just added when
            // none existed before.
            return doc.SelectSingleNode( parent + "/" + child );
        }

        /// <summary>
        /// Same browse pattern as the other folder buttons, for the log directory.
        /// </summary>
        private void SelectLogFolderButton_Click(object sender, EventArgs e)
        {
            var d = new FolderBrowserDialog();
            d.ShowNewFolderButton = true;
            if (Directory.Exists(LogtextBox.Text))
            {
                d.SelectedPath = LogtextBox.Text;
            }
            var result = d.ShowDialog();

            if (result == DialogResult.OK)
            {
                LogtextBox.Text = d.SelectedPath;
            }
        }

        /// <summary>
        /// Pre-fills the dialog only when the box text names an existing directory, then stores the
        /// chosen file path, which ApplySettings saves unchanged as ConnectionString.
        /// </summary>
        private void SelectDbFileButton_Click(object sender, EventArgs e)
        {
            var filedialog = new OpenFileDialog();
            filedialog.Filter = "smev db|*.db";
            if (Directory.Exists(DbPath.Text))
            {
                filedialog.FileName = DbPath.Text;
            }
            var result = filedialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                DbPath.Text = filedialog.FileName;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            // InitializeComponent never assigns components, so this branch is skipped and the
            // controls are released through base.Dispose.
            if ( disposing && ( this.components != null ) ) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.SelectDbfolderButton = new System.Windows.Forms.Button();
            this.DbPath = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.WaitingParseQuque = new System.Windows.Forms.TextBox();
            this.ThreadsParseQuque = new System.Windows.Forms.TextBox();
            this.SelectLogFolderButton = new System.Windows.Forms.Button();
            this.LogtextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.SelectErrorbutton = new System.Windows.Forms.Button();
            this.SelectOutputbutton = new System.Windows.Forms.Button();
            this.SelectInputbutton = new System.Windows.Forms.Button();
            this.StorecomboBox = new System.Windows.Forms.ComboBox();
            this.TimeOuttextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ErrortextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.OutputtextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.InputtextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ThumbprinttextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ProvOutputbutton = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ProvOutputtextBox = new System.Windows.Forms.TextBox();
            this.ProvPrefixtextBox = new System.Windows.Forms.TextBox();
            this.ProvTimeOuttextBox = new System.Windows.Forms.TextBox();
            this.ProvNamespaceURItextBox = new System.Windows.Forms.TextBox();
            this.ProvVidtextBox = new System.Windows.Forms.TextBox();
            this.ProvDelbutton = new System.Windows.Forms.Button();
            this.ProvAddbutton = new System.Windows.Forms.Button();
            this.ConsDelbutton = new System.Windows.Forms.Button();
            this.ConsAddbutton = new System.Windows.Forms.Button();
            this.ProviderslistView = new System.Windows.Forms.ListView();
            this.ConsOutputbutton = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.ConsOutputtextBox = new System.Windows.Forms.TextBox();
            this.ConsPrefixtextBox = new System.Windows.Forms.TextBox();
            this.ConsTimeOuttextBox = new System.Windows.Forms.TextBox();
            this.ConsNamespaceURItextBox = new System.Windows.Forms.TextBox();
            this.ConsRespVidtextBox = new System.Windows.Forms.TextBox();
            this.ConsVidtextBox = new System.Windows.Forms.TextBox();
            this.ConsumerlistView = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ServAddrtextBox = new System.Windows.Forms.TextBox();
            this.SMEVAddrtextBox = new System.Windows.Forms.TextBox();
            this.Applybutton = new System.Windows.Forms.Button();
            this.OKbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "СМЭВ адрес";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Адрес сервиса";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Потребители";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 226);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Поставищики";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(670, 475);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.SelectDbfolderButton);
            this.tabPage1.Controls.Add(this.DbPath);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.WaitingParseQuque);
            this.tabPage1.Controls.Add(this.ThreadsParseQuque);
            this.tabPage1.Controls.Add(this.SelectLogFolderButton);
            this.tabPage1.Controls.Add(this.LogtextBox);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.SelectErrorbutton);
            this.tabPage1.Controls.Add(this.SelectOutputbutton);
            this.tabPage1.Controls.Add(this.SelectInputbutton);
            this.tabPage1.Controls.Add(this.StorecomboBox);
            this.tabPage1.Controls.Add(this.TimeOuttextBox);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.ErrortextBox);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.OutputtextBox);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.InputtextBox);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.ThumbprinttextBox);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(662, 449);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Параметры";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // SelectDbfolderButton
            // 
            this.SelectDbfolderButton.Location = new System.Drawing.Point(332, 317);
            this.SelectDbfolderButton.Name = "SelectDbfolderButton";
            this.SelectDbfolderButton.Size = new System.Drawing.Size(75, 23);
            this.SelectDbfolderButton.TabIndex = 28;
            this.SelectDbfolderButton.Text = "Обзор";
            this.SelectDbfolderButton.UseVisualStyleBackColor = true;
            this.SelectDbfolderButton.Click += new System.EventHandler(this.SelectDbFileButton_Click);
            // 
            // DbPath
            // 
            this.DbPath.Location = new System.Drawing.Point(149, 317);
            this.DbPath.Name = "DbPath";
            this.DbPath.Size = new System.Drawing.Size(177, 20);
            this.DbPath.TabIndex = 27;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(9, 317);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(84, 13);
            this.label25.TabIndex = 26;
            this.label25.Text = "Директория бд";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 249);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(137, 26);
            this.label24.TabIndex = 25;
            this.label24.Text = "Таймаут обращений \r\n за запросами(в минутах)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 281);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 26);
            this.label7.TabIndex = 24;
            this.label7.Text = "Количество потоков \r\n разгребающие очередь";
            // 
            // WaitingParseQuque
            // 
            this.WaitingParseQuque.Location = new System.Drawing.Point(149, 249);
            this.WaitingParseQuque.Name = "WaitingParseQuque";
            this.WaitingParseQuque.Size = new System.Drawing.Size(177, 20);
            this.WaitingParseQuque.TabIndex = 23;
            // 
            // ThreadsParseQuque
            // 
            this.ThreadsParseQuque.Location = new System.Drawing.Point(149, 287);
            this.ThreadsParseQuque.Name = "ThreadsParseQuque";
            this.ThreadsParseQuque.Size = new System.Drawing.Size(177, 20);
            this.ThreadsParseQuque.TabIndex = 22;
            // 
            // SelectLogFolderButton
            // 
            this.SelectLogFolderButton.Location = new System.Drawing.Point(328, 187);
            this.SelectLogFolderButton.Name = "SelectLogFolderButton";
            this.SelectLogFolderButton.Size = new System.Drawing.Size(75, 23);
            this.SelectLogFolderButton.TabIndex = 21;
            this.SelectLogFolderButton.Text = "Обзор";
            this.SelectLogFolderButton.UseVisualStyleBackColor = true;
            this.SelectLogFolderButton.Click += new System.EventHandler(this.SelectLogFolderButton_Click);
            // 
            // LogtextBox
            // 
            this.LogtextBox.Location = new System.Drawing.Point(149, 187);
            this.LogtextBox.Name = "LogtextBox";
            this.LogtextBox.Size = new System.Drawing.Size(177, 20);
            this.LogtextBox.TabIndex = 20;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 187);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(101, 13);
            this.label22.TabIndex = 19;
            this.label22.Text = "Директория логов";
            // 
            // SelectErrorbutton
            // 
            this.SelectErrorbutton.Location = new System.Drawing.Point(328, 154);
            this.SelectErrorbutton.Name = "SelectErrorbutton";
            this.SelectErrorbutton.Size = new System.Drawing.Size(75, 23);
            this.SelectErrorbutton.TabIndex = 18;
            this.SelectErrorbutton.Text = "Обзор";
            this.SelectErrorbutton.UseVisualStyleBackColor = true;
            this.SelectErrorbutton.Click += new System.EventHandler(this.SelectErrorbutton_Click);
            // 
            // SelectOutputbutton
            // 
            this.SelectOutputbutton.Location = new System.Drawing.Point(328, 117);
            this.SelectOutputbutton.Name = "SelectOutputbutton";
            this.SelectOutputbutton.Size = new System.Drawing.Size(75, 23);
            this.SelectOutputbutton.TabIndex = 17;
            this.SelectOutputbutton.Text = "Обзор";
            this.SelectOutputbutton.UseVisualStyleBackColor = true;
            this.SelectOutputbutton.Click += new System.EventHandler(this.Outputbutton_Click);
            // 
            // SelectInputbutton
            // 
            this.SelectInputbutton.Location = new System.Drawing.Point(328, 78);
            this.SelectInputbutton.Name = "SelectInputbutton";
            this.SelectInputbutton.Size = new System.Drawing.Size(75, 23);
            this.SelectInputbutton.TabIndex = 16;
            this.SelectInputbutton.Text = "Обзор";
            this.SelectInputbutton.UseVisualStyleBackColor = true;
            this.SelectInputbutton.Click += new System.EventHandler(this.SelectInputbutton_Click);
            // 
            // StorecomboBox
            // 
            this.StorecomboBox.FormattingEnabled = true;
            this.StorecomboBox.Items.AddRange(new object[] {
            "Current User",
            "Local Machine"});
            this.StorecomboBox.Location = new System.Drawing.Point(149, 18);
            this.StorecomboBox.Name = "StorecomboBox";
            this.StorecomboBox.Size = new System.Drawing.Size(177, 21);
            this.StorecomboBox.TabIndex = 14;
            // 
            // TimeOuttextBox
            // 
            this.TimeOuttextBox.Location = new System.Drawing.Point(149, 216);
            this.TimeOuttextBox.Name = "TimeOuttextBox";
            this.TimeOuttextBox.Size = new System.Drawing.Size(177, 20);
            this.TimeOuttextBox.TabIndex = 13;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 223);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Таймаут обращений";
            // 
            // ErrortextBox
            // 
            this.ErrortextBox.Location = new System.Drawing.Point(149, 154);
            this.ErrortextBox.Name = "ErrortextBox";
            this.ErrortextBox.Size = new System.Drawing.Size(177, 20);
            this.ErrortextBox.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 157);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Директория ошибок";
            // 
            // OutputtextBox
            // 
            this.OutputtextBox.Location = new System.Drawing.Point(149, 117);
            this.OutputtextBox.Name = "OutputtextBox";
            this.OutputtextBox.Size = new System.Drawing.Size(177, 20);
            this.OutputtextBox.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Директория ответов";
            // 
            // InputtextBox
            // 
            this.InputtextBox.Location = new System.Drawing.Point(149, 78);
            this.InputtextBox.Name = "InputtextBox";
            this.InputtextBox.Size = new System.Drawing.Size(177, 20);
            this.InputtextBox.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Директория чтения";
            // 
            // ThumbprinttextBox
            // 
            this.ThumbprinttextBox.Location = new System.Drawing.Point(149, 52);
            this.ThumbprinttextBox.Name = "ThumbprinttextBox";
            this.ThumbprinttextBox.Size = new System.Drawing.Size(254, 20);
            this.ThumbprinttextBox.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Thumbprint подписи";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Хранилище сертификата";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ProvOutputbutton);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.ProvOutputtextBox);
            this.tabPage2.Controls.Add(this.ProvPrefixtextBox);
            this.tabPage2.Controls.Add(this.ProvTimeOuttextBox);
            this.tabPage2.Controls.Add(this.ProvNamespaceURItextBox);
            this.tabPage2.Controls.Add(this.ProvVidtextBox);
            this.tabPage2.Controls.Add(this.ProvDelbutton);
            this.tabPage2.Controls.Add(this.ProvAddbutton);
            this.tabPage2.Controls.Add(this.ConsDelbutton);
            this.tabPage2.Controls.Add(this.ConsAddbutton);
            this.tabPage2.Controls.Add(this.ProviderslistView);
            this.tabPage2.Controls.Add(this.ConsOutputbutton);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.ConsOutputtextBox);
            this.tabPage2.Controls.Add(this.ConsPrefixtextBox);
            this.tabPage2.Controls.Add(this.ConsTimeOuttextBox);
            this.tabPage2.Controls.Add(this.ConsNamespaceURItextBox);
            this.tabPage2.Controls.Add(this.ConsRespVidtextBox);
            this.tabPage2.Controls.Add(this.ConsVidtextBox);
            this.tabPage2.Controls.Add(this.ConsumerlistView);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(662, 449);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Виды сведений";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ProvOutputbutton
            // 
            this.ProvOutputbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProvOutputbutton.Location = new System.Drawing.Point(565, 393);
            this.ProvOutputbutton.Name = "ProvOutputbutton";
            this.ProvOutputbutton.Size = new System.Drawing.Size(75, 23);
            this.ProvOutputbutton.TabIndex = 36;
            this.ProvOutputbutton.Text = "Обзор";
            this.ProvOutputbutton.UseVisualStyleBackColor = true;
            this.ProvOutputbutton.Click += new System.EventHandler(this.ProvOutputbutton_Click);
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(320, 379);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(108, 13);
            this.label18.TabIndex = 35;
            this.label18.Text = "Свой путь выгрузки";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(486, 335);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 13);
            this.label19.TabIndex = 34;
            this.label19.Text = "Префикс";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(320, 335);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 13);
            this.label20.TabIndex = 33;
            this.label20.Text = "Таймаут";
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(320, 295);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(193, 13);
            this.label21.TabIndex = 32;
            this.label21.Text = "Пространство имен (NamespaceURI)";
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(322, 247);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 13);
            this.label23.TabIndex = 30;
            this.label23.Text = "Вид сведений";
            // 
            // ProvOutputtextBox
            // 
            this.ProvOutputtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProvOutputtextBox.Location = new System.Drawing.Point(318, 395);
            this.ProvOutputtextBox.Name = "ProvOutputtextBox";
            this.ProvOutputtextBox.Size = new System.Drawing.Size(241, 20);
            this.ProvOutputtextBox.TabIndex = 29;
            // 
            // ProvPrefixtextBox
            // 
            this.ProvPrefixtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProvPrefixtextBox.Location = new System.Drawing.Point(484, 352);
            this.ProvPrefixtextBox.Name = "ProvPrefixtextBox";
            this.ProvPrefixtextBox.Size = new System.Drawing.Size(160, 20);
            this.ProvPrefixtextBox.TabIndex = 28;
            // 
            // ProvTimeOuttextBox
            // 
            this.ProvTimeOuttextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProvTimeOuttextBox.Location = new System.Drawing.Point(318, 352);
            this.ProvTimeOuttextBox.Name = "ProvTimeOuttextBox";
            this.ProvTimeOuttextBox.Size = new System.Drawing.Size(160, 20);
            this.ProvTimeOuttextBox.TabIndex = 27;
            // 
            // ProvNamespaceURItextBox
            // 
            this.ProvNamespaceURItextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProvNamespaceURItextBox.Location = new System.Drawing.Point(318, 311);
            this.ProvNamespaceURItextBox.Name = "ProvNamespaceURItextBox";
            this.ProvNamespaceURItextBox.Size = new System.Drawing.Size(326, 20);
            this.ProvNamespaceURItextBox.TabIndex = 26;
            // 
            // ProvVidtextBox
            // 
            this.ProvVidtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProvVidtextBox.Location = new System.Drawing.Point(318, 268);
            this.ProvVidtextBox.Name = "ProvVidtextBox";
            this.ProvVidtextBox.Size = new System.Drawing.Size(160, 20);
            this.ProvVidtextBox.TabIndex = 24;
            // 
            // ProvDelbutton
            // 
            this.ProvDelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProvDelbutton.Location = new System.Drawing.Point(241, 420);
            this.ProvDelbutton.Name = "ProvDelbutton";
            this.ProvDelbutton.Size = new System.Drawing.Size(75, 23);
            this.ProvDelbutton.TabIndex = 23;
            this.ProvDelbutton.Text = "Удалить";
            this.ProvDelbutton.UseVisualStyleBackColor = true;
            this.ProvDelbutton.Click += new System.EventHandler(this.ProvDelbutton_Click);
            // 
            // ProvAddbutton
            // 
            this.ProvAddbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProvAddbutton.Location = new System.Drawing.Point(153, 420);
            this.ProvAddbutton.Name = "ProvAddbutton";
            this.ProvAddbutton.Size = new System.Drawing.Size(75, 23);
            this.ProvAddbutton.TabIndex = 22;
            this.ProvAddbutton.Text = "Добавить";
            this.ProvAddbutton.UseVisualStyleBackColor = true;
            this.ProvAddbutton.Click += new System.EventHandler(this.ProvAddbutton_Click);
            // 
            // ConsDelbutton
            // 
            this.ConsDelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsDelbutton.Location = new System.Drawing.Point(241, 199);
            this.ConsDelbutton.Name = "ConsDelbutton";
            this.ConsDelbutton.Size = new System.Drawing.Size(75, 23);
            this.ConsDelbutton.TabIndex = 21;
            this.ConsDelbutton.Text = "Удалить";
            this.ConsDelbutton.UseVisualStyleBackColor = true;
            this.ConsDelbutton.Click += new System.EventHandler(this.ConsDelbutton_Click);
            // 
            // ConsAddbutton
            // 
            this.ConsAddbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsAddbutton.Location = new System.Drawing.Point(153, 199);
            this.ConsAddbutton.Name = "ConsAddbutton";
            this.ConsAddbutton.Size = new System.Drawing.Size(75, 23);
            this.ConsAddbutton.TabIndex = 20;
            this.ConsAddbutton.Text = "Добавить";
            this.ConsAddbutton.UseVisualStyleBackColor = true;
            this.ConsAddbutton.Click += new System.EventHandler(this.ConsAddbutton_Click);
            // 
            // ProviderslistView
            // 
            this.ProviderslistView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProviderslistView.HideSelection = false;
            this.ProviderslistView.Location = new System.Drawing.Point(11, 245);
            this.ProviderslistView.Name = "ProviderslistView";
            this.ProviderslistView.Size = new System.Drawing.Size(305, 171);
            this.ProviderslistView.TabIndex = 19;
            this.ProviderslistView.UseCompatibleStateImageBehavior = false;
            this.ProviderslistView.View = System.Windows.Forms.View.List;
            this.ProviderslistView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ProviderslistView_ItemSelectionChanged);
            // 
            // ConsOutputbutton
            // 
            this.ConsOutputbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsOutputbutton.Location = new System.Drawing.Point(565, 170);
            this.ConsOutputbutton.Name = "ConsOutputbutton";
            this.ConsOutputbutton.Size = new System.Drawing.Size(75, 23);
            this.ConsOutputbutton.TabIndex = 18;
            this.ConsOutputbutton.Text = "Обзор";
            this.ConsOutputbutton.UseVisualStyleBackColor = true;
            this.ConsOutputbutton.Click += new System.EventHandler(this.ConsOutputbutton_Click);
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(320, 156);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(108, 13);
            this.label17.TabIndex = 17;
            this.label17.Text = "Свой путь выгрузки";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(486, 112);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "Префикс";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(320, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Таймаут";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(320, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(193, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Пространство имен (NamespaceURI)";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(486, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(139, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Корневой элемент ответа";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(322, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Вид сведений";
            // 
            // ConsOutputtextBox
            // 
            this.ConsOutputtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsOutputtextBox.Location = new System.Drawing.Point(318, 172);
            this.ConsOutputtextBox.Name = "ConsOutputtextBox";
            this.ConsOutputtextBox.Size = new System.Drawing.Size(241, 20);
            this.ConsOutputtextBox.TabIndex = 11;
            // 
            // ConsPrefixtextBox
            // 
            this.ConsPrefixtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsPrefixtextBox.Location = new System.Drawing.Point(484, 129);
            this.ConsPrefixtextBox.Name = "ConsPrefixtextBox";
            this.ConsPrefixtextBox.Size = new System.Drawing.Size(160, 20);
            this.ConsPrefixtextBox.TabIndex = 10;
            // 
            // ConsTimeOuttextBox
            // 
            this.ConsTimeOuttextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsTimeOuttextBox.Location = new System.Drawing.Point(318, 129);
            this.ConsTimeOuttextBox.Name = "ConsTimeOuttextBox";
            this.ConsTimeOuttextBox.Size = new System.Drawing.Size(160, 20);
            this.ConsTimeOuttextBox.TabIndex = 9;
            // 
            // ConsNamespaceURItextBox
            // 
            this.ConsNamespaceURItextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsNamespaceURItextBox.Location = new System.Drawing.Point(318, 88);
            this.ConsNamespaceURItextBox.Name = "ConsNamespaceURItextBox";
            this.ConsNamespaceURItextBox.Size = new System.Drawing.Size(326, 20);
            this.ConsNamespaceURItextBox.TabIndex = 8;
            // 
            // ConsRespVidtextBox
            // 
            this.ConsRespVidtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsRespVidtextBox.Location = new System.Drawing.Point(484, 45);
            this.ConsRespVidtextBox.Name = "ConsRespVidtextBox";
            this.ConsRespVidtextBox.Size = new System.Drawing.Size(160, 20);
            this.ConsRespVidtextBox.TabIndex = 7;
            // 
            // ConsVidtextBox
            // 
            this.ConsVidtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsVidtextBox.Location = new System.Drawing.Point(318, 45);
            this.ConsVidtextBox.Name = "ConsVidtextBox";
            this.ConsVidtextBox.Size = new System.Drawing.Size(160, 20);
            this.ConsVidtextBox.TabIndex = 6;
            // 
            // ConsumerlistView
            // 
            this.ConsumerlistView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ConsumerlistView.HideSelection = false;
            this.ConsumerlistView.Location = new System.Drawing.Point(11, 24);
            this.ConsumerlistView.Name = "ConsumerlistView";
            this.ConsumerlistView.Size = new System.Drawing.Size(305, 169);
            this.ConsumerlistView.TabIndex = 5;
            this.ConsumerlistView.UseCompatibleStateImageBehavior = false;
            this.ConsumerlistView.View = System.Windows.Forms.View.List;
            this.ConsumerlistView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ConsumerlistView_ItemSelectionChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ServAddrtextBox);
            this.tabPage3.Controls.Add(this.SMEVAddrtextBox);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(662, 449);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Сервисы";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ServAddrtextBox
            // 
            this.ServAddrtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ServAddrtextBox.Location = new System.Drawing.Point(11, 81);
            this.ServAddrtextBox.Name = "ServAddrtextBox";
            this.ServAddrtextBox.Size = new System.Drawing.Size(644, 20);
            this.ServAddrtextBox.TabIndex = 4;
            // 
            // SMEVAddrtextBox
            // 
            this.SMEVAddrtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SMEVAddrtextBox.Location = new System.Drawing.Point(11, 35);
            this.SMEVAddrtextBox.Name = "SMEVAddrtextBox";
            this.SMEVAddrtextBox.Size = new System.Drawing.Size(644, 20);
            this.SMEVAddrtextBox.TabIndex = 3;
            // 
            // Applybutton
            // 
            this.Applybutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Applybutton.Location = new System.Drawing.Point(439, 482);
            this.Applybutton.Name = "Applybutton";
            this.Applybutton.Size = new System.Drawing.Size(75, 23);
            this.Applybutton.TabIndex = 6;
            this.Applybutton.Text = "Применить";
            this.Applybutton.UseVisualStyleBackColor = true;
            this.Applybutton.Click += new System.EventHandler(this.Applybutton_Click);
            // 
            // OKbutton
            // 
            this.OKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKbutton.Location = new System.Drawing.Point(520, 482);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 7;
            this.OKbutton.Text = "ОК";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancelbutton.Location = new System.Drawing.Point(601, 482);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.Cancelbutton.TabIndex = 8;
            this.Cancelbutton.Text = "Закрыть";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 515);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.Applybutton);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(699, 554);
            this.Name = "Settings";
            this.ShowIcon = false;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
