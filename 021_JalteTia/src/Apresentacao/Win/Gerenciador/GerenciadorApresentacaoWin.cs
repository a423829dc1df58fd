using System.Collections.Generic;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;

namespace JalteTia.Apresentacao.Win.Gerenciador
{
    /// <summary>
    /// Finds and lists the controls of the screen passed to the constructor. It looks first in the
    /// screen's control dictionary by key, then walks nested containers.
    /// </summary>
    public class GerenciadorApresentacaoWin : IGerenciadorApresentacaoWin
    {
        /// <summary>
        /// Porta de entrada para a pagina que gerencia.
        /// </summary>
        private ITela _form;

        /// <summary>
        /// cosntrutor do gerenciador.
        /// </summary>
        /// <param name="tela">Formulario que esse geranciador pertence.</param>
        public GerenciadorApresentacaoWin(ITela tela)
        {
            _form = tela;
        }

        /// <summary>
        /// Recupera um componente no formulario
        /// </summary>
        /// <param name="idControle">Nome do Controle que deve ser recuperado.</param>
        /// <returns>Um componente capaz de executar métodos polimórficos.</returns>
        public ISBControle ObterControle(string idControle)
        {
            ISBControle controle = null;

            // A direct hit ends the search only if it implements ISBControle. Otherwise the nested
            // walk below still runs.
            if (_form.Controles.ContainsKey(idControle))
                controle = _form.Controles[idControle] as ISBControle;

            if (controle!= null)
                return controle;

            // Depth-first through each top-level control in dictionary order. The first match
            // wins, so with duplicate names the earlier branch is returned.
            foreach (Control c in _form.Controles.Values)
            {
                // A name match that is not ISBControle casts to null, and the search moves on to
                // the next top-level control.
                controle = AcharControle(idControle, c) as ISBControle;
                if (controle != null) return controle;
            }
            return null;
        }

        private Control AcharControle(string idControle, Control container)
        {
            // The ControlCollection string indexer matches Name case-insensitively and gives null
            // when nothing matches.
            Control control = container.Controls[idControle];

            if (control != null) return control;

            foreach (Control c in container.Controls)
            {
                control = AcharControle(idControle, c);
                if (control != null) return control;
            }
            return null;
        }

        private ISBControle ObtenhaControlePrivado(string idControle, Control.ControlCollection colecao)
        {
            ISBControle resultado = null;

            foreach (Control c in colecao)
            {
                if (c.Name == idControle)
                    return c as ISBControle;

                if (c is IAgrupador)
                {
                    resultado = ObtenhaControlePrivado(idControle, (c as IAgrupador).Controls);
                    if (resultado != null)
                        return resultado;
                }
            }
            return resultado;
        }


        /// <summary>
        /// Verificar se o controle passado de parametro é igual ao tipo que esta sendo procurado na hora de listar.
        /// </summary>
        /// <param name="controle">Component que esta sendo analisado</param>
        /// <param name="tipo">Tipo procurado pelo parametro do methodo</param>
        /// <returns>Retorna uma valor boleanno, contendo o resultado da verificacao.</returns>
        private bool EhComponenteProcurado(Control controle, System.Type tipo)
        {
            // Top-level controls match when they implement the interface whose full name tipo
            // carries. A class type passed here never matches at this level.
            return controle is ISBControle && (controle.GetType().GetInterface(tipo.FullName) != null);
        }

        /// <summary>
        /// Obtem a janela organizadora de componentes.
        /// </summary>
        /// <returns>A tela principal.</returns>
        public ITela ObtenhaTela()
        {
            return _form;
        }

        #region IGerenciadorApresentacao Members


        /// <summary>
        /// Recupera uma lista com os controles que estão na tela, de um submetido tipo 
        /// </summary>
        /// <param name="tipo">Tipo de controle que deseja a listagem</param>
        /// <returns>Retorna uma lista com os conroles esperados</returns>
        public IList<ISBControle> ListaControles(System.Type tipo)
        {
            // Always returns a list, empty when there is no screen or no match.
            IList<ISBControle> lista = new List<ISBControle>();
            if (_form != null)
            {
                foreach (Control item in _form.Controles.Values)
                {
                    if (EhComponenteProcurado(item, tipo))
                        lista.Add(item as ISBControle);
                    // Every top-level control is descended into, whether or not it matched itself.
                    ListaControlesPrivado(tipo, item, lista);
                }
            }
            return lista;
        }

        private void ListaControlesPrivado(System.Type tipo, Control container, IList<ISBControle> lista)
        {
            foreach (Control c in container.Controls)
            {
                // Nested controls match on exact runtime type or, like top-level controls, on the
                // interface tipo names. Subclasses of a class tipo are not listed.
                if (c.GetType().Equals(tipo) || EhComponenteProcurado(c, tipo))
                    lista.Add(c as ISBControle);

                if (c.Controls.Count > 0)
                    ListaControlesPrivado(tipo, c, lista);
            }
        }

        #endregion
    }

}
