/*
 * Maps PontoLocacao objects to rows of tb_ponto_locacao through the MapeadorCRUD base. The
 * constructor names the table and key column. Criar and Editar turn an object into SQL fragments
 * that they pass to CriarRegistro and EditarRegistro. PreencherDominioProblema turns a cursor row
 * back into an object. Text values are written inside single quotes after Escapar, and numbers are
 * written bare.
 */
using System;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;


namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    public class MapeadorPontoLocacao : MapeadorCRUD<PontoLocacao>
    {
        public MapeadorPontoLocacao()
        {
            // Tabela and CampoIdentificador are set here because the calls to CriarRegistro and
            // EditarRegistro below pass no table or key column name of their own.
            Tabela = "tb_ponto_locacao";
            CampoIdentificador = "pk_pontolocacao";
        }

        private static string Escapar(string valor)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, so
            // d'agua becomes d''agua. A null value becomes the empty string, so a null field is
            // stored as ''.
            return valor == null ? "" : valor.Replace("'", "''");
        }

        public override Retorno Criar(PontoLocacao objeto)
        {
            string campos = "pk_pontolocacao,descricao,tamanho,localizacao,inativo";
            System.Text.StringBuilder valores = new System.Text.StringBuilder();

            // Values must follow the same order as campos, one for one: key, descricao, tamanho,
            // localizacao, inativo. The last value has no trailing comma.
            valores.Append(objeto.Codigo.ToString() + ",");
			valores.Append("'" + Escapar(objeto.Descricao) + "',");
			valores.Append(objeto.Tamanho.ToString() + ",");
			valores.Append("'" + Escapar(objeto.Localizacao) + "',");
			valores.Append("'" + Escapar(objeto.Inativo) + "'");

            return CriarRegistro(campos, valores.ToString());
        }

        public override Retorno Editar(PontoLocacao objeto)
        {
            System.Text.StringBuilder campos_valores = new System.Text.StringBuilder();

            // The key column is left out of the SET list; EditarRegistro picks the row by
            // objeto.Codigo instead.
            campos_valores.Append("descricao = '" + Escapar(objeto.Descricao) + "', ");
			campos_valores.Append("tamanho = " + objeto.Tamanho.ToString() + ", ");
			campos_valores.Append("localizacao = '" + Escapar(objeto.Localizacao) + "', ");
			campos_valores.Append("inativo = '" + Escapar(objeto.Inativo) + "' ");

            return EditarRegistro(campos_valores.ToString(), objeto.Codigo);
        }

        protected override PontoLocacao PreencherDominioProblema(ICursor cursor)
        {
            PontoLocacao pontoLocacao = new PontoLocacao();

            pontoLocacao.Codigo = cursor.ObtenhaLongo("pk_pontolocacao");
            pontoLocacao.Descricao = cursor.ObtenhaString("descricao");
            pontoLocacao.Tamanho = cursor.ObtenhaLongo("tamanho");
            pontoLocacao.Localizacao = cursor.ObtenhaString("localizacao");            
            pontoLocacao.Inativo = cursor.ObtenhaString("inativo");

            return pontoLocacao;
        }

    }
}
