/*
 * Persists Endereco rows in tb_endereco keyed by pk_endereco. Criar and Editar build quoted SQL
 * text from the address fields, and PreencherDominioProblema reads a row back, resolving the city
 * by a separate lookup.
 */
using System;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros
{
    class MapeadorEndereco : MapeadorCRUD<Endereco> 
    {
        public MapeadorEndereco()
            : base()
        {
            Tabela = "tb_endereco";
            this.CampoIdentificador = "pk_endereco";
        }

        /// <summary>
        /// Doubles single quotes so each value fits inside a quoted SQL literal; a null value
        /// becomes an empty string.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// The value list must stay in the same order as the fixed column list: city code, CEP,
        /// street, number, district, complement.
        /// </summary>
        public  override Retorno Criar(Endereco objeto)
        {
            //campos
            string campos = "fk_cidade,cep,logradouro,numero,bairro,complemento";

            StringBuilder valores = new StringBuilder();
            // The city code is written unquoted and requires objeto.Cidade to be set; only the
            // code is stored, not the city itself.
            valores.Append(objeto.Cidade.Codigo + ",");
            valores.Append("'" + EscaparTexto(objeto.Cep) + "',");
            valores.Append("'" + EscaparTexto(objeto.Logradouro) + "',");
            valores.Append("'" + EscaparTexto(objeto.Numero) + "',");
            valores.Append("'" + EscaparTexto(objeto.Bairro) + "',");
            valores.Append("'" + EscaparTexto(objeto.Complemento) + "'");

            return CriarRegistro(campos, valores.ToString());
        }

        /// <summary>
        /// Rewrites every address column of the row whose key is objeto.Codigo.
        /// </summary>
        public override Retorno Editar(Endereco objeto)
        {
            StringBuilder campos = new StringBuilder();

            // Every fragment but complemento ends with ", ", so the SET list ends where
            // EditarRegistro appends its WHERE clause.
            campos.Append("fk_cidade = " + objeto.Cidade.Codigo + ", ");
            campos.Append("cep = '" + EscaparTexto(objeto.Cep) + "', ");
            campos.Append("logradouro = '" + EscaparTexto(objeto.Logradouro) + "', ");
            campos.Append("numero = '" + EscaparTexto(objeto.Numero) + "', ");
            campos.Append("bairro = '" + EscaparTexto(objeto.Bairro) + "', ");
            campos.Append("complemento = '" + EscaparTexto(objeto.Complemento) + "'");
            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        /// <summary>
        /// Builds an Endereco from the current row; the city is fetched with one extra query
        /// through MapeadorCidade using the numeric fk_cidade.
        /// </summary>
        protected override Endereco PreencherDominioProblema(ICursor cursor)
        {
            //Objeto cidade para preencher a propriedade de cidade do código em cursor
            MapeadorCidade mapCidade = new MapeadorCidade();
            Endereco endereco = new Endereco();
             
            endereco.Codigo = cursor.ObtenhaLongo("pk_endereco");
            endereco.Cep = cursor.ObtenhaString("cep");
            endereco.Logradouro = cursor.ObtenhaString("logradouro");
            endereco.Numero = cursor.ObtenhaString("numero");
            endereco.Bairro = cursor.ObtenhaString("bairro");
            endereco.Cidade = mapCidade.ObterRegistro(cursor.ObtenhaLongo("fk_cidade"));
            endereco.Complemento = cursor.ObtenhaString("complemento");
           

            return endereco;
        }
    }
}
