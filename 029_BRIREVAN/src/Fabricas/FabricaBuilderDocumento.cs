/*
 * Maps each JalteTia field format to the builder class that renders a field value as text, and
 * hands out a new builder per request. One instance is built eagerly by the static field, and its
 * constructor fills the format-to-type table once. ValorCampo.ToString calls it for every field it
 * prints.
 */
using System;
using System.Collections.Generic;
using JalteTia.Enumeradores.Apresentacao;
using  BRIREVAN.Ajudantes.BuilderDocumentos;

namespace BRIREVAN.Fabricas 
{
    public class FabricaBuilderDocumento
    {
        private static readonly FabricaBuilderDocumento InstanciaSolitaria = new FabricaBuilderDocumento();

        private Dictionary<int, Type> _dicionarioBuilders;

        private FabricaBuilderDocumento()
        {
            CarregueDicionarioBuilders();
        }

        public static FabricaBuilderDocumento GetInstancia()
        {
            return InstanciaSolitaria;
        }

        private void CarregueDicionarioBuilders()
        {
            if(_dicionarioBuilders == null)
            {
                _dicionarioBuilders = new Dictionary<int, Type>();
                // Keys are the format ids parsed as integers. An id whose text is not numeric
                // throws FormatException, and two formats sharing an id make Add throw, so the
                // singleton cannot be built.
                _dicionarioBuilders.Add(int.Parse(EnumeradorFormato.Numerico.Id.ToString()), typeof(BuilderNumero));
                _dicionarioBuilders.Add(int.Parse(EnumeradorFormato.AlfaNumerico.Id.ToString()), typeof(BuilderTexto));
                _dicionarioBuilders.Add(int.Parse(EnumeradorFormato.Data.Id.ToString()), typeof(BuilderData));
                _dicionarioBuilders.Add(int.Parse(EnumeradorFormato.Hora.Id.ToString()), typeof(BuilderHora));
                _dicionarioBuilders.Add(int.Parse(EnumeradorFormato.NumeroDocumento.Id.ToString()), typeof(BuilderNumero));
                _dicionarioBuilders.Add(int.Parse(EnumeradorFormato.PontoFlutuante.Id.ToString()), typeof(BuilderNumero));
            }
        }


        /// <summary>
        /// Looks up the builder type by the format's integer id and instantiates it through its
        /// parameterless constructor; a format outside the six registered ones throws
        /// KeyNotFoundException.
        /// </summary>
        public BuilderInformacao CrieBuider(EnumeradorFormato formato)
        {
            return (BuilderInformacao)Activator.CreateInstance(_dicionarioBuilders[int.Parse(formato.Id.ToString())]);
        }
    }
}
