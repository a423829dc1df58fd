/*
 * Abstract enumeration of user message kinds whose values are concrete message classes with ids 1
 * to 4. Each static field also gets its matching ETipoMensagem through the three-argument
 * constructor. The shorter constructors leave TipoMensagem unassigned until it is set. Subclasses
 * implement AceiteVisita for the message visitor.
 */
using System;

using JalteTia.Apresentacao.ControleDeMensagens;
using JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem;

namespace JalteTia.Enumeradores.Apresentacao
{
    /// <summary>
    /// Descreve os possíveis tipos de mensagens que podem ser exibidas ao usuário
    /// </summary>
    [System.Serializable]
    public abstract class EnumeradorTipoMensagem : EnumeradorAbstrato<EnumeradorStatusTela>
    {
        private ETipoMensagem _tipoMensagem;

        /// <summary>
        /// These fields are created once at type initialization, so every read returns the same
        /// instance and a TipoMensagem change on it is seen everywhere.
        /// </summary>
        public static MensagemAdvertencia ADVERTENCIA = new MensagemAdvertencia(1, "Advertência", ETipoMensagem.ADVERTENCIA);
        public static MensagemFalha FALHA = new MensagemFalha(2, "Falha", ETipoMensagem.FALHA);
        public static MensagemInformativa INFORMATIVA = new MensagemInformativa(3, "Informativa", ETipoMensagem.INFORMATIVA);
        public static MensagemInterrogativa INTERROGATIVA = new MensagemInterrogativa(4, "Interrogativa", ETipoMensagem.INTERROGATIVA);

        public EnumeradorTipoMensagem(object id, string descricao,ETipoMensagem tipo)
            : base(id, descricao)
        {
            _tipoMensagem = tipo;
        }

        public EnumeradorTipoMensagem(object id, string descricao)
            : base(id, descricao)
        {
        }


        public EnumeradorTipoMensagem(object id)
            : base(id)
        {
        }

        public ETipoMensagem TipoMensagem
        {
            get { return _tipoMensagem; }
            set { _tipoMensagem = value; }
        }

        public abstract void AceiteVisita(VisitanteAbstratoMensagemApresentacao visitante);
    }
}
