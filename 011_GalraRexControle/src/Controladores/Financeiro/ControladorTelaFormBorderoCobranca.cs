/*
 * Builds the collection-slip report data by handing the date range and the cash-payment flag to a
 * newly created facade. Its DTO list is returned unchanged, and no state is kept between calls.
 */
using GalraRex.Controle.Criadores;
using GalraRex.PrototipoCriador.Criadores.Fachada.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro;
using JalteTia.Utilitarios;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.Controle.Controladores.Financeiro
{
    public class ControladorTelaFormBorderoCobranca : IControladorTelaFormBorderoCobranca
    {
        /// <summary>
        /// The dates and the flag go through as given, without any checks here. Ordering and
        /// checking of the period therefore rest with the facade.
        /// </summary>
        public IList<DtoBorderoCobranca> GerarRelatorioBorderoCobranca(DateTime dataInicio, DateTime dataFim, Boolean pagamentoAhVista)
        {
            IFachadaBorderoCobranca fachadaBorderoCobranca = CriadorFachadaBorderoCobranca.CrieFachadaBorderoCobranca();
            return fachadaBorderoCobranca.ObtenhaDadosBorderoCobranca(dataInicio, dataFim, pagamentoAhVista);
        }
    }
}
