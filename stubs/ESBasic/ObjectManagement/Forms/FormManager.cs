// Stand-in for the ESBasic library: keeps the open forms by their ID.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ESBasic.ObjectManagement.Forms
{
    /// <summary>A form that a FormManager can keep: it tells its ID.</summary>
    public interface WeldaVodForm<TFormId>
    {
        TFormId FormID { get; }
    }

    /// <summary>Keeps forms by FormID; a form leaves the manager when it is closed.</summary>
    public class FormManager<TFormId, TForm> where TForm : Form, WeldaVodForm<TFormId>
    {
        private readonly Dictionary<TFormId, TForm> forms = new Dictionary<TFormId, TForm>();
        private readonly object locker = new object();

        public void Add(TForm form)
        {
            lock (this.locker) { this.forms[form.FormID] = form; }
            form.FormClosed += this.OnFormClosed;
        }

        /// <summary>The open form with the ID, or null.</summary>
        public TForm GetForm(TFormId id)
        {
            TForm form;
            lock (this.locker) { this.forms.TryGetValue(id, out form); }
            return form;
        }

        public List<TForm> GetAllForms()
        {
            lock (this.locker) { return new List<TForm>(this.forms.Values); }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            TForm form = (TForm)sender;
            form.FormClosed -= this.OnFormClosed;
            lock (this.locker)
            {
                TForm kept;
                if (this.forms.TryGetValue(form.FormID, out kept) && kept == form) this.forms.Remove(form.FormID);
                else
                {
                    // The ID may have changed while the form was open: drop it by reference.
                    foreach (KeyValuePair<TFormId, TForm> pair in this.forms)
                    {
                        if (pair.Value == form) { this.forms.Remove(pair.Key); break; }
                    }
                }
            }
        }
    }
}
