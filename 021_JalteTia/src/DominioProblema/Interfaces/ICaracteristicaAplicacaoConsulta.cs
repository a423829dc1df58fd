using System.Reflection;
using JalteTia.DominioProblema.Constantes.Interfaces;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace JalteTia.DominioProblema.Interfaces
{
    public interface ICaracteristicaAplicacaoConsulta
    {
        /// <summary>
        /// Atribui ou recupera se a Característica se aplica de
        /// de acordo com o conceito de busca globalizada
        /// </summary>
        bool CampoBuscaAutoComplete { get; set; }
        /// <summary>
        /// Atribui ou recupera se a Característica se aplica de
        /// de acordo com o conceito de literal
        /// </summary>
        bool EhLiteral { get; set; }            
        /// <summary>
        /// Marks the field that identifies the record.
        /// </summary>
        bool CampoIdentificador { get; set; }	
        string ValorConstante { get; set; }
        string NomeDoCampo { get; set; }
        ObjetoValorCriterio ValorCriterio { get; set; }
        ConceitoMontagemCriterio Conceito { get; set; }
        /// <summary>
        /// Reflection handle for the property this characteristic is bound to.
        /// </summary>
        PropertyInfo PropriedadeLigacao { get; set; }
    }
}
