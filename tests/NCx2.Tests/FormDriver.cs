using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace NCx2.Tests
{
    /// <summary>Drives a form's controls as a user would: the handlers that the designer wired run.</summary>
    public static class FormDriver
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Builds and shows the main window as Program.Main does.</summary>
        public static Form1 StartMain()
        {
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(Form form, string name) where T : class
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        public static void Click(Form form, string name)
        {
            Raise(Get<Control>(form, name), "OnClick", EventArgs.Empty);
        }

        public static void Raise(Control control, string onEvent, EventArgs args)
        {
            typeof(Control).GetMethod(onEvent, Any).Invoke(control, new object[] { args });
            Application.DoEvents();
        }

        /// <summary>Runs a user's action and answers each message box it shows; returns their texts.</summary>
        public static List<string> Messages(Action action, DialogResult answer = DialogResult.OK)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        f.DialogResult = answer;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        /// <summary>Runs a user's action that opens a file dialog, and answers it with the given path.</summary>
        public static void FileDialog(string path, Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "DialogForm")
                    {
                        var boxes = f.Controls.OfType<ComboBox>().Where(b => b.GetType() == typeof(ComboBox)).ToList();
                        boxes[boxes.Count - 1].Text = path;
                        f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Sets each "control=value" of a setup split by ';': a check box takes 1 or 0, a tab control a page, others their text.</summary>
        public static void Setup(Form form, string setup)
        {
            foreach (string pair in setup.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                var control = Get<Control>(form, nameValue[0]);
                if (control is CheckBox box) box.Checked = nameValue[1] == "1";
                else if (control is TabControl tabs) tabs.SelectedIndex = int.Parse(nameValue[1]);
                else control.Text = nameValue[1];
            }
        }

        /// <summary>Sets a user setting of the program by name.</summary>
        public static void Setting(string name, object value)
        {
            var settings = typeof(Form1).Assembly.GetType("NCx2.Properties.Settings");
            var instance = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty(name).SetValue(instance, value);
        }

        public static void ResetSettings()
        {
            var settings = typeof(Form1).Assembly.GetType("NCx2.Properties.Settings");
            var instance = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
            instance.Reset();
        }
    }
}
