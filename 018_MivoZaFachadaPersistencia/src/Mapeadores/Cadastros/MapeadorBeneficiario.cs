/*
 * Maps Beneficiario objects to rows of tb_beneficiario_boleto by building SQL text and running it
 * through the MapeadorCRUD base. Each beneficiary links to an address row. Criar and Editar save
 * the address through FachadaCadastroGeral first and store its key in fk_endereco, and Destruir
 * removes that address after the beneficiary row. Text values pass through EscaparTexto before
 * going inside quoted literals. Successful creates and edits end by writing a LogSenha entry,
 * while reads rebuild the full object, fetching the linked account and address.
 */
using MivoZa.DominioProblema.Entidades;
using JalteTia.DominioProblema;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.Persistencia.Interfaces;
using System;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.Utilitarios;

namespace MivoZa.FachadaPersistencia.Mapeadores.Cadastros
{
    internal class MapeadorBeneficiario : MapeadorCRUD<Beneficiario>
    {
        #region Construtores
        /// <summary>
        /// Tabela and CampoIdentificador name this mapper's table and key column;
        /// CampoIdentificador is also the column read back as Codigo in PreencherDominioProblema.
        /// </summary>
        public MapeadorBeneficiario()
        {
            this.Tabela = "tb_beneficiario_boleto";
            this.CampoIdentificador = "pk_beneficiario_boleto";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null, and concatenating it yields the empty literal ''.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        #region IMapeador

        /// <summary>
        /// The address is created first because its new key, returned in saida.CodigoRegistro,
        /// becomes fk_endereco; if that fails, no beneficiary row is inserted.
        /// </summary>
        public override Retorno Criar(Beneficiario objeto)
        {
            string campos = "fk_conta_corrente,fk_endereco,codigo_beneficiario,dv_beneficiario,nome,cpfcnpj,codigo_transmissao_cnab400,codigo_transmissao_cnab240,tipo_pessoa";
            StringBuilder valores = new StringBuilder();

            FachadaCadastroGeral fachadaCadastro = new FachadaCadastroGeral();
            Retorno saida = fachadaCadastro.CriarEndereco(objeto.Endereco);
            if (!saida.Status)
                return saida;

            // Values must follow the order of campos exactly; keys and TipoPessoa go unquoted,
            // text goes quoted.
            valores.Append(objeto.ContaCorrente.Codigo.ToString() + ",");
            valores.Append(saida.CodigoRegistro.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.CodigoBeneficiario) + "',");
            valores.Append("'" + EscaparTexto(objeto.DvBeneficiario) + "',");
            valores.Append("'" + EscaparTexto(objeto.Nome) + "',");
            // CpfCnpj goes through RemoverCaracteresEspeciais instead of EscaparTexto before being
            // quoted.
            valores.Append("'" + UtilitarioTexto.RemoverCaracteresEspeciais(objeto.CpfCnpj.ToString()) + "',");
            valores.Append("'" + EscaparTexto(objeto.CodigoTransmissaoCNAB400) + "',");
            valores.Append("'" + EscaparTexto(objeto.CodigoTransmissaoCNAB240) + "',");
            valores.Append(objeto.TipoPessoa);
                
            // On success saida.CodigoRegistro holds the new beneficiary key, which the log message
            // below uses.
            saida = this.CriarRegistro(campos,valores.ToString());
            if (!saida.Status)
                return saida;

            // The caller receives the log write's Retorno, not the insert's.
            return this.GravarLogSenha(new LogSenha(System.DateTime.Now, "Inclusão do beneficiário: " + saida.CodigoRegistro.ToString() + " -  " + objeto.Nome, "Cadastro de beneficiário"));

        }

        public override Retorno Editar(Beneficiario objeto)
        {
            FachadaCadastroGeral fachadaCadastro = new FachadaCadastroGeral();
            Retorno saida;

            // A positive address Codigo means the address exists and is edited; otherwise, e.g.
            // Codigo 0, a new address is created and the beneficiary is repointed to it.
            if (objeto.Endereco.Codigo > 0)
            {
                Endereco endereco = objeto.Endereco;
                saida = fachadaCadastro.EditarEndereco(endereco);
                if (!saida.Status)
                    return saida;

                // Rebuilds saida so CodigoRegistro carries the address key in both branches; with
                // endereco.Codigo 12 the update below writes fk_endereco = 12.
                saida = new Retorno(true, endereco.Codigo);
            }
            else
            {
                saida = fachadaCadastro.CriarEndereco(objeto.Endereco);
                if (!saida.Status)
                    return saida;
            }

            StringBuilder campos = new StringBuilder();
            campos.Append("fk_conta_corrente = " + objeto.ContaCorrente.Codigo.ToString() + ", ");
            campos.Append("fk_endereco = " + saida.CodigoRegistro.ToString() + ",");
            campos.Append("codigo_beneficiario = '" + EscaparTexto(objeto.CodigoBeneficiario) + "', ");
            campos.Append("dv_beneficiario = '" + EscaparTexto(objeto.DvBeneficiario) + "', ");
            campos.Append("nome = '" + EscaparTexto(objeto.Nome) + "', ");
            campos.Append("cpfcnpj = '" + UtilitarioTexto.RemoverCaracteresEspeciais(objeto.CpfCnpj.ToString()) + "', ");
            campos.Append("codigo_transmissao_cnab400 = '" + EscaparTexto(objeto.CodigoTransmissaoCNAB400) + "', ");
            campos.Append("codigo_transmissao_cnab240 = '" + EscaparTexto(objeto.CodigoTransmissaoCNAB240) + "', ");
            campos.Append("tipo_pessoa = " + objeto.TipoPessoa.ToString() + " ");

            // Updates the row keyed by objeto.Codigo; the log below names it by CodigoBeneficiario
            // rather than by key.
            saida = this.EditarRegistro(campos.ToString(), objeto.Codigo);
            if (!saida.Status)
                return saida;

            return this.GravarLogSenha(new LogSenha(System.DateTime.Now, "Alteração do beneficiário: " + objeto.CodigoBeneficiario + " -  " + objeto.Nome, "Cadastro de beneficiário"));

        }

        public Retorno Destruir(long codigo)
        {
            try
            {
                // The address key is read before deleting because it is only reachable through
                // this row.
                ICursor cursor = this.ObtenhaComando("SELECT fk_endereco FROM tb_beneficiario_boleto WHERE pk_beneficiario_boleto = " + codigo.ToString()).ObtenhaCursor();

                if (cursor.Proximo())
                {
                    long codigoEndereco = cursor.ObtenhaLongo("fk_endereco");

                    // The beneficiary row goes first and the address is deleted only if that
                    // succeeded, so a failed delete leaves both rows in place.
                    Retorno saida = this.DestruirRegistro(codigo);

                    if (saida.Status)
                        this.ObtenhaComando("DELETE FROM tb_endereco WHERE pk_endereco = " + codigoEndereco.ToString()).Execute();

                    return saida;
                }

                // Returned when no row has this key; nothing is deleted.
                return new Retorno(false, "Registro não encontrado");
            }
            catch(Exception e)
            {
                // Any exception from the query or either delete becomes a failed Retorno with its
                // message instead of propagating.
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Each row triggers two further lookups, the account through a new MapeadorContaCorrente
        /// and the address through FachadaConsultaCadastroGeral, so reading many rows issues many
        /// queries.
        /// </summary>
        protected override Beneficiario PreencherDominioProblema(ICursor cursor)
        {
            FachadaConsultaCadastroGeral fachadaCadastro = new FachadaConsultaCadastroGeral();
            MapeadorContaCorrente mapeadorConta = new MapeadorContaCorrente();
            Beneficiario beneficiario = new Beneficiario();

            beneficiario.Codigo = cursor.ObtenhaLongo(this.CampoIdentificador);
            beneficiario.ContaCorrente = mapeadorConta.ObterRegistro(cursor.ObtenhaLongo("fk_conta_corrente"));
            beneficiario.CodigoBeneficiario = cursor.ObtenhaString("codigo_beneficiario");
            beneficiario.DvBeneficiario = cursor.ObtenhaString("dv_beneficiario");
            beneficiario.Nome = cursor.ObtenhaString("nome");
            beneficiario.CpfCnpj = cursor.ObtenhaString("cpfcnpj");
            beneficiario.CodigoTransmissaoCNAB400 = cursor.ObtenhaString("codigo_transmissao_cnab400");
            beneficiario.CodigoTransmissaoCNAB240 = cursor.ObtenhaString("codigo_transmissao_cnab240");
            beneficiario.Endereco = fachadaCadastro.ObterEndereco(cursor.ObtenhaLongo("fk_endereco"));
            beneficiario.TipoPessoa = cursor.ObtenhaInteiro("tipo_pessoa");

            return beneficiario;
        }

        /// <summary>
        /// Only the first matching row is used; no match returns null, and the cursor is disposed
        /// on both paths.
        /// </summary>
        public Beneficiario ObterRegistro(string codigoBeneficiario)
        {
            ICursor cursor = this.ObtenhaComando("SELECT * FROM tb_beneficiario_boleto WHERE codigo_beneficiario = '" + EscaparTexto(codigoBeneficiario) + "'").ObtenhaCursor();

            if (cursor.Proximo())
            {
                Beneficiario beneficiario = this.PreencherDominioProblema(cursor);

                cursor.Dispose();

                return beneficiario;
            }
            else
            {
                cursor.Dispose();

                return null;
            }
        }

        #endregion 

        #endregion

    }
}
