/*
 * Record of identifying data whose thirteen fields, date and time included, are all strings.
 * ICloneable lets holders make copies of it.
 */
using System;

namespace JalteTia.DominioProblema.Interfaces
{
    public interface IECF:ICloneable
    {
        string Codigo { get; set; }
        string Serie { get; set; }
        string MFAdicional { get; set; }
        string Tipo { get; set; }
        string Marca { get; set; }
        string Modelo { get; set; }
        string VersaoSB { get; set; }
        string DataSB { get; set; }
        string HoraSB { get; set; }
        string TotalizadorGeral { get; set; }
        string MarcaCC { get; set; }
        string ModeloCC { get; set; }
        string VersaoCC { get; set; }
    }
}
