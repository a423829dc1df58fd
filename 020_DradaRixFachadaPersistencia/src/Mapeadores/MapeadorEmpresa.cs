/*
 * Loads companies from the empresas table, joined to their city and their empresa_adicional row,
 * and maintains each company's service invoice counter. Consultar and ObtenhaEmpresas share the
 * sqlEmpresa SELECT and map each row through ObtenhaBMO, which also fetches the full city through
 * the city mapper. DiminuaUmNumeroNaSequenciaNfse reads nota_servico, releases its cursor and then
 * writes the value minus one back.
 */
using JalteTia.Persistencia.ConexaoBancoDados;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using System;
using System.Text;
using System.Collections.Generic;
using JalteTia.Persistencia.Interfaces;
using SabreNFSe.Adapter.Enumeradores;
using JalteTia.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class MapeadorEmpresa : MapeadorAbstrato, IMapeadorEmpresa
    {
        #region IMapeadorEmpresa Members

        /// <summary>
        /// Both INNER JOINs drop any company that lacks a city or an empresa_adicional row, so
        /// Consultar does not find such a company and ObtenhaEmpresas does not list it. The city
        /// key is aliased codcidade so it does not clash with e.codigo.
        /// </summary>
        string sqlEmpresa = "SELECT e.codigo, e.nome, e.fantasia, e.telefone, e.figura, e.bairro, c.cidade, c.estado,"
               + " e.cep, e.fax, e.logradouro,e.complemento, e.cgc, c.codigo as codcidade, e.contato, ea.cod_incidencia_tributaria,"
               + " ea.codigo_cnae as cnae, e.email as email, e.numero as numero,e.inscricao_estadual,"
               + " e.inscricao_municipal as inscricao_municipal, e.nota_servico as nota_servico, e.serie_nf_servico as serie_nf_servico, e.regime_especial_tributacao,e.versao " +
               " FROM empresas e " +
               " INNER JOIN cadastro_cidades c ON c.codigo = e.cod_cidade " +
               " INNER JOIN empresa_adicional ea ON e.codigo = ea.id_empresa";



        /// <summary>
        /// Returns null when no row matches. The empty using block in finally disposes the cursor
        /// even when mapping throws.
        /// </summary>
        public IEmpresa Consultar(long codigo)
        {
            string select = sqlEmpresa + " WHERE e.codigo = " + codigo.ToString();

            ICursor cursor = ObtenhaComando(select).ObtenhaCursor();
            IEmpresa empresa = null;
            try
            {
                if (cursor.Proximo())
                    empresa = ObtenhaBMO(cursor);
            }
            finally
            {
                using (cursor) { }
            }

            return empresa;
        }

        /// <summary>
        /// Rows come in ascending code order, and an empty result gives an empty list, never null.
        /// Each company's city lookup in ObtenhaBMO runs one more query while this cursor is still
        /// open.
        /// </summary>
        public IList<IEmpresa> ObtenhaEmpresas()
        {
            string select = sqlEmpresa + " ORDER BY e.codigo";

            ICursor cursor = ObtenhaComando(select).ObtenhaCursor();
            IList<IEmpresa> empresas = new List<IEmpresa>();
            try
            {
                while (cursor.Proximo())
                {
                    IEmpresa empresa = ObtenhaBMO(cursor);
                    empresas.Add(empresa);
                }
            }
            finally
            {
                using (cursor) { }
            }

            return empresas;
        }

        /// <summary>
        /// Steps the stored service invoice number back by one, so 42 becomes 41 and a stored 0
        /// becomes -1. Throws when no company has the given code.
        /// </summary>
        public void DiminuaUmNumeroNaSequenciaNfse(long codigoEmpresa)
        {
            StringBuilder select = new StringBuilder();
            select.Append("SELECT nota_servico FROM empresas WHERE codigo = " + codigoEmpresa.ToString());

            // The cursor is disposed before the update runs.
            var cursor = base.ObtenhaComando(select.ToString()).ObtenhaCursor();
            bool encontrou = false;
            long numeroNfse = 0;
            try
            {
                encontrou = cursor.Proximo();
                if (encontrou)
                    numeroNfse = cursor.ObtenhaLongo("nota_servico");
            }
            finally
            {
                using (cursor) { }
            }

            if (encontrou)
            {
                numeroNfse--;

                select = new StringBuilder();
                select.Append("UPDATE empresas SET nota_servico = " + numeroNfse.ToString());
                select.Append(" WHERE codigo = " + codigoEmpresa.ToString());
                base.ObtenhaComando(select.ToString()).Execute();
            }
            else throw new Exception("Falha ao atualizar numeração da nota de serviço: Não foi possível obter a empresa '" + codigoEmpresa.ToString() + "' parametrizada");
        }

        /// <summary>
        /// Maps the cursor's current row, so the caller must have advanced it first.
        /// cod_incidencia_tributaria is looked up in its enumeration as text, and
        /// regime_especial_tributacao as an integer.
        /// </summary>
        private IEmpresa ObtenhaBMO(ICursor cursor)
        {
            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.Codigo = cursor.ObtenhaLongo("codigo");
            empresa.Nome = cursor.ObtenhaString("nome");
            empresa.NomeFantasia = cursor.ObtenhaString("fantasia");
            empresa.Telefone = cursor.ObtenhaString("telefone");
            empresa.Logomarca = cursor.ObtenhaString("figura");
            empresa.Bairro = cursor.ObtenhaString("bairro");
            empresa.UF = cursor.ObtenhaString("estado");
            empresa.Cep = cursor.ObtenhaString("cep");
            empresa.Fax = cursor.ObtenhaString("fax");
            empresa.Endereco = cursor.ObtenhaString("logradouro");
            empresa.Cnpj = cursor.ObtenhaString("cgc");
            empresa.Contato = cursor.ObtenhaString("contato");
            empresa.IncidenciaTributaria = EnumeradorAbstrato<EIncidenciaTributaria>.ObtenhaItem(
                cursor.ObtenhaString("cod_incidencia_tributaria"));
            empresa.Email = cursor.ObtenhaString("email");
            empresa.NumeroEndereco = cursor.ObtenhaString("numero");
            empresa.Complemento = cursor.ObtenhaString("complemento");
            empresa.InscricaoEstadual = cursor.ObtenhaString("inscricao_estadual");
            empresa.InscricaoMunicipal = cursor.ObtenhaString("inscricao_municipal");
            empresa.CodigoCnae = cursor.ObtenhaString("cnae");
            empresa.NumeroNotaFiscalServico = cursor.ObtenhaLongo("nota_servico");
            empresa.SerieNotaFiscalServico = cursor.ObtenhaString("serie_nf_servico");
            empresa.RegimeEspecialTributacao = EnumeradorAbstrato<ERegimeEspecialTributacao>.
                ObtenhaItem(cursor.ObtenhaInteiro("regime_especial_tributacao"));
            empresa.Versao = cursor.ObtenhaString("versao");
            // The city comes from a separate query by key, not from the joined columns. When that
            // lookup finds no row or fails while mapping, it returns null and Cidade is left null.
            empresa.Cidade = GetMapeadorCidade().ObtenhaCidade(cursor.ObtenhaLongo("codcidade"));
            return empresa;
        }

        private IMapeadorCidade GetMapeadorCidade()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorCidade();
        }
        #endregion

        protected override void iniciar()
        {

        }
    }
}
