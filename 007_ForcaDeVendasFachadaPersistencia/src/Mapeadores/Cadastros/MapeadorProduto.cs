/*
 * Looks up products in the "produto" table under the alias PD, with a left join to the
 * codigo_barras table under the alias CB. ObtenhaCamposConsultaGenerica gives the fields that a
 * generic search can filter on, each with a label, a column and a data type.
 * EfetuaConsultaGenerica passes the search parameters to the base ObterRegistros. ObterProduto
 * finds one product by its code or by a bar code. Rows are mapped to a Produto holding only its
 * code and description. Criar and Editar return null.
 */
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.FachadaPersistencia.Mapeadores;
using JalteTia.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
    {
    public class MapeadorProduto : MapeadorCRUD<Produto>
        {
        public MapeadorProduto()
            {
            Tabela = "produto";
            Apelido = "PD";
            CampoIdentificador = "codigo";

            TabelaAdicional = new StringBuilder();
            // The CB alias set here is the one the "CB.codigo_barras" search field refers to, so
            // the two must be changed together.
            TabelaAdicional.Append(" LEFT JOIN codigo_barras CB ON CB.codigo = " + Apelido + ".codigo ");
            }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
            {
            List<DicionarioConsulta> listaDicionario = new List<DicionarioConsulta>();
            listaDicionario.Add(new DicionarioConsulta { Rotulo = "Código", CampoDB = Apelido + ".codigo", TipoDado = ETipoDado.String });
            listaDicionario.Add(new DicionarioConsulta { Rotulo = "Descrição", CampoDB = Apelido + ".descricao", TipoDado = ETipoDado.String });
            listaDicionario.Add(new DicionarioConsulta { Rotulo = "Código de Barras", CampoDB = "CB.codigo_barras", TipoDado = ETipoDado.String });
            // Sub Código is the only field here searched as a number.
            listaDicionario.Add(new DicionarioConsulta { Rotulo = "Sub Código", CampoDB = Apelido + ".subcodigo", TipoDado = ETipoDado.Numerico });
            return listaDicionario;
            }

        public List<Produto> EfetuaConsultaGenerica(ConsultaGenerica parametros)
            {
            return ObterRegistros(parametros);
            }

        public Produto ObterProduto(string codigo)
            {
            Produto produto = new Produto();
            // A null code is treated as an empty string, and single quotes are doubled so the
            // value fits inside a quoted SQL literal. For example, O'B becomes O''B.
            string codigoSeguro = (codigo ?? "").Replace("'", "''");
            // The same text is tried three ways: as the product code, as a bar code in the
            // codigo_barras table (taking the first match), and as the product's own codigo_barras
            // column. The literal PD in these conditions must match Apelido.
            using (ICursor cursor = ObtenhaComando(ObtenhaSelectGenerico() + 
                      " WHERE (PD.codigo = '" + codigoSeguro + "') " +
                      "OR (PD.codigo = (SELECT codigo FROM codigo_barras WHERE codigo_barras = '" + codigoSeguro + "' LIMIT 1)) " +
                      "OR (PD.codigo_barras = '" + codigoSeguro + "') " ).ObtenhaCursor())
                {
                // Only the first matching row is used. If nothing matches, the caller gets an
                // empty new Produto, not null.
                if (cursor.Proximo())
                    produto = PreencherDominioProblema(cursor);
                }

            return produto;
            }

        public override Retorno Criar(Produto objeto)
            {
            return null;
            }

        public override Retorno Editar(Produto objeto)
            {
            return null;
            }

        #region Preenchimento dos dados

        protected override Produto PreencherDominioProblema(ICursor cursor)
            {
            Produto produto = new Produto();
            // Only the code and description are filled; other Produto properties keep their
            // defaults.
            produto.Codigo = cursor.ObtenhaString("codigo");
            produto.Descricao = cursor.ObtenhaString("descricao");
            return produto;
            }

        #endregion
        }
    }
