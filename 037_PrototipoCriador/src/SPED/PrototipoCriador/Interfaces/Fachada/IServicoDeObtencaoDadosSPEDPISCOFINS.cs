using System.Collections.Generic;
using JalteTia.Distribuicao.Interfaces;
using BRIREVAN.InterfacesNegocio;
using System.Collections;

namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    /// <summary>
    /// Interface da classe responsável pelo serviço de obtenção dos dados para o SPED da Contribuição para o PIS/PASEP e da Cofins
    /// </summary>
    public interface IServicoDeObtencaoDadosSPEDPISCOFINS : IServicoDeObtencaoDadosSPED, IObjetoRemoto
    {
		
        #region 0.REGISTROS DE ABERTURA, IDENTIFICAÇÃO E REFERÊNCIAS
        // Registro 0000 do Bloco 0
        IList<ArrayList> ObtenhaRegistroPisCofins0000(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 0110 do Bloco 0
        IList<ArrayList> ObtenhaRegistro0110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 0111 do Bloco 0
        IList<ArrayList> ObtenhaRegistro0111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 0140 do Bloco 0
        IList<ArrayList> ObtenhaRegistro0140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 0208 do Bloco 0
        IList<ArrayList> ObtenhaRegistro0208(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 0500 do Bloco 0
        IList<ArrayList> ObtenhaRegistro0500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        #endregion
		
        #region A. DOCUMENTOS FISCAIS – SERVIÇOS (ICMS)
        // Registro A001 do Bloco A
        IList<ArrayList> ObtenhaRegistroA001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro A010 do Bloco A
        IList<ArrayList> ObtenhaRegistroA010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro A100 do Bloco A
        IList<ArrayList> ObtenhaRegistroA100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro A110 do Bloco A
        IList<ArrayList> ObtenhaRegistroA110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro A111 do Bloco A
        IList<ArrayList> ObtenhaRegistroA111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro A120 do Bloco A
        IList<ArrayList> ObtenhaRegistroA120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro A170 do Bloco A
        IList<ArrayList> ObtenhaRegistroA170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro A990 do Bloco A
        IList<ArrayList> ObtenhaRegistroA990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        #endregion
		
        #region C. DOCUMENTOS FISCAIS I – MERCADORIAS (ICMS/IPI)
        // Registro C010 do Bloco C
        IList<ArrayList> ObtenhaRegistroC010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C100 do Bloco C do produto
        IList<ArrayList> ObtenhaRegistroC100Prod(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C111 do Bloco C
        IList<ArrayList> ObtenhaRegistroC111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C180 do Bloco C
        IList<ArrayList> ObtenhaRegistroC180(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C181 do Bloco C
        IList<ArrayList> ObtenhaRegistroC181(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C185 do Bloco C
        IList<ArrayList> ObtenhaRegistroC185(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C188 do Bloco C
        IList<ArrayList> ObtenhaRegistroC188(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C190 do Bloco C
        IList<ArrayList> ObtenhaRegistroPisCofinsC190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C191 do Bloco C
        IList<ArrayList> ObtenhaRegistroC191(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C195 do Bloco C
        IList<ArrayList> ObtenhaRegistroPisCofinsC195(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C198 do Bloco C
        IList<ArrayList> ObtenhaRegistroC198(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C199 do Bloco C
        IList<ArrayList> ObtenhaRegistroC199(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C380 do Bloco C
        IList<ArrayList> ObtenhaRegistroC380(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C381 do Bloco C
        IList<ArrayList> ObtenhaRegistroC381(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C385 do Bloco C
        IList<ArrayList> ObtenhaRegistroC385(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C395 do Bloco C
        IList<ArrayList> ObtenhaRegistroC395(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C396 do Bloco C
        IList<ArrayList> ObtenhaRegistroC396(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C481 do Bloco C
        IList<ArrayList> ObtenhaRegistroC481(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C485 do Bloco C
        IList<ArrayList> ObtenhaRegistroC485(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C489 do Bloco C
        IList<ArrayList> ObtenhaRegistroC489(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C490 do Bloco C
        IList<ArrayList> ObtenhaRegistroPisCofinsC490(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C491 do Bloco C
        IList<ArrayList> ObtenhaRegistroC491(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C495 do Bloco C
        IList<ArrayList> ObtenhaRegistroPisCofinsC495(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C499 do Bloco C
        IList<ArrayList> ObtenhaRegistroC499(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C500 do Bloco C
        IList<ArrayList> ObtenhaRegistroPisCofinsC500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C501 do Bloco C
        IList<ArrayList> ObtenhaRegistroC501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C505 do Bloco C
        IList<ArrayList> ObtenhaRegistroC505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro C509 do Bloco C
        IList<ArrayList> ObtenhaRegistroC509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        #endregion
		
        #region D. DOCUMENTOS FISCAIS II - SERVIÇOS (ICMS)
        // Registro D010 do Bloco D
        IList<ArrayList> ObtenhaRegistroD010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D101 do Bloco D
        IList<ArrayList> ObtenhaRegistroD101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D105 do Bloco D
        IList<ArrayList> ObtenhaRegistroD105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D111 do Bloco D
        IList<ArrayList> ObtenhaRegistroD111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D200 do Bloco D
        IList<ArrayList> ObtenhaRegistroD200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D201 do Bloco D
        IList<ArrayList> ObtenhaRegistroD201(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D205 do Bloco D
        IList<ArrayList> ObtenhaRegistroD205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D209 do Bloco D
        IList<ArrayList> ObtenhaRegistroD209(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D300 do Bloco D
        IList<ArrayList> ObtenhaRegistroPisCofinsD300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D309 do Bloco D
        IList<ArrayList> ObtenhaRegistroPisCofinsD309(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D350 do Bloco D
        IList<ArrayList> ObtenhaRegistroPisCofinsD350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D359 do Bloco D
        IList<ArrayList> ObtenhaRegistroD359(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D500 do Bloco D
        IList<ArrayList> ObtenhaRegistroPisCofinsD500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D501 do Bloco D
        IList<ArrayList> ObtenhaRegistroPisCofinsD501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D505 do Bloco D
        IList<ArrayList> ObtenhaRegistroPisCofinsD505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro D509 do Bloco D
        IList<ArrayList> ObtenhaRegistroPisCofinsD509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        #endregion
		
        #region F. DEMAIS DOCUMENTOS E OPERAÇÕES GERADORAS DE CONTRIBUIÇÕES E CREDITOS
        // Registro F001 do Bloco F
        IList<ArrayList> ObtenhaRegistroF001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F010 do Bloco F
        IList<ArrayList> ObtenhaRegistroF010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F100 do Bloco F
        IList<ArrayList> ObtenhaRegistroF100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F111 do Bloco F
        IList<ArrayList> ObtenhaRegistroF111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F120 do Bloco F
        IList<ArrayList> ObtenhaRegistroF120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F129 do Bloco F
        IList<ArrayList> ObtenhaRegistroF129(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F130 do Bloco F
        IList<ArrayList> ObtenhaRegistroF130(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F139 do Bloco F
        IList<ArrayList> ObtenhaRegistroF139(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F150 do Bloco F
        IList<ArrayList> ObtenhaRegistroF150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F200 do Bloco F
        IList<ArrayList> ObtenhaRegistroF200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F205 do Bloco F
        IList<ArrayList> ObtenhaRegistroF205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F210 do Bloco F
        IList<ArrayList> ObtenhaRegistroF210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F211 do Bloco F
        IList<ArrayList> ObtenhaRegistroF211(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F500 do Bloco F
        IList<ArrayList> ObtenhaRegistroF500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F509 do Bloco F
        IList<ArrayList> ObtenhaRegistroF509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F510 do Bloco F
        IList<ArrayList> ObtenhaRegistroF510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F519 do Bloco F
        IList<ArrayList> ObtenhaRegistroF519(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F525 do Bloco F
        IList<ArrayList> ObtenhaRegistroF525(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F550 do Bloco F
        IList<ArrayList> ObtenhaRegistroF550(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F559 do Bloco F
        IList<ArrayList> ObtenhaRegistroF559(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F560 do Bloco F
        IList<ArrayList> ObtenhaRegistroF560(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F569 do Bloco F
        IList<ArrayList> ObtenhaRegistroF569(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F600 do Bloco F
        IList<ArrayList> ObtenhaRegistroF600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F700 do Bloco F
        IList<ArrayList> ObtenhaRegistroF700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F800 do Bloco F
        IList<ArrayList> ObtenhaRegistroF800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro F990 do Bloco F
        IList<ArrayList> ObtenhaRegistroF990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        #endregion
		
        #region M. APURAÇÃO DA CONTRIBUIÇÃO PARA O PIS/PASEP E DA CONTRIBUIÇÃO PARA O FINANCIAMENTO DA SEGURIDADE SOCIAL – COFINS
        // Registro M001 do Bloco M
        IList<ArrayList> ObtenhaRegistroM001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M100 do Bloco M
        IList<ArrayList> ObtenhaRegistroM100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M105 do Bloco M
        IList<ArrayList> ObtenhaRegistroM105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M110 do Bloco M
        IList<ArrayList> ObtenhaRegistroM110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M200 do Bloco M
        IList<ArrayList> ObtenhaRegistroM200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M205 do Bloco M
        IList<ArrayList> ObtenhaRegistroM205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M210 do Bloco M
        IList<ArrayList> ObtenhaRegistroM210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M211 do Bloco M
        IList<ArrayList> ObtenhaRegistroM211(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M220 do Bloco M
        IList<ArrayList> ObtenhaRegistroM220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M230 do Bloco M
        IList<ArrayList> ObtenhaRegistroM230(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M300 do Bloco M
        IList<ArrayList> ObtenhaRegistroM300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M350 do Bloco M
        IList<ArrayList> ObtenhaRegistroM350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M400 do Bloco M
        IList<ArrayList> ObtenhaRegistroM400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M410 do Bloco M
        IList<ArrayList> ObtenhaRegistroM410(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M500 do Bloco M
        IList<ArrayList> ObtenhaRegistroM500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M505 do Bloco M
        IList<ArrayList> ObtenhaRegistroM505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M510 do Bloco M
        IList<ArrayList> ObtenhaRegistroM510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M600 do Bloco M
        IList<ArrayList> ObtenhaRegistroM600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M605 do Bloco M
        IList<ArrayList> ObtenhaRegistroM605(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M610 do Bloco M
        IList<ArrayList> ObtenhaRegistroM610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M611 do Bloco M
        IList<ArrayList> ObtenhaRegistroM611(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M620 do Bloco M
        IList<ArrayList> ObtenhaRegistroM620(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M630 do Bloco M
        IList<ArrayList> ObtenhaRegistroM630(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M700 do Bloco M
        IList<ArrayList> ObtenhaRegistroM700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M800 do Bloco M
        IList<ArrayList> ObtenhaRegistroM800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M810 do Bloco M
        IList<ArrayList> ObtenhaRegistroM810(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro M990 do Bloco M
        IList<ArrayList> ObtenhaRegistroM990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        #endregion
		
        #region P. CONTROLE DE VALORES DE PIS/PASEP E COFINS RETIDOS, AJUSTES DE BASE DE CALCULO E DE VALORES DEVIDOS, CREDITOS, APURAÇÃO E CONTROLE DE CREDITOS DE PIS/PASEP E COFINS
        // Registro 1001 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1010 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1020 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1020(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1100 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1101 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1102 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1102(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1200 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1210 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1220 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1300 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1500 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1501 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1502 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1502(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1600 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1610 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1620 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1620(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1700 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1800 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1809 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1809(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1900 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        // Registro 1990 do Bloco 1
        IList<ArrayList> ObtenhaRegistroPisCofins1990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
        #endregion
    }
}
