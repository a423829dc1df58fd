/*
 * Persists PessoaMbl objects in tb_pessoa_mbl together with their child rows in
 * tb_dados_pessoa_mbl, building SQL text by hand. Criar and Editar first write the parent row and
 * then call PersisteDadosPessoa. That method deletes every existing child row for the person and
 * inserts one row per item in DadosPessoa, so the set of child rows is replaced as a whole.
 * Reading works the other way: PreencherDominioProblema maps the parent row and then queries its
 * child rows through ObtenhaDadosPessoa. Criar, Editar and ExcluirPessoaComDadosPessoa catch
 * exceptions and report them as a failed Retorno carrying the message, instead of throwing.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Mobilidade;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade
{
    public class MapeadorPessoaMbl : MapeadorCRUD<PessoaMbl>
    {
        public MapeadorPessoaMbl()
        {
            Tabela = "tb_pessoa_mbl";
            CampoIdentificador = "pk_pessoa_mbl";
        }
        /// <summary>
        /// Replaces the base iniciar with a body that does nothing.
        /// </summary>
        protected override void iniciar()
        {
            return;
        }

        /// <summary>
        /// Doubles each single quote for use inside a SQL literal, e.g. a'b becomes a''b; null
        /// stays null and ends up as '' once it is placed between quotes.
        /// </summary>
        private static string TratarAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public override JalteTia.DominioProblema.Retorno Criar(PessoaMbl objeto)
        {
            // These columns must stay in the same order as the values appended below; CpfCnpj goes
            // through RemoverCaracteresEspeciais before quoting, and TipoPessoa is written
            // unquoted.
            string campos = "nome_fantasia, id_pessoa_fisica_juridica,"
                                 + "inscricao_estadual,numero_identificador,razao_social,"
                                 + "tipo_pessoa";
            StringBuilder valores = new StringBuilder();

            valores.Append("'" + TratarAspas(objeto.Nome) + "',");
            valores.Append("'" + TratarAspas(UtilitarioTexto.RemoverCaracteresEspeciais(objeto.CpfCnpj)) + "',");
            valores.Append("'" + TratarAspas(objeto.InscricaoEstadual) + "',");
            valores.Append("'" + TratarAspas(objeto.NumeroRegistro) + "',");
            valores.Append("'" + TratarAspas(objeto.RazaoSocial) + "',");
            valores.Append(objeto.TipoPessoa);
            try
            {
                StringBuilder cmd = new StringBuilder();
                cmd.Append("INSERT INTO " + Tabela);
                cmd.Append("(" + campos + ") ");
                cmd.Append("VALUES(" + valores + ")");
                ObtenhaComando(cmd.ToString()).Execute();
                // The new key is read right after the insert and written back into objeto.Codigo,
                // because PersisteDadosPessoa uses it as fk_pessoa for every child row.
                long codigo = ObtenhaUltimoCodigo(Tabela, CampoIdentificador);
                objeto.Codigo = codigo;
                // An exception from the child step ends in the catch below as a failed Retorno;
                // the parent row inserted above is not removed here.
                if (PersisteDadosPessoa(objeto))
                    return new JalteTia.DominioProblema.Retorno(true, codigo);
                return new JalteTia.DominioProblema.Retorno(false);
            }
            catch (Exception ex)
            {
                return new JalteTia.DominioProblema.Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Deletes all child rows stored for objeto.Codigo, then inserts one row per DadosPessoa
        /// entry, in list order. An empty list leaves the person with no child rows, and every
        /// entry needs a non-null Cidade.
        /// </summary>
        private bool PersisteDadosPessoa(PessoaMbl objeto)
        {
            string campos = "descricao_endereco, email,nome_bairro,numero_cep,fk_pessoa,telefone,tipo_dados,fk_cidade,fax,contato";
            StringBuilder valores;

            try
            {
                if (ExcluirDadosPessoa(objeto.Codigo))
                {
                    foreach (DadosPessoaMbl dados in objeto.DadosPessoa)
                    {
                        valores = new StringBuilder();
                        valores.Append("'" + TratarAspas(dados.DescricaoEndereco) + "',");
                        valores.Append("'" + TratarAspas(dados.Email) + "',");
                        valores.Append("'" + TratarAspas(dados.NomeBairro) + "',");
                        valores.Append("'" + TratarAspas(dados.NumeroCEP) + "',");
                        // fk_pessoa is taken from the parent objeto, not from dados.Pessoa, so
                        // every row is linked to the person being saved.
                        valores.Append(objeto.Codigo.ToString() + ",");
                        valores.Append("'" + TratarAspas(dados.Telefone) + "',");
                        // TipoDadosPessoa and Cidade.Codigo are written unquoted, as numbers.
                        valores.Append(dados.TipoDadosPessoa.ToString() + ",");
                        valores.Append(dados.Cidade.Codigo.ToString() + ",");
                        valores.Append("'" + TratarAspas(dados.Fax) + "',");
                        valores.Append("'" + TratarAspas(dados.Contato) + "'");

                        StringBuilder cmd = new StringBuilder();
                        cmd.Append("INSERT INTO tb_dados_pessoa_mbl ");
                        cmd.Append("(" + campos + ") ");
                        cmd.Append("VALUES(" + valores + ")");
                        ObtenhaComando(cmd.ToString()).Execute();
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The exception is rethrown with only its message; Criar and Editar then turn it
                // into a failed Retorno.
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Removes every child row whose fk_pessoa matches. It returns true whenever the delete
        /// does not throw, including when there was nothing to delete.
        /// </summary>
        private bool ExcluirDadosPessoa(long codigoPessoa)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("DELETE FROM tb_dados_pessoa_mbl WHERE fk_pessoa = " + codigoPessoa.ToString());
            ObtenhaComando(cmd.ToString()).Execute();
            return true;
        }

        /// <summary>
        /// Updates the parent row selected by objeto.Codigo and then replaces its child rows. The
        /// returned Retorno carries no code, and an update that matches no row is not detected
        /// here.
        /// </summary>
        public override JalteTia.DominioProblema.Retorno Editar(PessoaMbl objeto)
        {
            StringBuilder valores = new StringBuilder();
            valores.Append("nome_fantasia = '" + TratarAspas(objeto.Nome) + "',");
            valores.Append("id_pessoa_fisica_juridica = '" + TratarAspas(UtilitarioTexto.RemoverCaracteresEspeciais(objeto.CpfCnpj)) + "',");
            valores.Append("inscricao_estadual = '" + TratarAspas(objeto.InscricaoEstadual) + "',");
            valores.Append("numero_identificador = '" + TratarAspas(objeto.NumeroRegistro) + "',");
            valores.Append("razao_social = '" + TratarAspas(objeto.RazaoSocial) + "',");
            valores.Append("tipo_pessoa = " + objeto.TipoPessoa.ToString());
            try
            {
                StringBuilder cmd = new StringBuilder();
                cmd.Append("UPDATE " + Tabela + " SET ");
                cmd.Append(valores);
                cmd.Append(" WHERE " + CampoIdentificador + " = " + objeto.Codigo.ToString());
                ObtenhaComando(cmd.ToString()).Execute();

                // The child rows are rebuilt even if the SET values are unchanged, so the stored
                // child keys change on each edit.
                if (PersisteDadosPessoa(objeto))
                    return new JalteTia.DominioProblema.Retorno(true);
                return new JalteTia.DominioProblema.Retorno(false);
            }
            catch (Exception ex)
            {
                return new JalteTia.DominioProblema.Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Each person mapped here runs a second query for its child rows, so reading N people runs
        /// N extra queries.
        /// </summary>
        protected override PessoaMbl PreencherDominioProblema(ICursor cursor)
        {
            PessoaMbl objeto = new PessoaMbl();
            objeto.Codigo = cursor.ObtenhaLongo("pk_pessoa_mbl");
            objeto.Nome = cursor.ObtenhaString("nome_fantasia");
            objeto.CpfCnpj = cursor.ObtenhaString("id_pessoa_fisica_juridica");
            objeto.InscricaoEstadual = cursor.ObtenhaString("inscricao_estadual");
            objeto.NumeroRegistro = cursor.ObtenhaString("numero_identificador");
            objeto.RazaoSocial = cursor.ObtenhaString("razao_social");
            objeto.TipoPessoa = cursor.ObtenhaShort("tipo_pessoa");
            objeto.DadosPessoa = ObtenhaDadosPessoa(objeto);
            return objeto;
        }

        /// <summary>
        /// Deletes every row of tb_pessoa_mbl without a filter; rows in tb_dados_pessoa_mbl are not
        /// touched here.
        /// </summary>
        public void LimparDados()
        {
            ObtenhaComando("DELETE FROM tb_pessoa_mbl").Execute();
        }

        /// <summary>
        /// Child rows are deleted before the parent row, so nothing in tb_dados_pessoa_mbl still
        /// points at the person when it is removed.
        /// </summary>
        public JalteTia.DominioProblema.Retorno ExcluirPessoaComDadosPessoa(long codigo)
        {
            try
            {
                if (ExcluirDadosPessoa(codigo))
                {
                    ObtenhaComando("DELETE FROM " + Tabela + " WHERE " + CampoIdentificador + " = " + codigo.ToString()).Execute();
                    return new JalteTia.DominioProblema.Retorno(true);
                }
                return new JalteTia.DominioProblema.Retorno(false);
            }
            catch (Exception ex)
            {
                return new JalteTia.DominioProblema.Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Only objeto.Codigo is read; the method returns an empty list when the person has no
        /// child rows.
        /// </summary>
        public List<DadosPessoaMbl> ObtenhaDadosPessoa(PessoaMbl objeto)
        {
            List<DadosPessoaMbl> lstRetornar = new List<DadosPessoaMbl>();
            StringBuilder cmd = new StringBuilder();
            cmd.Append("SELECT * FROM tb_dados_pessoa_mbl WHERE fk_pessoa = ").Append(objeto.Codigo);
            using (var cur = ObtenhaComando(cmd.ToString()).ObtenhaCursor())
                while (cur.Proximo())
                    lstRetornar.Add(PreencheDominioProblemaDadosPessoaMbl(cur));
            return lstRetornar;
        }

        /// <summary>
        /// Pessoa and Cidade are filled with just their keys, and Contato goes through
        /// RemoverCaracteresEspeciais as it is read.
        /// </summary>
        private DadosPessoaMbl PreencheDominioProblemaDadosPessoaMbl(ICursor cursor)
        {
            DadosPessoaMbl objeto = new DadosPessoaMbl();
            objeto.Codigo = cursor.ObtenhaLongo("pk_dados_pessoa_mbl");
            objeto.DescricaoEndereco = cursor.ObtenhaString("descricao_endereco");
            objeto.Email = cursor.ObtenhaString("email");
            objeto.NomeBairro = cursor.ObtenhaString("nome_bairro");
            objeto.NumeroCEP = cursor.ObtenhaString("numero_cep");
            objeto.Pessoa = new PessoaMbl() { Codigo = cursor.ObtenhaLongo("fk_pessoa") };
            objeto.Telefone = cursor.ObtenhaString("telefone");
            objeto.TipoDadosPessoa = cursor.ObtenhaShort("tipo_dados");
            objeto.Cidade = new Cidade() { Codigo = cursor.ObtenhaLongo("fk_cidade") };
            objeto.Fax = cursor.ObtenhaString("fax");
            objeto.Contato = UtilitarioTexto.RemoverCaracteresEspeciais(cursor.ObtenhaString("contato"));
            return objeto;
        }
    }
}
