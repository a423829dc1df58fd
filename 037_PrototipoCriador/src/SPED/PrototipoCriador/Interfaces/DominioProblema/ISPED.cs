/*
 * Get/set contract for the options of a SPED configuration. It covers the period, remittance kind,
 * profile, generation switches, nature and version flags, per-register text parameters, activity
 * branch and incidence regime.
 */
using SPED.PrototipoCriador.Uteis.Enumeradores;

namespace SPED.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ISPED
    {
        long Codigo { get; set; }

        string Descricao { get; set; }

        /// <summary>
        /// Dates are plain strings, so the interface imposes no format on DataInicial and
        /// DataTermino and no ordering between them.
        /// </summary>
        string DataInicial { get; set; }

        string DataTermino { get; set; }

        /// <summary>
        /// These are independent booleans, so nothing here stops both remittance flags, or several
        /// of PerfilA, PerfilB and PerfilC, from being true together.
        /// </summary>
        bool RemessaOriginal { get; set; }

        bool RemessaSubstituto { get; set; }

        bool PerfilA { get; set; }

        bool PerfilB { get; set; }

        bool PerfilC { get; set; }

        bool GeraInventario { get; set; }

        bool GeraContabil { get; set; }
                
        string Recibo { get; set; }

        string SpedFinal { get; set; }

        bool NaturezaCooperativa { get; set; }
    
        bool NaturezaPis { get; set; }
   
        bool NaturezaOutros { get; set; }
   
        bool Versao12 { get; set; }
     
        bool Versao11 { get; set; }
        
        string CfopsNotasEntradasCreditosReal { get; set; }

        string Registro01750190Diversos { get; set; }

        string AgrupamentoPadraoVariosRegistros { get; set; }

        string Registro01750190NotasEntradasParametro1 { get; set; }
    
        string Registro01750190NotasEntradasParametro2 { get; set; }

        string Registro0450NotasEntradasParametro1 { get; set; }

        string Registro0450NotasSaidasParametro1 { get; set; }

        string Registro0200NotasSaidasParametro1 { get; set; }

        ERamoAtividade RamoAtividade { get; set; }

        ERegimeIncidencia RegimeIncidencia { get; set; }

    }
}
