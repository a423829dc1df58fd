/*
 * Loads the municipality list from a text resource embedded in this assembly.
 * ObtenhaArquivoMunicipios opens the resource stream, and ObtenhaMunicipiosSetec reads it line by
 * line, splitting each line on ';' and mapping it through ObtenhaBMO.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using System.IO;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class MapeadorMunicipioSetec : IMapeadorMunicipioSetec
    {
        private static Stream ObtenhaArquivoMunicipios()
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();
            string _namespace = "DradaRix.FachadaPersistencia.Recursos.Municipios_SETEC_22.04.2013.txt";
            // GetManifestResourceStream returns null when the name is not found, and the
            // StreamReader constructor then throws ArgumentNullException.
            return _assembly.GetManifestResourceStream(_namespace);
        }
        public IList<IMunicipioSetec> ObtenhaMunicipiosSetec()
        {
            List<IMunicipioSetec> municipios = new List<IMunicipioSetec>();

            StreamReader sr = new StreamReader(MapeadorMunicipioSetec.ObtenhaArquivoMunicipios());
            string linha = "";
            while ((linha = sr.ReadLine())!= null)
            {
                string[] colunas = linha.Split(new char[]{';'});
                municipios.Add(ObtenhaBMO(colunas));
            }           

            return municipios;
        }

        private IMunicipioSetec ObtenhaBMO(string[] colunas)
        {
            IMunicipioSetec municipio = CriadorMunicipioSetec.CrieMunicipioSetec();

            municipio.CodigoSetec = colunas[0].Trim();
            municipio.Municipio = colunas[1].Trim().Replace("'", "");
            municipio.Uf = colunas[2].Trim();

            return municipio;
        }

    }
}
