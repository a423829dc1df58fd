using JalteTia.Seguranca.Interfaces;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// A technical lead mapped onto a row. It links a person to a login credential and a validity
    /// period.
    /// </summary>
    public interface IResponsavelTecnico
    {
        #region Propriedades
        /// <summary>
        /// Coluna RESPT_COD_RESPT
        /// </summary>
        long Codigo { get; set; }
        
        /// <summary>
        /// Coluna RESPT_REG_ORGAO
        /// </summary>
        string RegOrgao { get; set; }
        
        /// <summary>
        /// Coluna PESS_COD
        /// </summary>
        IPessoa Pessoa { get; set; }
                
        /// <summary>
        /// Coluna USUA_CODIGO
        /// </summary>
        ICredencial Credencial { get; set; }
        
        /// <summary>
        /// Coluna RESPT_VINC_EMPRESA
        /// </summary>
        EVinculoResponsavelTecnico VinculoEmpresa { get; set; }
        
        /// <summary>
        /// Coluna RESPT_NIVEL_FORMA
        /// </summary>
        ENivelFormacaoResponsavelTecnico NivelFormacao { get; set; }
        
        /// <summary>
        /// Coluna RESPT_INI_VIGENCIA
        /// </summary>
        DateTime DataInicialVigencia { get; set; }
        
        /// <summary>
        /// Coluna RESPT_FIM_VIGENCIA
        /// </summary>
        DateTime DataFinalVigencia { get; set; }

        /// <summary>
        /// Coluna USUA_IMAGEM
        /// </summary>
        string ImagemAssinatura { get; set; }

        /// <summary>
        /// Coluna VW_RESP_TECNICO.NOME
        /// </summary>
        string Nome { get; }
        
        /// <summary>
        /// Coluna VW_RESP_TECNICO.ASSINATURA
        /// </summary>
        string Assinatura { get; }
        #endregion
    }
}
