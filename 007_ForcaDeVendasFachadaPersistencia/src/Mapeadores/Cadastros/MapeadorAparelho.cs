/*
 * Maps Aparelho objects to and from the tb_aparelho_mbl table by building SQL text by hand and
 * reading rows through ICursor. Criar and Editar turn an Aparelho into column and value strings
 * and pass them to the base class's CriarRegistro and EditarRegistro. PreencherDominioProblema
 * maps a row back into an Aparelho, and both the generic query and the lookup by authentication
 * key reuse it. Text values go through TratarAspas before being placed between single quotes.
 * ObtenhaCamposConsultaGenerica lists the columns the generic query can filter on.
 */
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Mobilidade;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorAparelho : MapeadorCRUD<Aparelho>
    {
        private bool _consultaGenerica;
        public MapeadorAparelho() : base()
        {
            // The key column name set here must match the one PreencherDominioProblema reads back,
            // pk_aparelho_mbl.
            Tabela = "tb_aparelho_mbl";
            CampoIdentificador = "pk_aparelho_mbl";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, e.g. a'b
        /// becomes a''b; null stays null, and concatenating null between two quotes yields ''.
        /// </summary>
        private static string TratarAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            List<DicionarioConsulta> lista = new List<DicionarioConsulta>();
            // The first entry uses CampoIdentificador, so it follows the key column set in the
            // constructor.
            lista.Add(new DicionarioConsulta
            {
                Rotulo = "Código",
                CampoDB = CampoIdentificador,
                TipoDado = ForcaDeVendas.DominioProblema.Enumeradores.ETipoDado.ELong
            });
            lista.Add(new DicionarioConsulta
            {
                Rotulo = "Descrição",
                CampoDB = "descricao",
                TipoDado = ForcaDeVendas.DominioProblema.Enumeradores.ETipoDado.EString
            });
            lista.Add(new DicionarioConsulta
            {
                Rotulo = "Chave de autenticação",
                CampoDB = "chave_autenticacao",
                TipoDado = ForcaDeVendas.DominioProblema.Enumeradores.ETipoDado.EString
            });
            return lista;
        }

        /// <summary>
        /// Selects every column of the table under the alias TA, appends the filter text that
        /// ObterFiltragem builds from the parameters, and maps each row through
        /// PreencherDominioProblema.
        /// </summary>
        public List<Aparelho> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            _consultaGenerica = true;
            try
            {
                StringBuilder cmd = new StringBuilder();
                List<Aparelho> lista = new List<Aparelho>();
                cmd.Append(" SELECT TA.* ");
                cmd.Append(" FROM " + Tabela + " TA ");
                cmd.Append(ObterFiltragem(parametros));
                // The using block disposes the cursor even if mapping a row throws.
                using (ICursor cursor = ObtenhaComando(cmd.ToString()).ObtenhaCursor())
                    while (cursor.Proximo())
                        lista.Add(PreencherDominioProblema(cursor));
                return lista;
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception whose message is prefixed to the original one;
                // the original exception is not attached as an inner exception.
                throw new Exception("Falha ao obter registros! Erro:" + ex.Message);
            }
        }

        public override Retorno Criar(Aparelho objeto)
        {
            // The column order here must match the order in which the values are appended below.
            string valores = "descricao,chave_autenticacao,modelo,fk_configuracao,status";

            StringBuilder strValores = new StringBuilder();
            strValores.Append("'" + TratarAspas(objeto.Descricao) + "',");
            strValores.Append("'" + TratarAspas(objeto.ChaveAutenticacao) + "',");
            strValores.Append("'" + TratarAspas(objeto.Modelo) + "',");
            // Configuracao must not be null; its Codigo is written unquoted as the foreign key.
            strValores.Append(objeto.Configuracao.Codigo.ToString() + ",");
            strValores.Append(objeto.Status);

            return CriarRegistro(valores, strValores.ToString());
        }

        public override Retorno Editar(Aparelho objeto)
        {
            StringBuilder valores = new StringBuilder();
            valores.Append("descricao = '" + TratarAspas(objeto.Descricao) + "',");
            valores.Append("chave_autenticacao = '" + TratarAspas(objeto.ChaveAutenticacao) + "',");
            valores.Append("modelo = '" + TratarAspas(objeto.Modelo) + "',");
            valores.Append("fk_configuracao = " + objeto.Configuracao.Codigo.ToString() + ",");
            valores.Append("status = " + objeto.Status.ToString());
            // The SET list uses the same layout as Criar, and objeto.Codigo selects the row to
            // update.
            return EditarRegistro(valores.ToString(), objeto.Codigo);

        }

        protected override Aparelho PreencherDominioProblema(ICursor cursor)
        {
            Aparelho objeto = new Aparelho();
            objeto.Codigo = cursor.ObtenhaLongo("pk_aparelho_mbl");
            objeto.Descricao = cursor.ObtenhaString("descricao");
            objeto.Modelo = cursor.ObtenhaString("modelo");
            objeto.ChaveAutenticacao = cursor.ObtenhaString("chave_autenticacao");
            // Only Codigo is set on Configuracao, so this line relies on new Aparelho() already
            // creating a Configuracao instance.
            objeto.Configuracao.Codigo = cursor.ObtenhaLongo("fk_configuracao");
            objeto.Status = cursor.ObtenhaBoleano("status");
            return objeto;
        }

        /// <summary>
        /// Returns the first row whose chave_autenticacao equals the given key, or null when no row
        /// matches; any further matches are ignored, and the cursor is disposed on both return
        /// paths.
        /// </summary>
        public Aparelho LocalizePorChaveAutenticacao(string chaveAutenticao)
        {
            ICursor cursor = ObtenhaComando(ObtenhaSelectGenerico() + " WHERE chave_autenticacao = '" + TratarAspas(chaveAutenticao) + "'").ObtenhaCursor();
            if (cursor.Proximo())
            {
                Aparelho ret = PreencherDominioProblema(cursor);
                cursor.Dispose();
                return ret;
            }
            cursor.Dispose();
            return null;
        }
    }
}
