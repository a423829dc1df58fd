using System.Collections.Generic;

namespace BRIREVAN.InterfacesNegocio
{
    using BRIREVAN.Enumeradores;
    //
    // Atributos de um registro
    // Bloco - Bloco é um objeto do tipo BLOCO a qual esse campo(registro) pertence
    //
    public interface IRegistro : IInformacaoDigital
    {
        string Identificador { get; }
        string Descricao { get; }
        /// <summary>
        /// Settable so a record can be attached to the block it belongs to.
        /// </summary>
        IBloco Bloco { get; set; }
        int Nivel { get; }
        /// <summary>
        /// Ancestral and Descendentes form the record tree; AdicioneFilho adds a child under this
        /// record.
        /// </summary>
        IRegistro Ancestral { get; set; }
        IList<ICampo> Campos { get; set; }
        EnumeradorMultiplicidade Multiplicidade { get; }
        IList<IRegistro> Descendentes { get; set; }
        void AdicioneFilho(IRegistro registro);
    }
}
