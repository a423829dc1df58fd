/*
 * Maps price lists between tb_lista_precos and ListaPreco, covering a code, a name and an
 * observation text. Writes quote their text through EscapeTexto and go to the inherited
 * CriarRegistro and EditarRegistro. Reads go through the inherited ObterRegistros, driven by a
 * ConsultaGenerica, and every row is turned into an object by PreencherDominioProblema.
 */
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorListaPreco : MapeadorCRUD<ListaPreco>
    {
        public MapeadorListaPreco()
        {
            Tabela = "tb_lista_precos";
            CampoIdentificador = "pk_lista_precos";
        }

        /// <summary>
        /// Doubles single quotes for the SQL literal, e.g. a'b becomes a''b. null stays null, which
        /// gives an empty literal after concatenation.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Search fields offered to the user: the key as an integer and nom_lista_precos as text
        /// under the label "Descrição".
        /// </summary>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            var campos = new List<DicionarioConsulta>();
            campos.Add(new DicionarioConsulta() { Rotulo = "Código", CampoDB = CampoIdentificador, TipoDado = ETipoDado.INTEIRO });
            campos.Add(new DicionarioConsulta() { Rotulo = "Descrição", CampoDB = "nom_lista_precos", TipoDado = ETipoDado.STRING });
            return campos;
        }

        /// <summary>
        /// Fetches every price list except the one with code 0, by building a generic query
        /// pk_lista_precos DIFERENTE "0".
        /// </summary>
        public List<ListaPreco> ObterObterListasDePreco()
        {
            var consulta = new ConsultaGenerica();
            consulta.CampoDb = "pk_lista_precos";
            consulta.Criterio = ECriterioConsulta.DIFERENTE;
            consulta.TipoDado = ETipoDado.INTEIRO;
            consulta.Valor = "0";
            return ObterRegistros(consulta);
        }

        public List<ListaPreco> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            return ObterRegistros(parametros);
        }

        public override Retorno Criar(ListaPreco objeto)
        {
            var campos = "nom_lista_precos,des_observacao";
            var valores = new StringBuilder();
            // Nome goes into nom_lista_precos and Descricao into des_observacao.
            // PreencherDominioProblema reads the same two columns back into those properties.
            valores.Append("'" + EscapeTexto(objeto.Nome) + "',");
            valores.Append("'" + EscapeTexto(objeto.Descricao) + "'");
            return CriarRegistro(campos, valores.ToString());
        }

        /// <summary>
        /// Rewrites both text columns of the row with key objeto.Codigo.
        /// </summary>
        public override Retorno Editar(ListaPreco objeto)
        {
            var campos = new StringBuilder();
            campos.Append("nom_lista_precos = '" + EscapeTexto(objeto.Nome) + "',");
            campos.Append("des_observacao = '" + EscapeTexto(objeto.Descricao) + "'");
            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        protected override ListaPreco PreencherDominioProblema(ICursor cursor)
        {
            var listaPreco = new ListaPreco();
            listaPreco.Codigo = cursor.ObtenhaLongo("pk_lista_precos");
            listaPreco.Nome = cursor.ObtenhaString("nom_lista_precos");
            listaPreco.Descricao = cursor.ObtenhaString("des_observacao");
            return listaPreco;
        }
    }
}
