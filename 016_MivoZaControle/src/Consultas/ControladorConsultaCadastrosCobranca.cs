/*
 * Drives the generic search screen for the billing registries. For the registry chosen in the
 * inherited TipoCadastro, it offers the display field labels, the comparison criteria valid for a
 * field, and the database column behind each label. One query facade is built in the constructor
 * and reused by every Consultar method, each of which hands its ConsultaCadastros straight to the
 * matching facade query. The three list methods work from the same label strings, so a label added
 * to ObterListaCampos also needs its own branch in ObterNomeCampo, or it falls into that method's
 * last else.
 */
#region

using System.Collections.Generic;
using GalraRex.Controle.Controladores.Consultas;
using GalraRex.DominioProblema.Consultas;
using MivoZa.DominioProblema.Entidades;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

#endregion

namespace MivoZa.Controle.Consultas
{
    public class ControladorConsultaCadastrosCobranca : ControladorConsultaCadastros
    {
        /// <summary>
        /// Created once per controller instance and reused by every query method below.
        /// </summary>
        private FachadaConsultaCadastrosCobranca Fachada;

        public ControladorConsultaCadastrosCobranca()
        {
            Fachada = new FachadaConsultaCadastrosCobranca();
        }

        /// <summary>
        /// Labels per registry: Bancos gets Código and Nome, Beneficiarios adds CPF/CNPJ,
        /// ContasCorrentes gets Código, Descrição and Nome Agência, and the other two get Código
        /// and Descrição. A TipoCadastro with no case yields an empty list.
        /// </summary>
        public override List<string> ObterListaCampos()
        {
            List<string> camposConsulta = new List<string>();
            switch (TipoCadastro)
            {
                case ETipoCadastro.Bancos:
                    camposConsulta.Add("Código");
                    camposConsulta.Add("Nome");
                    break;
                case ETipoCadastro.Beneficiarios:
                    camposConsulta.Add("Código");
                    camposConsulta.Add("Nome");
                    camposConsulta.Add("CPF/CNPJ");
                    break;
                case ETipoCadastro.ConfiguracoesBoleto:
                    camposConsulta.Add("Código");
                    camposConsulta.Add("Descrição");
                    break;
                case ETipoCadastro.ContasCorrentes:
                    camposConsulta.Add("Código");
                    camposConsulta.Add("Descrição");
                    camposConsulta.Add("Nome Agência");
                    break;
                case ETipoCadastro.NotificacaoCobrancas:
                    camposConsulta.Add("Código");
                    camposConsulta.Add("Descrição");
                    break;

            }
            return camposConsulta;
        }

        /// <summary>
        /// Only the exact label Código counts as numeric, and the comparison result is also stored
        /// in the inherited CampoString flag as a side effect. For Nome the list is Contem, Inicia,
        /// Termina, Igual; for Código it is Maior, Menor, Igual. Igual is appended last in both
        /// cases.
        /// </summary>
        public override List<string> ObterListaCriterios(string campo)
        {
            List<string> camposCriterio = new List<string>();
            if (CampoString = (campo != "Código"))
            {
                camposCriterio.Add("Contem");
                camposCriterio.Add("Inicia");
                camposCriterio.Add("Termina");
            }
            else
            {
                camposCriterio.Add("Maior");
                camposCriterio.Add("Menor");
            }
            camposCriterio.Add("Igual");
            return camposCriterio;
        }

        /// <summary>
        /// Maps a display label to a column name by exact string comparison. Within each registry
        /// the final else catches every label not tested before it, so for Beneficiarios both
        /// CPF/CNPJ and any unexpected label become cpfcnpj. A TipoCadastro with no case returns
        /// the empty string.
        /// </summary>
        protected override string ObterNomeCampo(string campo)
        {
            string nomeCampo = "";
            switch (TipoCadastro)
            {
                case ETipoCadastro.Bancos:
                    if (campo == "Código")
                        nomeCampo = "pk_banco";
                    else
                        nomeCampo = "nome";
                    break;
                case ETipoCadastro.Beneficiarios:
                    if (campo == "Código")
                        nomeCampo = "pk_beneficiario_boleto";
                    else if (campo == "Nome")
                        nomeCampo = "nome";
                    else
                        nomeCampo = "cpfcnpj";
                    break;
                case ETipoCadastro.ConfiguracoesBoleto:
                    if (campo == "Código")
                        nomeCampo = "pk_configuracao_boleto";
                    else
                        nomeCampo = "descricao";
                    break;
                case ETipoCadastro.ContasCorrentes:
                    if (campo == "Código")
                        nomeCampo = "pk_conta_corrente";
                    else if (campo == "Descrição")
                        nomeCampo = "descricao";
                    else
                        nomeCampo = "nome_agencia";
                    break;

                case ETipoCadastro.NotificacaoCobrancas:
                    if (campo == "Código")
                        nomeCampo = "pk_notificacao_cobranca";
                    else
                        nomeCampo = "descricao";
                    break;

            }
            return nomeCampo;
        }

        /// <summary>
        /// The search object is forwarded unchanged, and the facade's result is returned as is; the
        /// other Consultar methods follow the same pattern for their own entity.
        /// </summary>
        public RetornoConsulta<Banco> ConsultarBancos(ConsultaCadastros consulta)
        {
            return Fachada.ObterBancos(consulta);
        }

        public RetornoConsulta<ContaCorrente> ConsultarContasCorrente(ConsultaCadastros consulta)
        {
            return Fachada.ObterContasCorrente(consulta);
        }

        public RetornoConsulta<Beneficiario> ConsultarBeneficiarios(ConsultaCadastros consulta)
        {
            return Fachada.ObterBeneficiarios(consulta);
        }

        public RetornoConsulta<ConfiguracaoBoleto> ConsultarConfiguracoesBoleto(ConsultaCadastros consulta)
        {
            return Fachada.ObterConfiguracoesBoleto(consulta);
        }

        public RetornoConsulta<NotificacaoCobranca> ConsultarNotificacaoCobranca(ConsultaCadastros consulta)
        {
            return Fachada.ObterNotificacaoCobranca(consulta);
        }
    }
}
