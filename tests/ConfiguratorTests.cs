/*
 * Exercises the settings window against a SMEVService.exe.Config that each test writes into a
 * fresh temporary folder, which it makes the current directory. Each test writes the config, opens
 * the window, drives its controls by name, and then checks either what the controls show or what
 * was written back to the XML config and to appsettings.json. Because all paths are relative, the
 * current-directory switch in the constructor must happen before any file is written, and Dispose
 * must restore it before the folder is deleted.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Configurator;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Smev.Tests {
    /// <summary>
    /// The settings window on a SMEVService.exe.Config in a folder of its own.
    /// </summary>
    public class ConfiguratorTests : IDisposable {
        /// <summary>
        /// Holds two consumers and two providers. P2 and the consumers have no ResponseRoot on
        /// purpose, so a missing attribute must come back as null after saving. The text value="30"
        /// occurs only on FolderTimeOut, so replacing it breaks exactly that one setting.
        /// </summary>
        const string Config = @"<configuration>
  <appSettings>
    <add key=""ConsumerSigningStore"" value=""LocalMachine"" />
    <add key=""ConsumerSigningThumbprint"" value=""AB12"" />
    <add key=""InputPath"" value=""in"" />
    <add key=""OutputPath"" value=""out"" />
    <add key=""ErrorsPath"" value=""err"" />
    <add key=""FolderTimeOut"" value=""30"" />
    <add key=""LogPath"" value=""log"" />
    <add key=""ConnectionString"" value=""a.db"" />
    <add key=""WaitingParseQuque"" value=""7"" />
    <add key=""ThreadsParseQuque"" value=""3"" />
    <add key=""IsLongerStorage"" value=""True"" />
  </appSettings>
  <Smev.Server>
    <Consumers>
      <Consumer RequestRoot=""C1"" ResponseRoot=""C1R"" NamespaceURI=""urn:c1"" TimeOut=""10"" />
      <Consumer RequestRoot=""C2"" ResponseRoot=""C2R"" NamespaceURI=""urn:c2"" TimeOut=""20"" />
    </Consumers>
    <Providers>
      <Provider RequestRoot=""P1"" ResponseRoot=""P1R"" NamespaceURI=""urn:p1"" />
      <Provider RequestRoot=""P2"" NamespaceURI=""urn:p2"" />
    </Providers>
  </Smev.Server>
  <system.serviceModel>
    <client><endpoint address=""http://localhost:1/smev"" /></client>
    <services><service><host><baseAddresses><add baseAddress=""http://localhost:2/svc"" /></baseAddresses></host></service></services>
  </system.serviceModel>
</configuration>";

        /// <summary>
        /// Field initializers run before the constructor body, so this captures the directory in
        /// use before the constructor replaces it, and Dispose can put it back.
        /// </summary>
        readonly string home = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// random folder and cannot see files left by another test.
        /// </summary>
        readonly string dir = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) ).FullName;

        public ConfiguratorTests() {
            Environment.CurrentDirectory = dir;
        }

        public void Dispose() {
            Environment.CurrentDirectory = home;
            // The recursive delete also removes appsettings.json, the chosen folder and smev.db
            // created by the tests.
            Directory.Delete( dir, true );
        }

        /// <summary>
        /// The file name is relative, so it lands in the temporary folder. Show raises the form's
        /// Load on first display, which is when the window reads the file.
        /// </summary>
        Settings Open( string config = Config ) {
            File.WriteAllText( "SMEVService.exe.Config", config );
            var form = new Settings();
            form.Show();
            return form;
        }

        static string Text( Control form, string name ) => Ui.Get<Control>( form, name ).Text;

        static void Type( Control form, string name, string text ) => Ui.Get<Control>( form, name ).Text = text;

        /// <summary>
        /// Reloads the config from disk, so the asserts see what the window actually wrote rather
        /// than any state held in memory.
        /// </summary>
        static XmlDocument Saved() {
            var doc = new XmlDocument();
            doc.Load( "SMEVService.exe.Config" );
            return doc;
        }

        /// <summary>
        /// Gives null where the element lacks the attribute, so "not written" is told apart from an
        /// empty value. Results follow document order.
        /// </summary>
        static string?[] Queues( XmlDocument doc, string path, string attribute ) =>
            doc.SelectNodes( path ).Cast<XmlElement>().Select( e => e.HasAttribute( attribute ) ? e.GetAttribute( attribute ) : null ).ToArray();

        [Fact]
        public void Load_fills_the_form_from_the_config() {
            using var form = Open();

            // The config names LocalMachine, which the window is expected to show as item 1 of the
            // store combo box.
            Assert.Equal( 1, Ui.Get<ComboBox>( form, "StorecomboBox" ).SelectedIndex );
            // Expected texts pair with the box names in order. The last two come from the
            // serviceModel client endpoint address and the service base address.
            Assert.Equal( new[] { "AB12", "in", "out", "err", "30", "log", "a.db", "7", "3", "http://localhost:1/smev", "http://localhost:2/svc" },
                new[] { "ThumbprinttextBox", "InputtextBox", "OutputtextBox", "ErrortextBox", "TimeOuttextBox", "LogtextBox", "DbPath",
                    "WaitingParseQuque", "ThreadsParseQuque", "SMEVAddrtextBox", "ServAddrtextBox" }.Select( n => Text( form, n ) ) );
            Assert.Equal( new[] { "C1", "C2" }, Ui.Get<ListView>( form, "ConsumerlistView" ).Items.Cast<ListViewItem>().Select( i => i.Text ) );
            Assert.Equal( new[] { "P1", "P2" }, Ui.Get<ListView>( form, "ProviderslistView" ).Items.Cast<ListViewItem>().Select( i => i.Text ) );

            // With FolderTimeOut set to "x", only the timeout box stays empty. Settings read after
            // it and both providers still load, so one bad number does not abort loading.
            using var badTimeOut = Open( Config.Replace( @"value=""30""", @"value=""x""" ) );
            Assert.Equal( ("", "log", "http://localhost:2/svc"), (Text( badTimeOut, "TimeOuttextBox" ), Text( badTimeOut, "LogtextBox" ), Text( badTimeOut, "ServAddrtextBox" )) );
            Assert.Equal( 2, Ui.Get<ListView>( badTimeOut, "ProviderslistView" ).Items.Count );
        }

        [Fact]
        public void Load_without_a_config_asks_for_the_file() {
            // No config is written first, so the folder has no file and loading must ask for it
            // and leave the boxes empty.
            using var form = new Settings();

            var shown = Ui.Answer( form.Show );

            Assert.Equal( new[] { "Для загрузки настроек положите файл SMEVService.exe.Config в папку" }, shown );
            Assert.Equal( "", Text( form, "InputtextBox" ) );
        }

        [Fact]
        public void Browse_buttons_fill_their_boxes() {
            using var form = Open();
            var chosen = Directory.CreateDirectory( Path.Combine( dir, "chosen" ) ).FullName;
            var db = Path.Combine( dir, "smev.db" );
            File.WriteAllText( db, "" );

            // Each browse button is paired with the box it fills. Every dialog is answered with
            // the same folder, and that full path must then appear in the box.
            foreach ( var (button, box) in new[] { ("SelectInputbutton", "InputtextBox"), ("SelectOutputbutton", "OutputtextBox"),
                ("SelectErrorbutton", "ErrortextBox"), ("SelectLogFolderButton", "LogtextBox"),
                ("ConsOutputbutton", "ConsOutputtextBox"), ("ProvOutputbutton", "ProvOutputtextBox") } ) {
                Ui.Answer( () => Ui.Click( form, button ), d => Ui.Choose( d, chosen ) );
                Assert.Equal( chosen, Text( form, box ) );
            }
            // The database button expects exactly one answer, the file smev.db, and the box must
            // then hold that file's full path.
            Type( form, "DbPath", dir );
            Assert.Equal( new[] { "Open" }, Ui.Answer( () => Ui.Click( form, "SelectDbfolderButton" ), d => Ui.Choose( d, db ) ) );
            Assert.Equal( db, Text( form, "DbPath" ) );
        }

        [Fact]
        public void Consumers_are_added_edited_apart_and_deleted() {
            using var form = Open();
            var list = Ui.Get<ListView>( form, "ConsumerlistView" );

            // Edits made to item 0 must stay with it after selecting item 1, which must show its
            // own values from the config (C2, C2R, 20).
            Ui.Select( list, 0 );
            Type( form, "ConsVidtextBox", "C1x" );
            Type( form, "ConsRespVidtextBox", "C1xR" );
            Ui.Select( list, 1 );
            Assert.Equal( ("C2", "C2R", "20"), (Text( form, "ConsVidtextBox" ), Text( form, "ConsRespVidtextBox" ), Text( form, "ConsTimeOuttextBox" )) );
            // Deletes the selected C2. The added item has no RequestRoot yet, so its list text is
            // the placeholder, as the list shows.
            Ui.Click( form, "ConsDelbutton" );
            Ui.Click( form, "ConsAddbutton" );
            Assert.Equal( new[] { "C1x", "<Вид сведений>" }, list.Items.Cast<ListViewItem>().Select( i => i.Text ) );
            Ui.Select( list, 1 );
            // The new item's edit (C3) must not overwrite item 0. On save, C3 gets no ResponseRoot
            // attribute, hence the null.
            Type( form, "ConsVidtextBox", "C3" );
            Ui.Select( list, 0 );
            Assert.Equal( ("C1x", "C1xR"), (Text( form, "ConsVidtextBox" ), Text( form, "ConsRespVidtextBox" )) );
            Ui.Click( form, "Applybutton" );

            var saved = Saved();
            Assert.Equal( new[] { "C1x", "C3" }, Queues( saved, "//Consumers/Consumer", "RequestRoot" ) );
            Assert.Equal( new[] { "C1xR", null }, Queues( saved, "//Consumers/Consumer", "ResponseRoot" ) );
        }

        [Fact]
        public void Providers_are_added_edited_apart_and_deleted_and_leave_the_consumers_alone() {
            using var form = Open();
            var list = Ui.Get<ListView>( form, "ProviderslistView" );
            // Selecting a consumer first checks that provider edits do not leak into it: the
            // consumers' ResponseRoots must be saved unchanged.
            Ui.Select( Ui.Get<ListView>( form, "ConsumerlistView" ), 0 );

            Ui.Select( list, 0 );
            Type( form, "ProvVidtextBox", "P1x" );
            Ui.Select( list, 1 );
            Assert.Equal( ("P2", "urn:p2"), (Text( form, "ProvVidtextBox" ), Text( form, "ProvNamespaceURItextBox" )) );
            Ui.Click( form, "ProvDelbutton" );
            Ui.Click( form, "ProvAddbutton" );
            Ui.Select( list, 1 );
            Type( form, "ProvVidtextBox", "P3" );
            Ui.Select( list, 0 );
            Assert.Equal( "P1x", Text( form, "ProvVidtextBox" ) );
            Ui.Click( form, "Applybutton" );

            var saved = Saved();
            Assert.Equal( new[] { "P1x", "P3" }, Queues( saved, "//Providers/Provider", "RequestRoot" ) );
            Assert.Equal( new[] { "P1R", null }, Queues( saved, "//Providers/Provider", "ResponseRoot" ) );
            Assert.Equal( new[] { "C1R", "C2R" }, Queues( saved, "//Consumers/Consumer", "ResponseRoot" ) );
        }

        [Fact]
        public void OK_writes_both_files_and_closes() {
            // Not disposed by using, because clicking OK is expected to close and dispose the form
            // itself.
            var form = Open();
            Type( form, "InputtextBox", "in2" );
            Type( form, "SMEVAddrtextBox", "http://localhost:3/smev" );

            Ui.Click( form, "OKbutton" );

            Assert.True( form.IsDisposed );
            var saved = Saved();
            // Reads an appSettings value by its key through XPath. FolderTimeOut and
            // IsLongerStorage keep their loaded texts.
            string Setting( string key ) => saved.SelectSingleNode( $"//appSettings/add[@key='{key}']/@value" ).Value;
            Assert.Equal( ("in2", "30", "True"), (Setting( "InputPath" ), Setting( "FolderTimeOut" ), Setting( "IsLongerStorage" )) );
            Assert.Equal( "http://localhost:3/smev", saved.SelectSingleNode( "//client/endpoint/@address" ).Value );
            // The JSON root SMEVConfig holds SmevConfig, ConsumersList and ProvidersList. Numbers
            // and flags must be written as JSON numbers and booleans, and the SMEV and service
            // addresses must land in FtpAddress and Host.
            var json = JObject.Parse( File.ReadAllText( "appsettings.json" ) )["SMEVConfig"]!;
            Assert.Equal( ("in2", 30, true, "http://localhost:3/smev", "http://localhost:2/svc"),
                ((string?) json["SmevConfig"]!["InputPath"], (int) json["SmevConfig"]!["FolderTimeOut"]!, (bool) json["SmevConfig"]!["IsLongerStorage"]!,
                (string?) json["SmevConfig"]!["FtpAddress"], (string?) json["SmevConfig"]!["Host"]) );
            Assert.Equal( new[] { "C1", "C2" }, json["ConsumersList"]!.Select( q => ( string? ) q["RequestRoot"] ) );
            Assert.Equal( new[] { "P1", "P2" }, json["ProvidersList"]!.Select( q => ( string? ) q["RequestRoot"] ) );
        }

        [Fact]
        public void A_non_number_in_a_numeric_box_is_named_and_nothing_is_written() {
            using var form = Open();

            // One numeric box at a time is set to "x", and Apply must show the one message naming
            // that box. The box is then restored, so the next round has only its own bad value.
            foreach ( var (box, message) in new[] { ("TimeOuttextBox", "Введите число в поле таймаут обращений"),
                ("WaitingParseQuque", "Введите число в поле Таймаут обращений \r\n за запросами(в минутах) "),
                ("ThreadsParseQuque", "Введите число в поле Количество потоков \r\n разгребающие очередь") } ) {
                var before = Text( form, box );
                Type( form, box, "x" );
                Assert.Equal( new[] { message }, Ui.Answer( () => Ui.Click( form, "Applybutton" ) ) );
                Type( form, box, before );
            }
            // OK with a bad timeout must also refuse to save and leave the window open.
            Type( form, "TimeOuttextBox", "x" );
            Ui.Answer( () => Ui.Click( form, "OKbutton" ) );
            Assert.False( form.IsDisposed );

            // The file must match the original text exactly, and no JSON may exist, so none of the
            // failed clicks wrote anything.
            Assert.Equal( Config, File.ReadAllText( "SMEVService.exe.Config" ) );
            Assert.False( File.Exists( "appsettings.json" ) );
        }

        [Fact]
        public void Close_asks_and_closes_only_on_OK() {
            var form = Open();

            // Cancel asks before closing. Answering Cancel keeps the form open, while the second
            // click, answered without that result, disposes it.
            Assert.Equal( new[] { "Закрыть не сохранив последние изменения?" }, Ui.Answer( () => Ui.Click( form, "Cancelbutton" ), DialogResult.Cancel ) );
            Assert.False( form.IsDisposed );
            Ui.Answer( () => Ui.Click( form, "Cancelbutton" ) );
            Assert.True( form.IsDisposed );
        }
    }
}
