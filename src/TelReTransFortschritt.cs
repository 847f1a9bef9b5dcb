/*
 * Always-on-top progress window whose bar runs from zero to a caller-given maximum; callers step
 * it with fortschrittErhoehen, reset it or jump to full.
 */
using System;
using System.Windows.Forms;

namespace TelReTrans
{
    public partial class TelReTransFortschritt : Form
    {
        //Konstruktoren
        public TelReTransFortschritt()
        {
            InitializeComponent();
        }

        public TelReTransFortschritt(int fortschrittMax, String ueberschrift)
        {
            InitializeComponent();
            pbFortschritt.Minimum = 0;
            pbFortschritt.Maximum = fortschrittMax;
            this.Text = ueberschrift;
        }



        private void X400Fortschritt_Load(object sender, EventArgs e)
        {
            pbFortschritt.Value = 0;
        }

        public void fortschrittErhoehen()
        {
            // Raising Value above Maximum throws ArgumentOutOfRangeException, so callers make at
            // most the constructor's maximum number of steps after a reset.
            pbFortschritt.Value = pbFortschritt.Value + 1;
        }

        public void fortschrittZurueckSetzen()
        {
            pbFortschritt.Value = 0;
        }

        public void fortschrittMax()
        {
            pbFortschritt.Value = pbFortschritt.Maximum;
        }

    }
}
