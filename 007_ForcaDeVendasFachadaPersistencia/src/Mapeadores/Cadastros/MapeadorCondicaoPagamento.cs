/*
 * Reads payment conditions from condicao_pagamento through the MapeadorCRUD base, mapping only
 * code and description. Callers use the generic query fields or ObterCondicoesDePagamento, which
 * lists only active conditions.
 */
using System.Collections.Generic;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros {
    public class MapeadorCondicaoPagamento : MapeadorCRUD<CondicaoPagamento>
    {
        public MapeadorCondicaoPagamento()
        {
            // Set for the base class; the code field in the query list follows CampoIdentificador.
            Tabela = "condicao_pagamento";
            CampoIdentificador = "codigo";
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            var campos = new List<DicionarioConsulta>();
            // Only code and description can be searched, the same two columns
            // PreencherDominioProblema reads.
            campos.Add(new DicionarioConsulta { Rotulo = "Código", CampoDB = CampoIdentificador, TipoDado = ETipoDado.Numero });
            campos.Add(new DicionarioConsulta { Rotulo = "Descrição", CampoDB = "descricao", TipoDado = ETipoDado.Texto });
            return campos;
        }

        public List<CondicaoPagamento> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            return ObterRegistros(parametros);
        }

        public List<CondicaoPagamento> ObterCondicoesDePagamento()
        {
            // Builds the filter inativo = 0 as a numeric equality, so only active conditions come
            // back.
            var consulta = new ConsultaGenerica();
            consulta.CampoDb = "inativo";
            consulta.Criterio = ECriterioConsulta.Igual;
            consulta.TipoDado = ETipoDado.Numero;
            consulta.Valor = "0";
            return ObterRegistros(consulta);
        }

        public override Retorno Criar(CondicaoPagamento objeto)
        {
            return null;
        }

        public override Retorno Editar(CondicaoPagamento objeto)
        {
            return null;
        }

        protected override CondicaoPagamento PreencherDominioProblema(ICursor cursor)
        {
            var condicao = new CondicaoPagamento();
            // Columns are read by name and must match what the query returns.
            condicao.Codigo = cursor.ObtenhaLongo("codigo");
            condicao.Descricao = cursor.ObtenhaString("descricao");
            return condicao;
        }
    }
}
