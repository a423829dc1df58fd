/*
 * Reads rows of the banco table into Portador objects. The constructor names the table and its key
 * column codigo. PreencherDominioProblema copies each cursor column by name into the matching
 * property, including the nested address and city fields.
 */
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Financeiro;


namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    public class MapeadorPortador : MapeadorCRUD<Portador>
    {
        /// <summary>
        /// CampoIdentificador marks codigo as this table's key column.
        /// </summary>
        public MapeadorPortador()
        {
            Tabela = "banco";
            CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Builds one Portador from the cursor's current row. The caller moves the cursor; this
        /// method only reads columns by name.
        /// </summary>
        protected override Portador PreencherDominioProblema(ICursor cursor)
        {
            Portador portador = new Portador();

            portador.Codigo = cursor.ObtenhaLongo("codigo");
            portador.Nome = cursor.ObtenhaString("nome");

            // Address columns are written into Endereco and its Cidade in place, so those objects
            // must already exist on a new Portador.
            portador.Endereco.Bairro = cursor.ObtenhaString("bairro");
            portador.Endereco.Cidade.Nome = cursor.ObtenhaString("cidade");
            portador.Endereco.Logradouro = cursor.ObtenhaString("endereco");
            portador.Endereco.Numero = cursor.ObtenhaString("numero");
            portador.Endereco.Complemento = cursor.ObtenhaString("complemento");
            portador.Endereco.Cidade.Uf = cursor.ObtenhaString("estado");
            portador.Endereco.Cep = cursor.ObtenhaString("cep");
            portador.Cgc = cursor.ObtenhaString("cgc");
            portador.Telefone = cursor.ObtenhaString("telefone");

            portador.PortadorPadrao = cursor.ObtenhaLongo("portador_padrao");
            portador.PrevisaoInativa = cursor.ObtenhaLongo("previsao_inativa");
            portador.ContaContabil = cursor.ObtenhaString("conta_contabil");
            // The amount columns saldo, saldo_conciliado, limite_credito and juros are read as
            // longs, while saldo_todos_lancamentos is read as a short.
            portador.Saldo = cursor.ObtenhaLongo("saldo");
            portador.SaldoConciliado = cursor.ObtenhaLongo("saldo_conciliado");
            portador.LimiteCredito = cursor.ObtenhaLongo("limite_credito");
            portador.SaldoTodosLancamentos = cursor.ObtenhaShort("saldo_todos_lancamentos");
            portador.Juros = cursor.ObtenhaLongo("juros");
            portador.Empresa = cursor.ObtenhaLongo("empresa");
            portador.CodigoBanco = cursor.ObtenhaString("codigo_banco");

            // The foreign key is optional. When the column is null, CodigoConfiguracaoBoleto keeps
            // the value a new Portador starts with instead of being read as a long.
            if (cursor.ObtenhaValor("fk_configuracao_boleto") != null)
                portador.CodigoConfiguracaoBoleto = cursor.ObtenhaLongo("fk_configuracao_boleto");

            return portador;
        }
    }
}
