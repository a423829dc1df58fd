/*
 * Gives the presentation layer access to the controls of one web page by walking the page's
 * control tree. Lookups by ID are depth first and ignore case. ListaControles gathers ISBControle
 * controls that implement a given interface under the page form. ExpandaSecoesControles closes
 * every SBSecao, then opens the nearest section around each given control.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Apresentacao.Web.Controles;

namespace JalteTia.Apresentacao.Web
{
    public class GerenciadorCIHWeb : IGerenciadorApresentacaoWeb
    {
        Page _page;

        public GerenciadorCIHWeb(ITela tela)
        {
            // The screen must be a Page; any other ITela throws InvalidCastException here.
            _page = (Page)tela;
        }

        public ISBControle ObterControle(string IDControle)
        {
            // A control that is found but is not an ISBControle comes back as null, the same as no
            // match.
            ISBControle controle = ObterControle(IDControle, _page) as ISBControle;
            
            if (controle != null && controle == null)
                throw new ApplicationException(string.Format("O controle {0} não é do tipo ISBControle", IDControle));
            else
            return controle;
        }

        private Control ObterControle(string IDControle, Control Controle)
        {
            foreach (Control C in Controle.Controls)
            {
                // Each control is tested before its children, so the first match in tree order
                // wins; "txtNome" matches "TXTNOME".
                if (C.ID != null && C.ID.ToUpper().Equals(IDControle.ToUpper()))
                    return C;
                //busca interna por controles compostos.
                if (C.Controls.Count > 0)
                {
                    Control cfilho = ObterControle(IDControle, C);
                    if (cfilho != null)
                        return cfilho;
                }
            }
            return null;
        }
        public ITela ObtenhaTela()
        {
            return (ITela)_page;
        }

        private void MonteDicionarioSecao(ControlCollection Controles, IDictionary<string, SBSecao> Dicionario)
        {
            foreach (Control c in Controles)
            {
                // A section is keyed by its content panel ID, and its children are not searched; a
                // later section with the same key replaces the earlier one.
                if (c is SBSecao)
                    Dicionario[((SBSecao)c).IDPanelConteudo] = (SBSecao)c;
                else if (c.Controls.Count > 0)
                    MonteDicionarioSecao(c.Controls, Dicionario);
            }
        }

        public void ExpandaSecoesControles(IList<object> Controles)
        {
            IDictionary<string, SBSecao> dic = new Dictionary<string, SBSecao>();
            MonteDicionarioSecao(_page.Controls, dic);
            foreach (SBSecao s in dic.Values)
            {
                s.Fechar();
            }
            // Every item must be a Control; otherwise the foreach cast throws.
            foreach (Control c in Controles)
            {
                // Walks upward and stops at the first ancestor whose ID is a content panel key, so
                // only the innermost enclosing section opens.
                for (Control parent = c.Parent; parent != null; parent = parent.Parent)
                {
                    if (!string.IsNullOrEmpty(parent.ID) && dic.ContainsKey(parent.ID))
                    {
                        dic[parent.ID].Abrir();
                        break;
                    }
                }
            }

        }

        private bool EhComponenteProcurado(Control controle, Type tipo)
        {
            // Matches tipo's full name against the runtime type's interfaces, so a class type
            // given as tipo never matches.
            return !(controle is ISBControle) ? false : !(controle.GetType().GetInterface(tipo.FullName) == null);
        }

        public bool EhPostBack()
        {
            return _page.IsPostBack;
        }

        public bool EhControleComposto(Control controle)
        {
            return controle.Controls.Count > 0;
        }

        public IList<ISBControle> ListaControles(Type tipo)
        {
            List<ISBControle> lista = new List<ISBControle>();
            // Without a server form nothing is searched and the list is empty.
            if (_page.Form != null)
            {
                foreach (Control c in _page.Form.Controls)
                {
                    DesmonteControle(c, lista, tipo);
                }
            }

            return lista;
        }

        private void DesmonteControle(Control controle, List<ISBControle> Lista, Type tipo)
        {
            // A matching control is added whole, and its children are not searched. A non-matching
            // composite is searched: among its children, composites recurse and leaves are added
            // if they match.
            if (EhControleComposto(controle) && !EhComponenteProcurado(controle, tipo))
            {
                foreach (Control cf in controle.Controls)
                {
                    if (EhControleComposto(cf))
                    {
                        DesmonteControle(cf, Lista, tipo);
                    }
                    else
                    {
                        if (EhComponenteProcurado(cf, tipo))
                        {
                            Lista.Add(cf as ISBControle);
                        }
                    }
                }


            }
            else
            {
                if (EhComponenteProcurado(controle, tipo))
                {
                    Lista.Add(controle as ISBControle);
                }
            }
        }

    }
}
