/*
 * Stores SazonalidadeMetas records in tb_sazonalidade_metas, with two columns besides the key:
 * tipo and descricao. Criar and Editar build the SQL value list and assignment list and hand them
 * to the base class's CriarRegistro and EditarRegistro, while PreencherDominioProblema maps a row
 * back into an object.
 */
using System;
using System.Text;
using JalteTia.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros.MetasVendas;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros.MetasVendas
{
    public class MapeadorSazonalidadeMetas : MapeadorCRUD<SazonalidadeMetas>
    {
        #region "Construtores"
        /// <summary>
        /// The base class uses this table and key column, and PreencherDominioProblema reads the
        /// key through CampoIdentificador.
        /// </summary>
        public MapeadorSazonalidadeMetas()
        {
            Tabela = "tb_sazonalidade_metas";
            CampoIdentificador = "pk_sazonalidade_metas";
        }
        #endregion

        #region "Métodos Públicos"
        public override Retorno Criar(SazonalidadeMetas objeto)
        {
            // Variávei auxiliares
            string campos = "tipo,descricao";
            StringBuilder valores = new StringBuilder();

            valores.Append(((Int32)objeto.Tipo).ToString() + ",");
            // descricao is quoted with each single quote doubled, so it's becomes 'it''s'; a null
            // description yields an empty string literal.
            valores.Append("'"+objeto.Descricao?.Replace("'", "''") + "'");

            return CriarRegistro(campos, valores.ToString());
        }

        public override Retorno Editar(SazonalidadeMetas objeto)
        {
            StringBuilder campos = new StringBuilder();

            campos.Append("tipo = " + ((Int32)objeto.Tipo).ToString() + ", ");
            campos.Append("descricao = '" + objeto.Descricao?.Replace("'", "''")  +"' ");

            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        protected override SazonalidadeMetas PreencherDominioProblema(ICursor cursor)
        {
            // Cria a instância para retornar a sazonalidade preenchida
            SazonalidadeMetas retorno = new SazonalidadeMetas();

            // Carrega informações da sazonalidade
            retorno.Codigo = cursor.ObtenhaLongo(CampoIdentificador);
            // tipo holds the enum's integer value as written by Criar and Editar; it is read back
            // as short and cast.
            retorno.Tipo = (ETipoSazonalidadeMetas)cursor.ObtenhaShort("tipo");
            retorno.Descricao = cursor.ObtenhaString("descricao");

            // Retorna 
            return retorno;
        }
        #endregion
    }
}
