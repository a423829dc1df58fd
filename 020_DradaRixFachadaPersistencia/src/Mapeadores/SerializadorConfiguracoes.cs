/*
 * Keeps every company's configuration in one serialized container file, read and written through
 * the base class's DesarquivarObjeto and ArquivarSerializado. A read picks one entry by company
 * code. A save loads the whole container, puts the entry in and writes the whole container back,
 * so all companies' settings are rewritten each time.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class SerializadorConfiguracoes : JalteTia.Serializacao.SerizadorAbstrato<IConfiguracoesEmpresa>, ISerializadorConfiguracoes
    {
        public SerializadorConfiguracoes()
        {
            // Fixes the file location here, the same for every instance.
            _arquivo = "c:\\sabre\\configuracoes\\config.osl";
        }

        public IConfiguracao ObtenhaConfiguracao(long codEmpresa)
        {
            IConfiguracoesEmpresa config = base.DesarquivarObjeto();
            try
            {
                // A missing company code or an absent container lands in the catch and yields null
                // instead of an exception.
                return config.Configuracoes[codEmpresa];
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public void SalveConfiguracoes(IConfiguracao configuracao)
        {
            IConfiguracoesEmpresa configEmp = base.DesarquivarObjeto();
            if (configEmp != null)
            {
                try
                {
                    configEmp.Configuracoes[configuracao.CodigoEmpresa] = configuracao;
                }
                catch (Exception ex)
                {
                    configEmp.Configuracoes.Add(configuracao.CodigoEmpresa,configuracao);
                }
            }
            else
            {
                // With no stored container yet, a new one is created holding only this
                // configuration.
                configEmp = CriadorConfiguracoes.CrieConfiguracoesEmpresa();
                configEmp.Configuracoes = new Dictionary<long, IConfiguracao>();
                configEmp.Configuracoes.Add(configuracao.CodigoEmpresa, configuracao);
            }

            base.ArquivarSerializado(configEmp);
        }
    }
}
