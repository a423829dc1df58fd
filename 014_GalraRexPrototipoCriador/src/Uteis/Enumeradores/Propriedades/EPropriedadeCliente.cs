/*
 * Lists the searchable properties of a client, Codigo with id 1 and Nome with id 2, for the shared
 * property definer base. Every property read creates a new instance. The constructor overloads
 * simply forward to the base.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeCliente : DefinidorPropriedadeAbstrato<EPropriedadeCliente>
    {
        public EPropriedadeCliente(object id, string descricao, string propriedadeComposta, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeCliente(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeCliente(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeCliente(object id)
            : base(id)
        {
        }

        /// <summary>
        /// Both entries use the id-and-descricao overload, so neither carries a data type or
        /// composite path.
        /// </summary>
        public static EPropriedadeCliente Codigo
        {
            get
            {
                return new EPropriedadeCliente(1, "Codigo");
            }
        }

        public static EPropriedadeCliente Nome
        {
            get
            {
                return new EPropriedadeCliente(2, "Nome");
            }
        }
    }
}
