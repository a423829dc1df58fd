using System.Collections.Generic;
using System.Web.UI;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Utilitarios;

namespace JalteTia.Apresentacao.Web
{
    public class FormBaseWeb : Page, ITela
    {
        public FormBaseWeb()
        {
            // Each page construction sets this global flag, marking the process as the client
            // side.
            UtilitarioSistema.EhProcessoCliente = true;
        }

        public virtual string ObtenhaIdFuncao()
        {
            return "Sabre";
        }

        /// <summary>
        /// The dictionary is rebuilt on every read and holds only the top-level controls. Two
        /// controls with the same ID make Add throw; controls without an ID are skipped.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> Controles {
            get
            {
                IDictionary<string, object> lista = new Dictionary<string, object>();
                foreach (Control c in this.Controls)
                    if (c.ID != null)
                        lista.Add(c.ID, c);
                return lista;
            }
        }
    }
}
