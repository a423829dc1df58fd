/*
 * Marker attribute for interfaces; it carries no data and may be applied once per interface.
 */
using System;

namespace JalteTia.Anotadores.Distribuicao
{
    [AttributeUsage(AttributeTargets.Interface)]
    public class ObjetoRemotoAttribute : Attribute
    {
    }
}
