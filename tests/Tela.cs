/*
 * A Windows Forms timer, which ticks only while messages are pumped, checks the open forms every
 * 50 ms, so Espera or a modal window's own loop must be running. Each new visible modal form is
 * recorded once, with its message text or title, and closed unless AoAbrirModal returns false.
 * Errors raised to Application.ThreadException are collected until Dispose detaches the handler
 * and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives forms as a user would under Xvfb: pumps their events, and answers the modal windows
    /// they open (message boxes, report windows) by closing them, after keeping their text, and
    /// keeps the errors their events throw.
    /// </summary>
    public sealed class Tela : IDisposable
    {
        private readonly Timer timer = new Timer();
        public readonly List<string> Mensagens = new List<string>();
        public readonly List<Form> Modais = new List<Form>();
        public readonly List<Exception> Erros = new List<Exception>();
        public Func<Form, bool> AoAbrirModal = f => true;

        public Tela()
        {
            Application.ThreadException += registraErro;
            timer.Interval = 50;
            timer.Tick += (s, e) => fechaModais();
            timer.Start();
        }

        private void fechaModais()
        {
            // The list is copied first because closing a form changes Application.OpenForms during
            // the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
            {
                // A form left open by AoAbrirModal stays in Modais, so later ticks skip it.
                if (Modais.Contains(form))
                    continue;
                Modais.Add(form);
                FieldInfo texto = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Mensagens.Add(texto != null ? (string)texto.GetValue(form) : form.Text);
                if (AoAbrirModal(form))
                    form.Close();
            }
        }

        public static void Espera(Func<bool> condicao, int segundos = 30)
        {
            DateTime limite = DateTime.Now.AddSeconds(segundos);
            // On timeout this returns without error, so callers must check the condition
            // themselves.
            while (!condicao() && DateTime.Now < limite)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        public static T Controle<T>(Control pai, string nome) where T : Control
        {
            // Single throws when the name matches no control, or several, anywhere below pai.
            return (T)pai.Controls.Find(nome, true).Single();
        }

        private void registraErro(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Erros.Add(e.Exception);
        }

        public void Dispose()
        {
            Application.ThreadException -= registraErro;
            timer.Stop();
            timer.Dispose();
        }
    }
}
