/*
 * Describes a payment form with document type, network bank and installment terms, and turns those
 * terms into due dates.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Tesouraria
{
    [Serializable]
	public class FormaPagamento : IFormaPagamento
	{
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public ITipoDocumento TipoDocumento { get; set; }

		public IBanco Rede { get; set; }

		public IList<long> PrazosParcelas { get; set; }

		 public IList<DateTime> DatasVencimentoParcelas(DateTime dataInicial)
		 {
			 IList <DateTime> datas= new List<DateTime>();
             // Each term adds its days to dataInicial, in list order: terms 30 and 60 give start
             // plus 30 and start plus 60 days.
             foreach (long dias in PrazosParcelas)
             {
                 DateTime data=dataInicial.AddDays(dias);
                 datas.Add(data);
             }
             return datas;
		 }
	}
}
