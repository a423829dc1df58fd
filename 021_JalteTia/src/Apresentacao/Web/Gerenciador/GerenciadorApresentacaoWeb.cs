using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using JalteTia.Apresentacao.Web.Controles;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Web.Gerenciador
{
    public class GerenciadorApresentacaoWeb : IGerenciadorApresentacaoWeb
    {
        private Page _page;

        /// <summary>
        /// The screen passed in must be a Web Forms Page, otherwise this cast throws
        /// InvalidCastException.
        /// </summary>
        public GerenciadorApresentacaoWeb(ITela tela)
        {
            _page = (Page)tela;
        }

        #region IGerenciadorApresentacao Members

        public ISBControle ObterControle(string IDControle)
        {

            Control controle = ObterControle(IDControle, _page);
            ISBControle ctrl = controle as ISBControle;

            // A control that exists but does not implement ISBControle is an error, while a
            // missing ID just returns null.
            if (controle != null && ctrl == null)
                throw new ApplicationException(
                    string.Format("O controle {0} não é do tipo ISBControle", IDControle));

            return ctrl;

        }

        /// <summary>
        /// Depth-first search through the whole tree, comparing IDs without regard to case. The
        /// first match in document order wins, so duplicate IDs in different naming containers are
        /// never reached.
        /// </summary>
        private Control ObterControle(string IDControle, Control Controle)
        {
            foreach (Control item in Controle.Controls)
            {
                if (item.ID != null && item.ID.ToUpper().Equals(IDControle.ToUpper()))
                    return item;

                if (item.Controls.Count > 0)
                {
                    Control ctrl = ObterControle(IDControle, item);

                    if (ctrl != null) return ctrl;
                }
            }

            return null;
        }

        #endregion

        public ITela ObtenhaTela()
        {
            return (ITela)_page;
        }

        /// <summary>
        /// Dicionário para buscar as seções pelo ID do Painel de 
        /// conteúdo passado como parâmetro.
        /// </summary>
        /// <param name="Controles">Lista de Controles na Tela</param>
        private void MonteDicionarioSecao(ControlCollection Controles,
            IDictionary<string, SBSecao> Dicionario)
        {
            foreach (Control item in Controles)
            {
                // A section's own children are not searched, so nested sections go into the
                // dictionary only when they sit outside another section. Sections that share an
                // IDPanelConteudo overwrite each other, and the last one wins.
                if (item is SBSecao)
                    Dicionario[((SBSecao)item).IDPanelConteudo]= (SBSecao)item;
                else if (item.Controls.Count > 0)
                    MonteDicionarioSecao(item.Controls, Dicionario);
            }
        }

        public void ExpandaSecoesControles(IList<object> Controles)
        {
            IDictionary<string, SBSecao> dicionarioSecoes = new Dictionary<string, SBSecao>();

            MonteDicionarioSecao(_page.Controls, dicionarioSecoes);

            // Every section is closed first, so only the sections holding the given controls stay
            // open afterwards.
            foreach (SBSecao item in dicionarioSecoes.Values)
            {
                item.Fechar();
            }

            // Each item must be a Control, or this cast throws. The walk stops at the nearest
            // enclosing content panel, so outer sections around it stay closed.
            foreach (Control item in Controles)
            {
                Control pai = item.Parent;

                while (pai != null)
                {
                    if (!string.IsNullOrEmpty(pai.ID) && 
                        dicionarioSecoes.ContainsKey(pai.ID))
                    {
                        dicionarioSecoes[pai.ID].Abrir();
                        break;
                    }

                    pai = pai.Parent;
                }
            }             
        }

        /// <summary>
        /// Matches by interface full name on the runtime type, so tipo has to be an interface type.
        /// A match also needs the control to implement ISBControle.
        /// </summary>
        private bool EhComponenteProcurado(Control controle, Type tipo)
        {
            return (controle as ISBControle) != null && controle.GetType().GetInterface(tipo.FullName) != null;
        }

        public bool EhPostBack()
        {
            return _page.IsPostBack;
        }

        /// <summary>
        /// Retorna se o componente tem filhos que vão conter outros componentes dependendo do componente
        /// </summary>
        /// <param name="controle">Componente que vai ser verificado</param>
        public bool EhControleComposto(Control controle)
        {
            return controle.Controls.Count > 0;
        }

        /// <summary>
        /// Only controls inside the page's server form are listed. With no form the result is an
        /// empty list.
        /// </summary>
        public IList<ISBControle> ListaControles(Type tipo)
        {
            List<ISBControle> lista = new List<ISBControle>();
            if (_page.Form != null)
            {
                foreach (Control ctrl in _page.Form.Controls)
                {
                    DesmonteControle(ctrl, lista, tipo);
                }
            }
            return lista;
        }

        private void DesmonteControle(Control controle, List<ISBControle> Lista, Type tipo)
        {//Verifica se o controle é composto e não é o controle procurado
            // A composite control that is itself the wanted type is added as a whole and its
            // children are not searched. A childless child is tested directly, and a composite
            // child recurses.
            if (EhControleComposto(controle) && !EhComponenteProcurado(controle, tipo))
            {
                //Se for composto de algo diferente do controle procurado, 
                //então oera cada controle que compõe o controle em questão
                foreach (Control item in controle.Controls)
                {
                    if (EhControleComposto(item))//Verifica novamente se o controle encontrado é um controle composto
                    {//Caso seja um controle composto

                        DesmonteControle(item, Lista, tipo);
                    }//Se não for, verifica se o controle encontrado é o procurado 
                    else
                    {
                        if (EhComponenteProcurado(item, tipo))
                        {//Se for, será adicionado a lista
                            Lista.Add(item as ISBControle);
                        }
                    }

                }
            }//Se não for um controle composto, verifica se o controle a ser procesado é o controle procurado
            else
            {//Se o controle que está sendo percorrido for o controle procurado, então será adicionado a lista.
                if (EhComponenteProcurado(controle, tipo))
                {
                    Lista.Add(controle as ISBControle);
                }
            }

        }//Desmonta o Controle
    }
}
