/*
 * Lists the searchable properties of a supplier for the shared property definer base. Codigo has
 * no data type, while RazaoSocial and NomeFantasia each get a text box with argument 100 and the
 * true flag. The constructor overloads forward to the base unchanged. Each property read builds a
 * new definition, so callers never share one object.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeFornecedor : DefinidorPropriedadeAbstrato<EPropriedadeFornecedor>
    {
        public EPropriedadeFornecedor(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeFornecedor(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeFornecedor(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeFornecedor(object id)
            : base(id)
        {
        }

        public static EPropriedadeFornecedor Codigo
        {
            get
            {
                // Codigo takes the id-and-descricao overload, so the base receives no data type
                // for it.
                return new EPropriedadeFornecedor(1, "Codigo");
            }
        }

        public static EPropriedadeFornecedor RazaoSocial
        {
            get
            {
                // Id 2 and id 3 share the same control setup and differ only in descricao.
                return new EPropriedadeFornecedor(2, "RazaoSocial", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }

        public static EPropriedadeFornecedor NomeFantasia
        {
            get
            {
                return new EPropriedadeFornecedor(3, "NomeFantasia", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }
    }
}
