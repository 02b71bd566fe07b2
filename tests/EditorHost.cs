/*
 * Test helpers: one window holding the panel, run on its own thread with a message loop; every test
 * body runs on that thread. The helpers reach the designer's private controls, fire their events as
 * the user would, and answer the modal dialogs the panel opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroRen.Tests
{
    public abstract class EditorTest
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static Form s_form;
        protected static hkTransitionEditor Editor;
        // each message the pump carried, with the name of its first node argument
        protected static readonly List<string> Messages = new List<string>();

        static EditorTest()
        {
            // the thread must not touch this class's static fields before this constructor ends
            ManualResetEvent ready = new ManualResetEvent(false);
            Form form = null;
            hkTransitionEditor editor = null;
            Thread thread = new Thread(() =>
            {
                form = new Form();
                editor = new hkTransitionEditor { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                hkMessagePump.AddReceiver(Record);
                form.Load += delegate { ready.Set(); };
                Application.Run(form);
            });
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            s_form = form;
            Editor = editor;
        }

        private static object Record(object sender, string message, object p1, object p2, object p3)
        {
            Messages.Add(message + (p1 is hkBaseNode ? " " + ((hkBaseNode)p1).Name : ""));
            return null;
        }

        protected static string ShippedConfig
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(EditorTest).Assembly.CodeBase).LocalPath), "TransitionEditor.cfg"); }
        }

        // settings that show the duration in frames at 30 samples per second
        protected static string FramesConfig
        {
            get
            {
                string path = Path.Combine(Path.GetTempPath(), "TransitionEditor.Frames.cfg");
                File.WriteAllText(path, "Playback.TimeDisplayUnits=Frames\nPlayback.SamplesPerSecond=30\n");
                return path;
            }
        }

        // runs the body on the window's thread on a new document shown in the panel
        protected static void Run(Action<hkTransition> body)
        {
            Exception error = null;
            s_form.Invoke((MethodInvoker)delegate
            {
                try
                {
                    hkDataStore.Config.Load(ShippedConfig);
                    hkTransition trans = Program.BuildDocument();
                    hkDataStore.SelectSingleObject(null, trans);
                    Messages.Clear();
                    body(trans);
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        protected static T Ctl<T>(string name)
        {
            return (T)typeof(hkTransitionEditor).GetField(name, Any).GetValue(Editor);
        }

        // calls a non-public method, e.g. a control's OnClick, as the control itself would
        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        protected static void Click(string control)
        {
            Call(Ctl<Control>(control), "OnClick", EventArgs.Empty);
        }

        protected static void DoubleClick(string control)
        {
            Call(Ctl<Control>(control), "OnDoubleClick", EventArgs.Empty);
        }

        protected static void Commit(string combo, string item)
        {
            ComboBox cb = Ctl<ComboBox>(combo);
            cb.SelectedItem = item;
            Call(cb, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        // answers the next modal dialog: the picker or the message box
        protected static void Answer(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != s_form && f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        protected static void Pick(string name)
        {
            Answer(dialog =>
            {
                ListBox list = (ListBox)dialog.GetType().GetField("m_list", Any).GetValue(dialog);
                list.SelectedItem = list.Items.Cast<hkBaseNode>().First(n => n.Name == name);
                dialog.DialogResult = DialogResult.OK;
            });
        }

        protected static void Reply(DialogResult result)
        {
            Answer(dialog => dialog.DialogResult = result);
        }

        protected static T Node<T>(hkTransition trans, string name) where T : hkBaseNode
        {
            hkFile file = trans.ParentFile.Deref(0);
            return Enumerable.Range(0, file.Nodes.RefCount).Select(i => file.Nodes.Deref(i)).OfType<T>().First(n => n.Name == name);
        }

        protected static string LastStep
        {
            get { return hkUndoSystem.Steps.Last(); }
        }
    }
}
