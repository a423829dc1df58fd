using SPED.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections;
using System.Collections.Generic;

namespace SPED.FachadaPersistencia.Mapeadores.Interfaces
{
    /// <summary>
    /// Contract for reading extended company records from the database. Lookup is offered both by
    /// passing an existing instance and by passing only its code. ObtenhaEmpresaExtendidaNomeCod
    /// returns a reduced object holding only code and name, so callers must not rely on its other
    /// members being filled.
    /// </summary>
    public  interface IMapeadorEmpresaExtendida
    {
        /// <summary>
        /// Este método recebe uma instancia de empresaExtendida e faz as operações 
        /// necessárias que está instancia, no caso está maioria de consulta
        /// </summary>
        IEmpresaExtendida ConsultarEmpresaExtendida(IEmpresaExtendida empresaExtendida);

        /// <summary>
        /// Este é o método sobrecarregado recebe o código da empresa extendida e vai fazer consulta
        /// pelo código
        /// </summary>
        IEmpresaExtendida ConsultarEmpresaExtendida(long codempresaExtendida);

        /// <summary>
        /// Este método é para obtermos uma lista de empresas existentes no Banco de Dados
        /// </summary>
        IList<IEmpresaExtendida> ObtenhaEmpresas();

        /// <summary>
        /// Este método em especifico irá receber o código da empresa e retorna um objeto compacto
        /// apenas com seu código e nome.
        /// </summary>
        IEmpresaExtendida ObtenhaEmpresaExtendidaNomeCod(long codEmpresa);
    }
}
