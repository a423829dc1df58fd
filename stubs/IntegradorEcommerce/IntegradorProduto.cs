// Stand-in for IntegradorEcommerce.IntegradorProduto of the e-commerce integration client. The
// store's web service can't be reached from here, so each call fails as an unreachable server.
using System.Collections.Generic;
using System.Net;
using IntegradorEcommerce.Interfaces;

namespace IntegradorEcommerce
{
    public class IntegradorProduto
    {
        public void WEBManterMarcasProdutosBASE(IList<IMarcaWS> marcas)
        {
            throw new WebException("O serviço de integração do e-commerce não pode ser alcançado.",
                WebExceptionStatus.ConnectFailure);
        }
    }
}
