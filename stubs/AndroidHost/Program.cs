// The host of the Android stand-in (stubs/Android): it plays Android for the app. It creates the app's
// Application, starts the activity named on the command line as `am start` would, with an optional JSON extra
// under ConstValue.NavToKey, and then reads typed commands (see Usage), running the UI thread's work after each.
// It prints each activity that comes to the top, each toast and dialog as it appears, and each finished activity
// with the result it returns (its code and the JSON under ConstValue.NavBackKey).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Base.Droid.Utils;

namespace AndroidHost
{
    public class Program
    {
        private const string Usage = "commands: show | tap ID | longpress ID | type ID TEXT | pick ID N | longpick ID N"
            + " | key Back|VolumeDown|VolumeUp | home | button TEXT | wait MS | quit";

        private readonly TextWriter output;

        private Program(TextWriter output)
        {
            this.output = output;
        }

        public static int Main(string[] args)
        {
            return Run(args, Console.In, Console.Out, Console.IsInputRedirected);
        }

        /// <summary>Runs the app: args are the activity's class name and an optional JSON extra.</summary>
        public static int Run(string[] args, TextReader input, TextWriter output, bool echo)
        {
            if (args.Length == 0)
            {
                output.WriteLine("usage: AndroidHost ACTIVITY-CLASS [JSON-EXTRA]; then " + Usage);
                return 2;
            }
            Program host = new Program(output);
            SynchronizationContext caller = SynchronizationContext.Current;
            ActivityThread.Attach();
            ActivityThread.Shown += host.Print;
            ActivityThread.Finished += activity => output.WriteLine("finished: " + activity.GetType().Name
                + (activity.ResultData == null ? "" : " " + activity.ResultCode + " " + activity.ResultData.GetStringExtra(ConstValue.NavBackKey)));
            try
            {
                Assembly app = Assembly.Load("Survey");
                Type activityType = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(args[0])).FirstOrDefault(t => t != null)
                    ?? throw new ArgumentException("No activity class " + args[0]);
                Type applicationType = app.GetTypes().FirstOrDefault(t => t.IsSubclassOf(typeof(Application)));
                Application application = applicationType == null ? new Application() : (Application)Activator.CreateInstance(applicationType);
                application.OnCreate();
                Intent intent = new Intent(application, activityType);
                if (args.Length > 1)
                {
                    intent.PutExtra(ConstValue.NavToKey, args[1]);
                }
                ActivityThread.Start(application, intent, -1, null);
                ActivityThread.Run(0);
                string line;
                while (ActivityThread.Top != null && (line = input.ReadLine()) != null)
                {
                    if (echo)
                    {
                        output.WriteLine("> " + line);
                    }
                    try
                    {
                        if (!host.Execute(line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries)))
                        {
                            return 0;
                        }
                    }
                    catch (CommandException e)
                    {
                        output.WriteLine("error: " + e.Message);
                    }
                    ActivityThread.Run(0);
                }
                output.WriteLine(ActivityThread.Top == null ? "no activity left: the app has ended" : "end of input");
                return 0;
            }
            catch (Exception e)
            {
                output.WriteLine("crash: " + e);
                return 1;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(caller);
                ActivityThread.Shown -= host.Print;
            }
        }

        private bool Execute(string[] command)
        {
            switch (command.Length == 0 ? "" : command[0])
            {
                case "show":
                    Show();
                    break;
                case "tap":
                    Touch(command).PerformClick();
                    break;
                case "longpress":
                    Touch(command).PerformLongClick();
                    break;
                case "type":
                    TextView field = (TextView)Touch(command);
                    // As on Android, the field is focused before typing, so CurrentFocus names it;
                    // unlike a keyboard, the text is replaced in one step and Done always follows.
                    ActivityThread.Top.CurrentFocus = field;
                    field.Text = command.Length > 2 ? command[2] : "";
                    field.OnEditorAction(ImeAction.Done);
                    break;
                case "pick":
                case "longpick":
                    Pick(command);
                    break;
                case "key":
                    Key((Keycode)Enum.Parse(typeof(Keycode), command[1]));
                    break;
                case "home":
                    // Android sends a tap on the action bar's home or up button to
                    // OnOptionsItemSelected with the id Home; this call stands for that tap.
                    ActivityThread.Top.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home));
                    break;
                case "button":
                    Button(string.Join(" ", command.Skip(1)));
                    break;
                case "wait":
                    ActivityThread.Run(int.Parse(command[1]));
                    break;
                case "quit":
                    return false;
                default:
                    output.WriteLine(Usage);
                    break;
            }
            return true;
        }

        private static AlertDialog TopDialog => ActivityThread.Dialogs.LastOrDefault() as AlertDialog;

        /// <summary>The view with the id name, in the top dialog or else on the screen, if the user can touch it.</summary>
        private static View Touch(string[] command)
        {
            int id = Application.Context.Resources.GetIdentifier(command[1], "id", null);
            View view = TopDialog?.View?.FindViewById(id) ?? ActivityThread.Top.FindViewById(id)
                ?? throw new CommandException("No view " + command[1] + " on the screen");
            if (!view.Enabled || !IsShown(view))
            {
                throw new CommandException("The view " + command[1] + " is hidden or disabled");
            }
            return view;
        }

        private static bool IsShown(View view)
        {
            // As in Android's IsShown, the view and each ancestor must be Visible; the recursion
            // ends at the root, whose Parent is null, so a detached view counts as shown here.
            return view == null || (view.Visibility == ViewStates.Visible && IsShown(view.Parent));
        }

        private static void Pick(string[] command)
        {
            AdapterView list = (AdapterView)Touch(command);
            int position = int.Parse(command[2]);
            if (position < 0 || position >= list.Count)
            {
                throw new CommandException("No item " + position + " in " + command[1]);
            }
            if (command[0] == "longpick")
            {
                // The row's view is null here; Android passes the long-pressed row.
                list.PerformItemLongClick(null, position);
            }
            else if (list is Spinner spinner)
            {
                spinner.SetSelection(position);
            }
            else
            {
                // A fresh row view is made from the adapter rather than the one on screen, which
                // Android would pass.
                list.PerformItemClick(list.RawAdapter.GetView(position, null, list), position, list.RawAdapter.GetItemId(position));
            }
        }

        /// <summary>Back cancels the top dialog if it can be cancelled; otherwise the activity gets the key.</summary>
        private static void Key(Keycode key)
        {
            Dialog dialog = ActivityThread.Dialogs.LastOrDefault();
            // As on Android, Back with a dialog up never reaches the activity: it cancels a
            // cancelable dialog and is dropped otherwise.
            if (dialog != null && key == Keycode.Back)
            {
                if (dialog.Cancelable)
                {
                    dialog.Cancel();
                }
                return;
            }
            // No key-up event follows, as it would on Android.
            ActivityThread.Top.OnKeyDown(key, new KeyEvent(KeyEventActions.Down, key));
        }

        private static void Button(string text)
        {
            AlertDialog dialog = TopDialog ?? throw new CommandException("No dialog is shown");
            Button button = dialog.Buttons.FirstOrDefault(b => b?.Text == text);
            int item = Array.IndexOf(dialog.Items ?? new string[0], text);
            if (button != null)
            {
                button.PerformClick();
            }
            else if (item >= 0)
            {
                dialog.ClickItem(item);
            }
            else
            {
                throw new CommandException("The dialog has no button or item " + text);
            }
        }

        private void Print(object shown)
        {
            if (shown is Activity activity)
            {
                output.WriteLine("activity: " + activity.GetType().Name);
            }
            else if (shown is Toast toast)
            {
                output.WriteLine("toast: " + toast.Text);
            }
            else if (shown is ProgressDialog progress)
            {
                output.WriteLine("progress: " + progress.Message);
            }
            else if (shown is AlertDialog dialog)
            {
                output.WriteLine("dialog: " + string.Join(" | ", new[] { dialog.Title, dialog.Message }.Where(t => !string.IsNullOrEmpty(t)))
                    + (dialog.Items == null ? "" : " (" + string.Join(" | ", dialog.Items) + ")")
                    + string.Concat(dialog.Buttons.Where(b => b != null).Select(b => " [" + b.Text + "]")));
            }
        }

        /// <summary>Prints the top activity's title and views, and the dialogs over it.</summary>
        private void Show()
        {
            Activity activity = ActivityThread.Top;
            output.WriteLine("== " + activity.GetType().Name + (activity.ActionBar.Title == null ? "" : ": " + activity.ActionBar.Title)
                + (activity.ActionBar.Subtitle == null ? "" : " - " + activity.ActionBar.Subtitle));
            foreach (View window in activity.Windows.Where(w => w != null))
            {
                PrintViews(window, true);
            }
            foreach (Dialog dialog in ActivityThread.Dialogs)
            {
                Print(dialog);
                if ((dialog as AlertDialog)?.View != null)
                {
                    PrintViews(((AlertDialog)dialog).View, true);
                }
            }
        }

        /// <summary>Each view with an id: its id name, type, text and state; a list's or spinner's items.</summary>
        private void PrintViews(View view, bool shown)
        {
            shown = shown && view.Visibility == ViewStates.Visible;
            if (view.Id != View.NoId)
            {
                output.WriteLine("  " + view.Context.Resources.GetResourceEntryName(view.Id) + " " + view.GetType().Name + State(view)
                    + (shown ? "" : " (hidden)") + (view.Enabled ? "" : " (disabled)"));
            }
            if (view is AdapterView list)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    output.WriteLine("    " + (list is Spinner && list.SelectedItemPosition == i ? "*" : "") + "[" + i + "] "
                        + Texts(list.RawAdapter.GetView(i, null, list)));
                }
            }
            else if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    PrintViews(group.GetChildAt(i), shown);
                }
            }
        }

        private static string State(View view)
        {
            TextView text = view as TextView;
            return (view is CheckBox box ? (box.Checked ? " [x]" : " [ ]") : "")
                + (text == null || (text.Text == "" && !(text is EditText)) ? "" : " \"" + text.Text + "\"")
                + (string.IsNullOrEmpty(text?.Hint) ? "" : " hint \"" + text.Hint + "\"");
        }

        /// <summary>A command that cannot be carried out on the screen as it is.</summary>
        private class CommandException : Exception
        {
            public CommandException(string message) : base(message)
            {
            }
        }

        private static string Texts(View row)
        {
            if (row is ViewGroup group)
            {
                return string.Join(" | ", Enumerable.Range(0, group.ChildCount).Select(i => Texts(group.GetChildAt(i))).Where(t => t != ""));
            }
            return row.Visibility != ViewStates.Visible ? "" : (row is CheckBox box ? (box.Checked ? "[x] " : "[ ] ") : "") + ((row as TextView)?.Text ?? "");
        }
    }
}
