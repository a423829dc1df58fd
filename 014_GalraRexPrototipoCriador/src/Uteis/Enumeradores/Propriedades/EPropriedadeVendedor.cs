/*
 * Lists the searchable properties of a salesperson for the shared property definer base. Codigo,
 * with id 1, has no data type. Nome, with id 2, gets a text box with argument 100 and the true
 * flag. Each read returns a new definition. The four constructor overloads forward to the base.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeVendedor : DefinidorPropriedadeAbstrato<EPropriedadeVendedor>
    {
        public EPropriedadeVendedor(object id, string descricao, string propriedadeComposta, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeVendedor(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeVendedor(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeVendedor(object id)
            : base(id)
        {
        }

        public static EPropriedadeVendedor Codigo
        {
            get
            {
                // Codigo uses the id-and-descricao overload, so no control type is attached.
                return new EPropriedadeVendedor(1, "Codigo");
            }
        }

        public static EPropriedadeVendedor Nome
        {
            get
            {
                return new EPropriedadeVendedor(2, "Nome",new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }
    }
}
