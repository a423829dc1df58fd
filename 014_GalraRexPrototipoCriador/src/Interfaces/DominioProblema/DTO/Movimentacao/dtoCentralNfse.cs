/*
 * Lists one service invoice send record and shows its status as an icon: the pending status gets a
 * red tag image and every other status gets an accept image. Setting the image maps it back to a
 * status.
 */
using System;
using System.Drawing;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using Resources=GalraRex.PrototipoCriador.Properties.Resources;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao
{
    [Serializable]
    public class dtoCentralNfse
    {
        public long CodigoCentralNfse { get; set; }

        public long NumeroNotaFiscal { get; set; }

        public string NomeCliente { get; set; }

        public string DataVenda { get; set; }

        public string Mensagem { get; set; }

        /// <summary>
        /// Filled in on the first pending read and excluded from serialization, so a deserialized
        /// copy holds null here until the getter fills it again.
        /// </summary>
        [NonSerialized]
        private Image _imagemPendente;


        public Image StatusImagem
        {
            get
            {
                // Any failure while reading the images yields null instead of an exception
                // reaching the caller.
                try
                {
                    if (Status.Equals(EStatusEnvioNfse.Pendente)) return _imagemPendente ?? (_imagemPendente = Resources._1401321278_Red_tag);
                    return Resources._1400604443_accept;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                // Maps back by Equals against the red tag image returned by the getter. Any other image sets
                // EnviadoComSucesso, and a null value throws.
                if (value.Equals(_imagemPendente)) Status = EStatusEnvioNfse.Pendente;
                else
                {
                    Status = EStatusEnvioNfse.EnviadoComSucesso;
                }
            }
        }

        public EStatusEnvioNfse Status { get; set; }
    }
}
