using System;
using JalteTia.Integracao.Contexto;
using JalteTia.Persistencia.Entidades;
using JalteTia.Seguranca.Contexto;
using JalteTia.Seguranca.Interfaces;

namespace JalteTia.Integracao
{
    /// <summary>
    /// Implementação da interface de preparação do contexto principal.
    /// </summary>
    public class PreparadorContextoPrincipalInterop : IPreparadorContextoPrincipalInterop
    {
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public PreparadorContextoPrincipalInterop()
        {
            // Every construction replaces the process-wide principal, dropping any earlier
            // credential and session items.
            ContextoPrincipal.Principal = new Principal();
        }

        /// <summary>
        /// Implementação Getter e Setter da propriedade credencial.
        /// </summary>
        public ICredencial Credencial
        {
            get
            {
                return Principal.Credencial;
            }
            set
            {
                Principal.Credencial = value;
            }
        }

        /// <summary>
        /// Obtém o principal.
        /// </summary>
        public IPrincipal Principal
        {
            get { return ContextoPrincipal.Principal; }
        }

        /// <summary>
        /// Método responsável por trocar a conexão ativa (conexão utilizada para troca de senha por exemplo que é a trocasenha).
        /// </summary>
        /// <param name="identificador">String que faz referência ao identificador da conexão.</param>
        public void DefinaConexaoAtiva(string identificador)
        {
            // This new object, not the matching list item, is passed to the modules, so it is
            // created active and default.
            IdentificadorDadosConexao identificadorConexao = new IdentificadorDadosConexao() { Ativa = true, EhPadrao = true, Identificador = identificador };
            foreach (IdentificadorDadosConexao identificadorItem in ContextoAplicacao.Instancia.ListaIdentificadores)
            {

                // Exactly the matching items become active and default; all others are cleared, so
                // at most one stays default for unique identifiers.
                if (identificadorItem.Identificador.Equals(identificador))
                {
                    identificadorItem.Ativa = identificadorItem.EhPadrao = true;
                    // If nothing matches, the main identifier keeps its old value while every list
                    // item is turned off.
                    ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal = identificadorItem;
                }
                else
                    identificadorItem.Ativa = identificadorItem.EhPadrao = false;

            }

            GerenteContexto.Instancia.DefinaConexaoAtivaTodosModulos(identificadorConexao);

        }

        /// <summary>
        /// Método responsável por informar um item para o contexto principal.
        /// </summary>
        /// <param name="chave">A chave para o item de referência.</param>
        /// <param name="item">O item a ser adicionado.</param>
        public void AdicioneItemContextoPrincipal(string chave, object item)
        {
            Principal.Sessao.AdicioneItem(chave, item);
        }
    }
}
