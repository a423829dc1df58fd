using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Uteis;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Uteis;
using SPED.PrototipoCriador.Uteis.Enumeradores;

namespace BRIREVAN.Adapter.Servicos
{
    /// <summary>
    /// Registros que a estratégia do SPED ICMS/IPI pede ao serviço e que as outras partes da classe
    /// não trazem: a apuração do bloco E (a partir dos totalizadores que os registros analíticos
    /// acumulam), a abertura do bloco G e os registros sem fonte de dados no sistema.
    /// </summary>
    public partial class ServicoDeObtencaoDadosSPEDICMS
    {
        #region Bloco 0, B e K sem dados no sistema

        public IList<ArrayList> ObtenhaRegistro0221(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // As conversões de unidade do item saem no 0220.
            return new List<ArrayList>();
        }

        // O bloco B é aberto sem dados (B001 "1", B990 2), então seus registros de detalhe não têm linhas.
        public IList<ArrayList> ObtenhaRegistroB020(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroB025(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroB420(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroB440(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroB460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroB470(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }

        public IList<ArrayList> ObtenhaRegistroK010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Informado só quando o K001 abre o bloco com dados; o leiaute é o completo (1).
            IList<ArrayList> k001 = ObtenhaRegistroK001(documento, bloco, registro, dadoPai);
            List<ArrayList> registros = new List<ArrayList>();
            if (k001.Count > 0 && k001[0][1].Equals("0"))
                registros.Add(new ArrayList() { "K010", "1" });
            return registros;
        }

        #endregion

        #region Bloco E - Apuração do ICMS e do IPI

        public IList<ArrayList> ObtenhaRegistroE001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // O período de apuração (E100/E110) é sempre informado.
            return new List<ArrayList>() { new ArrayList() { "E001", "0" } };
        }

        public IList<ArrayList> ObtenhaRegistroE100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>() { new ArrayList() { "E100", _dataInicial, _dataFinal } };
        }

        /// <summary>
        /// Apuração das operações próprias com os débitos e créditos que C190, C490 e C590
        /// acumularam; sem ajustes lançados, o saldo devedor vai a recolher e o credor a transportar.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroE110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            double debitos = totalizadoresBlocoE[TotalizadoresBlocoE.VlrTotalDebitos];
            double creditos = totalizadoresBlocoE[TotalizadoresBlocoE.VlrTotalCreditos];
            double saldo = debitos - creditos;
            double saldoApurado = saldo > 0 ? saldo : 0;
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "E110",
                    debitos,            // VL_TOT_DEBITOS
                    0,                  // VL_AJ_DEBITOS
                    0,                  // VL_TOT_AJ_DEBITOS
                    0,                  // VL_ESTORNOS_CRED
                    creditos,           // VL_TOT_CREDITOS
                    0,                  // VL_AJ_CREDITOS
                    0,                  // VL_TOT_AJ_CREDITOS
                    0,                  // VL_ESTORNOS_DEB
                    0,                  // VL_SLD_CREDOR_ANT
                    saldoApurado,       // VL_SLD_APURADO
                    0,                  // VL_TOT_DED
                    saldoApurado,       // VL_ICMS_RECOLHER
                    saldo < 0 ? -saldo : 0, // VL_SLD_CREDOR_TRANSPORTAR
                    0                   // DEB_ESP
                }
            };
        }

        // Ajustes, substituição tributária por UF e diferencial de alíquota não são lançados no
        // sistema: estes registros não têm linhas.
        public IList<ArrayList> ObtenhaRegistroE111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE115(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE116(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE250(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE311(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE312(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE313(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }
        public IList<ArrayList> ObtenhaRegistroE316(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai) { return new List<ArrayList>(); }

        public IList<ArrayList> ObtenhaRegistroE500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Apuração mensal do IPI (IND_APUR 0).
            return new List<ArrayList>() { new ArrayList() { "E500", "0", _dataInicial, _dataFinal } };
        }

        /// <summary>
        /// Uma linha por CFOP e CST do IPI, com o que o C190 acumulou em totalizadoresBlocoE510.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroE510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return totalizadoresBlocoE510.Select(item => new ArrayList()
            {
                "E510",
                item.Key.CFOP,
                item.Key.CSTIPI,
                0,                      // VL_CONT_IPI
                item.Value.ValorBcipi,  // VL_BC_IPI
                item.Value.ValorIpi     // VL_IPI
            }).ToList();
        }

        public IList<ArrayList> ObtenhaRegistroE520(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            double debitos = totalizadoresBlocoE[TotalizadoresBlocoE.VlrTotalDebitosIPI];
            double creditos = totalizadoresBlocoE[TotalizadoresBlocoE.VlrTotalCreditosIPI];
            double saldo = debitos - creditos;
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "E520",
                    0,                      // VL_SD_ANT_IPI
                    debitos,                // VL_DEB_IPI
                    creditos,               // VL_CRED_IPI
                    0,                      // VL_OD_IPI
                    0,                      // VL_OC_IPI
                    saldo < 0 ? -saldo : 0, // VL_SC_IPI
                    saldo > 0 ? saldo : 0   // VL_SD_IPI
                }
            };
        }

        public IList<ArrayList> ObtenhaRegistroE990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>() { new ArrayList() { "E990", (1 + documento.ObtenhaBloco("E").NumeroLinhas) } };
        }

        #endregion

        #region Bloco G - CIAP

        public IList<ArrayList> ObtenhaRegistroG001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // O CIAP não é apurado pelo sistema: o bloco G é aberto sem dados.
            return new List<ArrayList>() { new ArrayList() { "G001", "1" } };
        }

        public IList<ArrayList> ObtenhaRegistroG110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>();
        }

        #endregion
    }
}
