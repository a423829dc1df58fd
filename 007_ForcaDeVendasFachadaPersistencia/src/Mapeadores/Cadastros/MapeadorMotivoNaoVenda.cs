/*
 * Maps the no-sale reasons in tb_motivo_naovenda_mbl to MotivoNaoVenda. Each reason is only a key
 * and a description text. Creation and editing quote the description and hand it to the inherited
 * CriarRegistro and EditarRegistro. Reads either pass a generic query to ObterRegistros or use the
 * unfiltered generic SELECT. In both cases PreencherDominioProblema builds each object.
 */
using System;
using System.Text;
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorMotivoNaoVenda : MapeadorCRUD<MotivoNaoVenda>
    {
        public MapeadorMotivoNaoVenda()
        {
            Tabela = "tb_motivo_naovenda_mbl";
            CampoIdentificador = "pk_motivo_naovenda_mbl";
        }

        /// <summary>
        /// Doubles single quotes so the description fits in a quoted SQL literal, e.g. a'b becomes
        /// a''b. null gives an empty literal.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Exposes the key and the descricao column as searchable fields.
        /// </summary>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            var campos = new List<DicionarioConsulta>();
            campos.Add(new DicionarioConsulta() { Rotulo = "Código", CampoDB = CampoIdentificador, TipoDado = ETipoDado.INTEIRO });
            campos.Add(new DicionarioConsulta() { Rotulo = "Descrição", CampoDB = "descricao", TipoDado = ETipoDado.STRING });
            return campos;
        }

        public List<MotivoNaoVenda> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            return ObterRegistros(parametros);
        }

        /// <summary>
        /// Returns every reason, because ObtenhaSelectGenerico is run with no WHERE clause. The
        /// cursor is closed by the using block even if mapping throws.
        /// </summary>
        public List<MotivoNaoVenda> ObterTodosMotivosNaoVenda()
        {
            List<MotivoNaoVenda> motivosNaoVenda = new List<MotivoNaoVenda>();
            using (var cursor = ObtenhaComando(ObtenhaSelectGenerico()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    motivosNaoVenda.Add(PreencherDominioProblema(cursor));
                }
            }
            return motivosNaoVenda;
        }

        /// <summary>
        /// Only descricao is written, and the key column is left to the database.
        /// </summary>
        public override Retorno Criar(MotivoNaoVenda objeto)
        {
            var campos = "descricao";
            var valores = new StringBuilder();
            valores.Append("'" + EscapeTexto(objeto.Descricao) + "'");
            return CriarRegistro(campos, valores.ToString());
        }

        public override Retorno Editar(MotivoNaoVenda objeto)
        {
            var campos = new StringBuilder();
            campos.Append("descricao = '" + EscapeTexto(objeto.Descricao) + "'");
            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        /// <summary>
        /// Reads the key by its literal column name, which is the same value as CampoIdentificador.
        /// </summary>
        protected override MotivoNaoVenda PreencherDominioProblema(ICursor cursor)
        {
            var motivoNaoVenda = new MotivoNaoVenda();
            motivoNaoVenda.Codigo = cursor.ObtenhaLongo("pk_motivo_naovenda_mbl");
            motivoNaoVenda.Descricao = cursor.ObtenhaString("descricao");
            return motivoNaoVenda;
        }
    }
}
