/*
 * Holds the address parts of a service location as plain strings, with no validation or
 * conversion, for interop use behind ILocalPrestacaoServicoInterop.
 */
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;

namespace GalraRex.Controle.Controladores.Interopabilidade
{
    public class LocalPrestacaoServicoInterop : ILocalPrestacaoServicoInterop
    {
        public string SerEndBairro { get; set; }
        public string SerEndCep { get; set; }
        public string SerEndcMun { get; set; }
        public string SerEndComplemento { get; set; }
        public string SerEndLgr { get; set; }
        public string SerEndNumero { get; set; }
        public string SerEndSiglaUf { get; set; }
        public string SerEndTpLgr { get; set; }
    }
}
