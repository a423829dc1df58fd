/*
 * Exposes three lookups, each answered by a persistence facade created for that single call: a
 * supplier and a billing form by numeric code from FachadaConsultaCadastroGeral, and the
 * merchandise purchases of fixed assets matching a ConsultaCompras from FachadaComprasImobilizado.
 */
using GalraRex.FachadaPersistencia.Fachadas;
using System.Collections.Generic;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Papel;
using GalraRex.DominioProblema.Tributacao;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;

namespace GalraRex.Controle.Controladores.BemImobilizado
{
    public class ControladorConsultaComprasImobilizado
    {
        public Fornecedor ObterFornecedor(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterFornecedor(codigo);
        }

        public FormaFaturamento ObterFormaFaturamento(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterFormaFaturamento(codigo);
        }

        public List<CompraMercadoria> ObterComprasMercadoriaBensImobilizado(ConsultaCompras consulta)
        {
            return new FachadaComprasImobilizado().ObterComprasMercadoriaBensImobilizado(consulta);
        }
    }
}
