using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TelReTrans.Tests
{
    /// <summary>
    /// Plays the user while a test drives the program: a WinForms timer, which ticks inside
    /// every modal loop, hands each newly shown form in front (dialogs and message boxes)
    /// to the test's answer and notes the text of every message box.
    /// </summary>
    public sealed class Bediener : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> gesehen = new HashSet<Form>();
        private readonly Action<Form, string> antwort;
        public readonly List<string> Meldungen = new List<string>();

        /// <param name="antwort">gets the form and, for a message box, its title and text</param>
        public Bediener(Action<Form, string> antwort)
        {
            this.antwort = antwort;
            foreach (Form offen in Application.OpenForms) gesehen.Add(offen);
            timer.Tick += (s, e) => Nachsehen();
            timer.Start();
        }

        private void Nachsehen()
        {
            // Only the form opened last is in front: a dialog is answered once those it opened
            // have closed. A form shown again (a folder dialog is) is answered again.
            gesehen.RemoveWhere(f => !f.Visible);
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form == null || !gesehen.Add(form)) return;
            string text = MeldungsText(form);
            if (text != null) Meldungen.Add(text);
            // Answered from the message loop, not inside the tick: a dialog opened by the
            // answer gets its own tick (Mono does not tick a timer again while it ticks).
            form.BeginInvoke((Action)(() => antwort(form, text)));
        }

        /// <summary>Title and text of a message box, or null for another form.</summary>
        public static string MeldungsText(Form form)
        {
            if (form.GetType().Name != "MessageBoxForm") return null;
            FieldInfo feld = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return form.Text + ": " + feld.GetValue(form);
        }

        /// <summary>Message boxes: Yes to a question, OK to the rest; other forms are left alone.</summary>
        public static void Bestaetigen(Form form, string text)
        {
            if (text != null) form.DialogResult = text.Contains("?") ? DialogResult.Yes : DialogResult.OK;
        }

        public static T Feld<T>(object objekt, string name)
        {
            return (T)objekt.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objekt);
        }

        public static void Klick(object form, string knopf)
        {
            object element = Feld<object>(form, knopf);
            if (element is ToolStripItem) ((ToolStripItem)element).PerformClick();
            else ((Button)element).PerformClick();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
