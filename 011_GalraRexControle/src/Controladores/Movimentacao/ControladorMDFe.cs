/*
 * Coordinates a manifest's life cycle: saving, validating, emitting, querying, closing, cancelling
 * and previewing it. Each operation pairs persistence facades, which read and write numbers,
 * audits and statuses, with MDFeConector, which talks to the tax authority. Before any connector
 * call, the company on the object is replaced by a fresh lookup from its code. Emission must run
 * in a fixed order: number, send, audit, protocol query. Closing and cancelling change the local
 * status only after the connector reports success. Most methods turn exceptions into a failed
 * Retorno, so callers read Status and Mensagem instead of catching.
 */
using System;

using GalraRex.DominioProblema.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;
using GalraRex.DominioProblema.Enumeradores;

using JalteTia.DominioProblema;

using ZeusConector;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using BRIREVAN.Utilidades;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;


namespace GalraRex.Controle.Controladores.Movimentacao
{
    public class ControladorMDFe
    {
        /// <summary>
        /// Set by both Salvar and VerificarCampos, so it holds whichever object was passed last on
        /// this instance; only VerificarCampos reads it back.
        /// </summary>
        private MDFe _mdfe;

        /// <summary>
        /// Loads the full company through a facade built by CriadorFachadaEmpresa, so callers only
        /// need Empresa.Codigo filled before emitting, closing, cancelling or previewing.
        /// </summary>
        private IEmpresa ObtenhaDadosEmpresa(long codigoEmpresa)
        {
            IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
            return fachadaEmpresa.Consultar(codigoEmpresa);
        }

        #region Métodos

        /// <summary>
        /// Reads the manifest by code through the generic movement query facade, with no exception
        /// handling here.
        /// </summary>
        public MDFe Pesquisar(long codigo)
        {
            FachadaConsultaGenericaMovimentacao fachadaConsultaGenericaMovimentacao = new FachadaConsultaGenericaMovimentacao();

            return fachadaConsultaGenericaMovimentacao.ObterMDFe(codigo);
        }

        /// <summary>
        /// Does not delete the row. It only marks the manifest status as Excluido.
        /// </summary>
        public Retorno Excluir(Int64 codigo)
        {
            FachadaMDFe fachadaMDFe = new FachadaMDFe();

            return fachadaMDFe.AtualizarStatusMdFe(codigo, EStatusMDFe.Excluido);
        }

        /// <summary>   Grava e recupera as informações do MDF-e. </summary>
        ///
        /// <param name="objeto">   O objeto a ser salvo. </param>
        ///
        /// <returns>   Um Retorno. </returns>
        /// 
        public Retorno Salvar(object objeto)
        {
            try
            {
                // A non-MDFe argument throws InvalidCastException here, and the catch below turns
                // it into a failed Retorno instead of letting it escape.
                _mdfe = (MDFe)objeto;                
                return new FachadaMDFe().CriarMDFe(_mdfe);
            }
            catch (Exception exception)
            {
                return new Retorno(false, "Falha no processo de criação MDF-e!" + Environment.NewLine + " Erro: " + exception.Message);
            }
        }

        /// <summary>
        /// Emits in order: gets the number, sends to the tax authority, records the audit, then
        /// queries the protocol. Success is returned only when the protocol query comes back
        /// AutorizadoNaoEncerrado, with the manifest number as the message.
        /// </summary>
        public Retorno EmitirMDFe(MDFe objeto)
        {
            try
            {
                FachadaMDFe fachadaMDFe = new FachadaMDFe();

                // The number comes from persistence by movement code and overwrites any number
                // already on the object, so it is in place before the object is sent and is
                // returned as the success message.
                objeto.Numero = fachadaMDFe.ObtenhaNumeroMdFePorCodigoMovimentacao(objeto.CodigoMovimentacao);
                objeto.Empresa = ObtenhaDadosEmpresa(objeto.Empresa.Codigo);

                #region Emitir MDFe
                // Emite o MDFe na sefaz
                AuditoriaMDFe auditoriaMDFe = new MDFeConector().EmitirMDFe(objeto);
                // The connector result is tied to the movement code so that AtualizarAuditoria
                // writes it against this manifest.
                auditoriaMDFe.CodigoMDFe = objeto.CodigoMovimentacao;

                // A rejected file returns before anything is persisted, carrying the connector's
                // message.
                if (auditoriaMDFe.Status == EStatusMDFe.ArquivoRejeitado)
                    return new Retorno(false, auditoriaMDFe.Mensagem);

                // Grava auditoria e identifica o sucesso do retorno da sefaz
                Retorno retornoAuditoria = fachadaMDFe.AtualizarAuditoria(auditoriaMDFe);

                if (retornoAuditoria.Status)
                {
                    // The emission audit is attached first, so the object handed to
                    // ConsultarProtocolo carries it; it is replaced only if the query authorizes.
                    objeto.Auditoria = auditoriaMDFe;

                    // Consulta protocolo MDFe pra ver se foi autorizada
                    auditoriaMDFe = new MDFeConector().ConsultarProtocolo(objeto);
                    // Any other status fails with the connector's message, while the emission
                    // audit written above stays in the database.
                    if (auditoriaMDFe.Status == EStatusMDFe.AutorizadoNaoEncerrado)
                    {
                        if (retornoAuditoria.Status)
                        {
                            objeto.Auditoria = auditoriaMDFe;

                            return new Retorno(true, objeto.Numero);
                        }
                        else
                            return new Retorno(false, retornoAuditoria.Mensagem);
                    }
                    else
                        return new Retorno(false, auditoriaMDFe.Mensagem);
                }
                else
                    return new Retorno(false, "Arquivo enviado, porem, ocorreu um erro na gravação do retorno: " + retornoAuditoria.Mensagem);

                #endregion
            }
            catch (Exception exception)
            {
                // Exceptions from the number lookup, company lookup, connector or audit write all
                // end here; any step that already ran, such as the send, is not undone.
                return new Retorno(false, "Falha no processo de emissão MDF-e!" + Environment.NewLine + " Erro: " + exception.Message);
            }
        }

        /// <summary>
        /// Closes the manifest with the tax authority first. The local status changes to AutorizadoEncerrado
        /// only after the connector succeeds, so a local failure can leave it closed remotely but
        /// open in the database.
        /// </summary>
        public Retorno EncerrarMDFe(ParametrosMDFe parametrosMdfe)
        {
            
            try
            {
                // The refreshed company replaces the one on the parameters before the connector
                // uses them.
                parametrosMdfe.Empresa = ObtenhaDadosEmpresa(parametrosMdfe.Empresa.Codigo);
                var retorno = new MDFeConector().EncerrarMdFe(parametrosMdfe);

                if (retorno.Status)
                {
                    var fachadaMDFe = new FachadaMDFe();
                    // The status is keyed by Auditoria.CodigoMDFe, so the parameters must carry
                    // the audit of the manifest being closed.
                    var retornoAtualizacaoStatus = fachadaMDFe.AtualizarStatusMdFe(parametrosMdfe.Auditoria.CodigoMDFe, EStatusMDFe.AutorizadoEncerrado);

                    if (retornoAtualizacaoStatus.Status)
                        return new Retorno(true, "MDF-e encerrado com sucesso!");

                    // Shares its prefix with the connector failure below; only the error text
                    // tells a local failure from a remote one.
                    return new Retorno(false, "Falha no processo de encerramento do MDF-e!" + Environment.NewLine + " Erro: " + retornoAtualizacaoStatus.Mensagem);
                }
                
                return new Retorno(false, "Falha no processo de encerramento do MDF-e!" + Environment.NewLine + " Erro: " + retorno.Mensagem);
            }
            catch (Exception exception)
            {
                return new Retorno(false, "Falha no processo de encerramento do MDF-e!" + Environment.NewLine + " Erro: " + exception.Message);
            }
        }

        /// <summary>
        /// Same order as closing: cancel remotely, then set Cancelado locally. The justification
        /// is passed to the connector unchanged.
        /// </summary>
        public Retorno CancelarMDFe(ParametrosMDFe parametrosMdfe, string justificativa)
        {
            try
            {
                parametrosMdfe.Empresa = ObtenhaDadosEmpresa(parametrosMdfe.Empresa.Codigo);
                // The refreshed company is set on the parameters, then the cancel request goes to
                // the connector.
                var retorno = new MDFeConector().CancelarMdFe(parametrosMdfe, justificativa);

                if (retorno.Status)
                {
                    var fachadaMDFe = new FachadaMDFe();
                    // Keyed by Auditoria.CodigoMDFe, as in closing, so the parameters must carry
                    // the manifest's audit.
                    var retornoAtualizacaoStatus = fachadaMDFe.AtualizarStatusMdFe(parametrosMdfe.Auditoria.CodigoMDFe, EStatusMDFe.Cancelado);

                    if (retornoAtualizacaoStatus.Status)
                        return new Retorno(true, "MDF-e cancelado com sucesso!");

                    return new Retorno(false, "Falha no processo de cancelamento do MDF-e!" + Environment.NewLine + " Erro: " + retornoAtualizacaoStatus.Mensagem);
                }

                return new Retorno(false, "Falha no processo de cancelamento do MDF-e!" + Environment.NewLine + " Erro: " + retorno.Mensagem);
            }
            catch (Exception exception)
            {
                return new Retorno(false, "Falha no processo de cancelamento do MDF-e!" + Environment.NewLine + " Erro: " + exception.Message);
            }
        }

        /// <summary>
        /// Returns the connector's Retorno unchanged; only thrown exceptions are wrapped into a
        /// failure message.
        /// </summary>
        public Retorno VisualizarDAMDFE(ParametrosMDFe parametrosMdfe)
        {
            try
            {
                parametrosMdfe.Empresa = ObtenhaDadosEmpresa(parametrosMdfe.Empresa.Codigo);
                return new MDFeConector().VisualizarDamdfe(parametrosMdfe);
            }
            catch (Exception exception)
            {
                return new Retorno(false, "Falha no processo de visualização do DAMDFE!" + Environment.NewLine + " Erro: " + exception.Message);
            }
        }

        /// <summary>   Consulta a situação do MDF-e. </summary>
        public Retorno ConsultarSituacaoMDFe(MDFe mdfe)
        {
            // Unlike the other connector operations, this has no try/catch, so lookup, connector
            // and persistence exceptions reach the caller.
            FachadaMDFe fachadaMDFe = new FachadaMDFe();

            mdfe.Numero = fachadaMDFe.ObtenhaNumeroMdFePorCodigoMovimentacao(mdfe.CodigoMovimentacao);
            mdfe.Empresa = ObtenhaDadosEmpresa(mdfe.Empresa.Codigo);

            // Consulta protocolo MDFe pra ver a autorizada?
            AuditoriaMDFe auditoriaMDFe = new MDFeConector().ConsultarProtocolo(mdfe);
            // The decision uses the audit already on the passed object, not the fresh result: the
            // query result is written only when the stored key is null or empty or the protocol
            // number is zero.
            if (string.IsNullOrEmpty(mdfe.Auditoria.ChaveAcesso) || mdfe.Auditoria.NumeroProtocolo == 0)
                new FachadaMDFe().AtualizarAuditoria(auditoriaMDFe);

            string mensagem = auditoriaMDFe.Mensagem;
            // The local status becomes whatever status the connector reported, under the code
            // carried in the connector result, whether or not the audit was rewritten above.
            Retorno retornoAtualizacaoStatus = new FachadaMDFe().AtualizarStatusMdFe(auditoriaMDFe.CodigoMDFe, auditoriaMDFe.Status);

            // On success the persistence message is swapped for the connector's message; on
            // failure the persistence message is kept.
            if (retornoAtualizacaoStatus.Status)
                retornoAtualizacaoStatus.Mensagem = mensagem;

            return retornoAtualizacaoStatus;
        }
        /// <summary>   Verifica veiculo em transito. </summary>
        public Retorno VerificaVeiculoEmTransitoMdFe(Int64 codigoVeiculo, string ufDescarregamento)
        {
            // Delegates to the general registry query facade, passing the vehicle code and
            // unloading UF unchanged.
            return new FachadaConsultaCadastroGeral().VerificaVeiculoEmTransitoMdFe(codigoVeiculo, ufDescarregamento);
        }

        /// <summary>
        /// Runs checks in a fixed order and returns on the first failure, so the caller sees one
        /// message at a time; the last two checks query persistence and the file system.
        /// </summary>
        public Retorno VerificarCampos(object objeto)
        {
            // Overwrites the shared field; an object that is not an MDFe throws here, since this
            // method has no try/catch.
            _mdfe = (MDFe)objeto;

            if (_mdfe.UFInicialCarregamento == "")
                return new Retorno(false, "UF inicial de carregamento não foi informada!");

            if (_mdfe.UFFinalDescarregamento == "")
                return new Retorno(false, "UF final de descarregamento não foi informada!");

            // Zero or negative totals are rejected, which also covers a manifest with no NF-e
            // selected.
            if (_mdfe.ValorTotal <= 0)
                return new Retorno(false, "Nenhuma NF-e selecionada ou valor total inválido!");

            // Verifica se existem informações de municipios carregamento
            if (_mdfe.MunicipioCarregamento.Count == 0)
                return new Retorno(false, "Munícipio de carregamento não informado!");

            // Each loading municipality needs a name and a nonzero municipal code; the first bad
            // entry stops the loop.
            foreach (MunicipioCarregamentoMDFe mc in _mdfe.MunicipioCarregamento)
            {
                if (mc.Cidade.Nome == "")
                    return new Retorno(false, "Nome do Munícipio de carregamento não informado!");

                if (mc.Cidade.CodigoMunicipio == 0)
                    return new Retorno(false, "Código do Munícipio IBGE de carregamento não informado!");
            }

            // Verifica se tem informações do veiculo
            if (_mdfe.ModalRodoviario.Veiculo.Codigo == 0)
                return new Retorno(false, "Código do veículo inválido ou não informado!");

            // The vehicle code check above and the checks from here through TipoRodado reject null
            // or empty text and zero numbers.
            if (String.IsNullOrEmpty(_mdfe.ModalRodoviario.Veiculo.Placa))
                return new Retorno(false, "Placa do veículo inválida ou não informada!");

            if (String.IsNullOrEmpty(_mdfe.ModalRodoviario.Veiculo.RENAVAM))
                return new Retorno(false, "RENAVAM do veículo inválido ou não informado!");

            if (_mdfe.ModalRodoviario.Veiculo.Tara == 0)
                return new Retorno(false, "Tara do veículo inválida ou não informada!");

            if (_mdfe.ModalRodoviario.Veiculo.CapacidadeKG == 0)
                return new Retorno(false, "Capacidade KG do veículo inválida ou não informada!");

            if (_mdfe.ModalRodoviario.Veiculo.TipoRodado == 0)
                return new Retorno(false, "Tipo Rodado do veículo inválido ou não informado!");

            // Verifica se tem informações do motorista
            if (_mdfe.ModalRodoviario.Motorista.Count == 0)
                return new Retorno(false, "Condutor do veículo não foi informado!");

            // Each driver is checked in list order; the first one with a missing name or CPF ends
            // validation.
            foreach (Motorista m in _mdfe.ModalRodoviario.Motorista)
            {
                if (String.IsNullOrEmpty(m.Nome))
                    return new Retorno(false, "Nome do condutor do veículo inválido ou não informado!");

                // Only length is checked: a 10-character CPF fails, while any 11 or more
                // characters pass, so "123.456.789-00" (14) is accepted.
                if (String.IsNullOrEmpty(m.CPF))
                    return new Retorno(false, "CPF do condutor do veículo não foi informado!");
                else
                    if (m.CPF.Length < 11)
                        return new Retorno(false, "CPF do condutor do veículo inválido ou não informado corretamente!");
            }

            // Verifica se tem informações das NF-e
            if (_mdfe.MunicipioDescarga.Count == 0)
                return new Retorno(false, "Nenhuma NF-e selecionada ou Munícipio descarga não informado!");

            // Each unloading municipality needs a name, a code and an access key of at least 44
            // characters: 43 fails and 44 passes.
            foreach (MunicipioDescargaMDFe md in _mdfe.MunicipioDescarga)
            {
                if (String.IsNullOrEmpty(md.Cidade.Nome))
                    return new Retorno(false, "Descrição do munícipio inválido ou não informado!");

                if (md.Cidade.CodigoMunicipio == 0)
                    return new Retorno(false, "Código do município: " + md.Cidade.Nome + " de descarga não informado!");

                if (md.ChaveAcesso.Length < 44)
                    return new Retorno(false, "Chave de acesso inválida ou inferior a 44 digitos!");
            }

            // Verifica se e necessario informar os dados dos seguros
            if (!String.IsNullOrEmpty(_mdfe.Seguro.CNPJSeguradora))
            {
                // These three fields are required only because an insurer CNPJ was given; with no
                // CNPJ the whole insurance block is skipped.
                if (String.IsNullOrEmpty(_mdfe.Seguro.NomeSeguradora))
                    return new Retorno(false, "Nome da seguradora inválida ou não informada!");

                if (String.IsNullOrEmpty(_mdfe.Seguro.NumeroApolice))
                    return new Retorno(false, "Número da apólice inválido ou não informado!");

                if (String.IsNullOrEmpty(_mdfe.Seguro.NumeroAverbacao))
                    return new Retorno(false, "Número da averbação inválida ou não informada!");
            }

            // Verifica se existe um E-mail para a empresa
            if (VerificaEmailMDFe(_mdfe.Empresa.Codigo))
                return new Retorno(false, "E-mail da empresa inválido ou não informado!");

            // Verifica se existe uma logo informada
            if (!VerificaCaminhoLogo())
                return new Retorno(false, "Logo da empresa inválida ou não informada!");

            // Reached only after every check passes, including the company email lookup and the
            // logo file test.
            return new Retorno(true);
        }

        /// <summary>   Verificar caminho logo. </summary>
        ///
        /// <returns>   Um bool. </returns>
        public bool VerificaCaminhoLogo()
        {
            // Success depends on a file existing at the path persistence returns;
            // System.IO.File.Exists returns false for a null or empty path.
            FachadaConsultaGenericaMovimentacao PersistenciaMdFe = new FachadaConsultaGenericaMovimentacao();

            string retorno = PersistenciaMdFe.ObtenhaLogoMDFe();

            if (System.IO.File.Exists(retorno))
                return true;
            else
                return false;
        }

        /// <summary>   Verificar e-mail. </summary>
        ///
        /// <returns>   Um bool. </returns>
        public bool VerificaEmailMDFe(long empresa)
        {
            // A true result means the email is missing (null, empty or the text "0"), and
            // VerificarCampos rejects the manifest on true.
            FachadaConsultaGenericaMovimentacao PersistenciaMdFe = new FachadaConsultaGenericaMovimentacao();

            string retorno = PersistenciaMdFe.ObtenhaEmailEmpresa(empresa);

            if (string.IsNullOrEmpty(retorno) || retorno == "0")
                return true;
            else
                return false;
        }

        #endregion
    }
}
