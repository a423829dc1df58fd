/*
 * Lists the searchable properties of an account receivable for the shared property definer base.
 * There are eight entries with ids 1 to 8, each built on every read. Every entry passes a
 * TipoDeDadosPadrao wrapping a text box with argument 100. The boolean flag is false only for
 * NumeroDocumento and ValorDoVencimento and true for the rest. Several property names differ from
 * the descricao string they pass, so code that reads the string sees a different name than callers
 * use. The constructor overloads forward to the base unchanged.
 */
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades
{
    public class EPropriedadeContaReceber : DefinidorPropriedadeAbstrato<EPropriedadeContaReceber>
    {
        public EPropriedadeContaReceber(object id, string descricao, string propriedadeComposta,JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, propriedadeComposta, tipo)
        {
        }

        public EPropriedadeContaReceber(object id, string descricao, JalteTia.Apresentacao.Pesquisa.TiposDados.TipoAbstratoDeDados tipo)
            : base(id, descricao, tipo)
        {
        }

        public EPropriedadeContaReceber(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EPropriedadeContaReceber(object id)
            : base(id)
        {
        }

        public static EPropriedadeContaReceber NumeroDocumento
        {
            get
            {
                // NumeroDocumento passes the descricao "Sequencia", not its own name.
                return new EPropriedadeContaReceber(1, "Sequencia", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }

        public static EPropriedadeContaReceber NumeroDuplicata
        {
            get
            {
                return new EPropriedadeContaReceber(2, "NumeroDuplicata",new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }

        public static EPropriedadeContaReceber NomeDoTerceiro
        {
            get
            {
                // NomeDoTerceiro passes the descricao "NomeEmitido".
                return new EPropriedadeContaReceber(3, "NomeEmitido",new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }

        public static EPropriedadeContaReceber Cliente
        {
            get
            {
                // Cliente passes "Cliente" without a composite path, unlike the "Produto.Nome"
                // style used in other definers.
                return new EPropriedadeContaReceber(4, "Cliente",new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }

        public static EPropriedadeContaReceber CnpjTerceiro
        {
            get
            {
                return new EPropriedadeContaReceber(5, "CnpjTerceiro", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }

        public static EPropriedadeContaReceber ValorDoVencimento
        {
            get
            {
                // ValorDoVencimento passes "Valor" and the false flag, the same setup as
                // NumeroDocumento.
                return new EPropriedadeContaReceber(6, "Valor", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), false));
            }
        }

        public static EPropriedadeContaReceber DataVencimento
        {
            get
            {
                // DataVencimento is also given a text box control rather than a separate type.
                return new EPropriedadeContaReceber(7, "DataVencimento", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }

        public static EPropriedadeContaReceber Observacoes
        {
            get
            {
                return new EPropriedadeContaReceber(8, "Observacoes", new JalteTia.Apresentacao.Pesquisa.TiposDados.TipoDeDadosPadrao(new JalteTia.Apresentacao.Pesquisa.TiposControle.TipoControleTextBox(100), true));
            }
        }
    }
}
