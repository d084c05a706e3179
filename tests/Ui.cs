using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace Smev.Tests {
    /// <summary>
    /// Drives a window as a user would: its buttons, its lists and the modal dialogs that they open.
    /// </summary>
    static class Ui {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>( Control form, string name ) where T : Control => ( T ) form.Controls.Find( name, true ).Single();

        /// <summary>
        /// Brings the button's tab to the front and clicks it.
        /// </summary>
        public static void Click( Control form, string name ) {
            var button = Get<Button>( form, name );
            // Every enclosing tab page is brought forward, so a button inside nested tabs is
            // shown.
            for ( Control? c = button; c != null; c = c.Parent ) {
                if ( c is TabPage page ) {
                    ( ( TabControl ) page.Parent ).SelectedTab = page;
                }
            }
            button.PerformClick();
        }

        /// <summary>
        /// Selects the one item of the list, as a click on it does.
        /// </summary>
        public static void Select( ListView list, int index ) {
            // Clearing first leaves exactly one item selected, even in a multi-select list.
            list.SelectedItems.Clear();
            list.Items[index].Selected = true;
        }

        /// <summary>
        /// Runs the action; each modal dialog that it opens is recorded (a message box by its text) and answered.
        /// </summary>
        public static List<string> Answer( Action action, Func<Form, DialogResult> answer ) {
            var seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it fires inside the message loop of
            // any modal dialog that the action opens.
            var timer = new Timer { Interval = 50 };
            timer.Tick += ( s, e ) => {
                // Dialogs already given a result are skipped, so one still closing is not recorded
                // or answered twice; the list is copied because closing a form changes OpenForms.
                foreach ( var form in Application.OpenForms.Cast<Form>().Where( f => f.Modal && f.DialogResult == DialogResult.None ).ToList() ) {
                    seen.Add( form.GetType().GetField( "msgbox_text", Hidden )?.GetValue( form ) as string ?? form.Text );
                    var result = answer( form );
                    // None means the answer handled the dialog itself, as Choose does for file
                    // dialogs.
                    if ( result != DialogResult.None ) {
                        form.DialogResult = result;
                    }
                }
            };
            timer.Start();
            try {
                action();
            }
            finally {
                // Disposing stops the timer, so dialogs opened after the action are not answered.
                timer.Dispose();
            }
            return seen;
        }

        public static List<string> Answer( Action action, DialogResult result = DialogResult.OK ) => Answer( action, _ => result );

        /// <summary>
        /// Answers a folder or file dialog with the path.
        /// </summary>
        public static DialogResult Choose( Form dialog, string path ) {
            switch ( dialog.GetType().GetField( "owner", Hidden )!.GetValue( dialog ) ) {
                case FolderBrowserDialog folder:
                    folder.SelectedPath = path;
                    break;
                case FileDialog:
                    // typed into the file name box and opened, as the dialog takes no other answer
                    dialog.Controls.OfType<ComboBox>().Last( c => c.GetType() == typeof( ComboBox ) ).Text = path;
                    // The click is posted rather than made here, so it runs after this tick
                    // returns.
                    dialog.BeginInvoke( new Action( dialog.Controls.OfType<Button>().Single( b => b.Text == "Open" ).PerformClick ) );
                    return DialogResult.None;
            }
            return DialogResult.OK;
        }
    }
}
