/*
 * Base for e-mail providers that hold one Configuracao. The parameterless constructor gets it from
 * the subclass through obtemConfiguracao. The dictionary constructor restores it from the
 * ConfiguracaoProvider key that Serialize writes.
 */
using System;
using System.Collections.Generic;
using JalteTia.Serializacao;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public abstract class Provider : IProvider, ISerializavel
    {
        private const string CONFIGURACAO_PROVIDER = "ConfiguracaoProvider";
        private Configuracao _configuracaoDeEmail;
        public const string ArquivoDeConfiguracao = "MensagemDeEmailConfig.xml";

        public Provider()
        {
            // The abstract obtemConfiguracao is called before the subclass constructor body runs,
            // so overrides must not rely on anything that body sets up.
            _configuracaoDeEmail = obtemConfiguracao();
        }

        public Provider(ObjetoSerializacao Dicionario)
        {
            _configuracaoDeEmail = Dicionario.Get<Configuracao>(CONFIGURACAO_PROVIDER);
        }

        public Configuracao ConfiguracaoDoProvider
        {
            get { return _configuracaoDeEmail; }
        }

        public abstract void enviar(MensagemDeEmail email);
        public abstract void enviar(IList<MensagemDeEmail> emails);
        protected abstract Configuracao obtemConfiguracao();
        public abstract string obtemIdDoProvider();
       

        public void Serialize(ObjetoSerializacao Dicionario)
        {
            Dicionario.Add(CONFIGURACAO_PROVIDER, (ISerializavel)_configuracaoDeEmail);
        }
    }
}
