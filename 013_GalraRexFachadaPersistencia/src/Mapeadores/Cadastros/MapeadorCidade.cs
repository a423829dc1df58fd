/*
 * Reads cities from cadastro_cidades. Criar and Editar return a Retorno built with false and write
 * nothing, so rows here are only read. ObterCidadeDaEmpresa finds a company's city with one join
 * query and fills it through PreencherDominioProblema.
 */
using JalteTia.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros;
using System.Data.SQLite;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros
{
    internal class MapeadorCidade : MapeadorCRUD<Cidade>
    {
        #region Métodos

        public MapeadorCidade()
        {
            Tabela = "cadastro_cidades";
            CampoIdentificador = "codigo";
        }

        public override Retorno Criar(Cidade objeto)
        {
            return new Retorno(false);
        }

        public override Retorno Editar(Cidade objeto)
        {
            return new Retorno(false);
        }

        /// <summary>
        /// Joins empresas, fixed to the given company code, with the city whose codigo equals that
        /// company's cod_cidade. Only the first row is used. When nothing matches, the caller gets
        /// an empty new Cidade rather than null.
        /// </summary>
        public Cidade ObterCidadeDaEmpresa(long codigoEmpresa)
        {
            Cidade cidade = new Cidade();
            string sql = "SELECT CC.* FROM " + this.Tabela + " CC INNER JOIN empresas EM ON EM.codigo = " + codigoEmpresa.ToString() + " WHERE CC.codigo = EM.cod_cidade ";
            
            ICursor cursor = base.ObtenhaComando(sql).ObtenhaCursor();

            if (cursor.Proximo())
            {
                cidade = this.PreencherDominioProblema(cursor);
            }

            cursor.Dispose();

            return cidade;
        }

        /// <summary>
        /// Copies each column of a cadastro_cidades row by name, so any query feeding this method
        /// must select CC.* or at least these same fourteen columns. The numeric columns use the
        /// matching typed getters: Distancia as double, CodigoPais and Inativo as int, and the
        /// codes as long.
        /// </summary>
        protected override Cidade PreencherDominioProblema(ICursor cursor)
        {
            Cidade cidade = new Cidade();

            cidade.Codigo = cursor.ObtenhaLongo("codigo");
            cidade.Nome = cursor.ObtenhaString("cidade");
            cidade.Uf = cursor.ObtenhaString("estado");
            cidade.NomeUf = cursor.ObtenhaString("descricao_uf");
            cidade.Cep = cursor.ObtenhaString("cep");
            cidade.Ddd = cursor.ObtenhaString("ddd");
            cidade.Distancia = cursor.ObtenhaDouble("distancia");
            cidade.CodigoEmpresa = cursor.ObtenhaLongo("empresa");
            cidade.DataCadastro = cursor.ObtenhaData("data_cadastro");
            cidade.DataAlteracao = cursor.ObtenhaData("data_alteracao");
            cidade.CodigoMunicipio = cursor.ObtenhaLongo("codigo_municipio");
            cidade.CodigoPais = cursor.ObtenhaInteiro("codigo_pais");
            cidade.Inativo = cursor.ObtenhaInteiro("inativo");
            cidade.CodigoMunicipioSetec = cursor.ObtenhaString("codigo_municipio_setec");

            return cidade;
        }

        #endregion
    }
}
