/*
 * One field's value: the field it refers to, its text and a hidden flag.
 */
using System;

namespace BRIREVAN.InterfacesNegocio
{
    public interface IValorCampo
    {
        ICampo Referencia { get; set; }
        String Valor { get; set; }
        bool Oculto { get; set; }
    }
}
