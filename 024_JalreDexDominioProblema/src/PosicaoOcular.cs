/*
 * Serializable value holding one ocular definition per eye plus a position.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;
using JalteTia.Persistencia;

namespace JalreDex.DominioProblema
{
	[Serializable]
	internal class PosicaoOcular : IPosicaoOcular
	{
		/// <summary>
		/// Both eyes start with fresh definitions from the creator, so a new instance returns
		/// non-null eyes until a setter assigns null.
		/// </summary>
		private IDefinicaoOcular _olhoDireito = CriadorPrescricao.CrieDefinicaoOcular();
		private IDefinicaoOcular _olhoEsquerdo = CriadorPrescricao.CrieDefinicaoOcular();
		
		
		private EDefinicaoOcular _posicao;
		public EDefinicaoOcular Posicao
		{
			get { return _posicao; }
			set { _posicao = value; }
		}
		

		public IDefinicaoOcular OlhoDireito
		{
			get { return _olhoDireito; }
			set { _olhoDireito = value; }
		}
		

		public IDefinicaoOcular OlhoEsquerdo
		{
			get { return _olhoEsquerdo; }
			set { _olhoEsquerdo = value; }
		}
		
	}
}
