/*
 * Holds a vehicle's code, description, plate and plate state, RENAVAM, tare, weight and volume
 * capacity, and wheel and body types as int codes.
 */
namespace GalraRex.DominioProblema.Cadastros
{
    public class Veiculo
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public string Placa { get; set; }
        public string UFPlaca { get; set; }
        public string RENAVAM { get; set; }
        public int Tara { get; set; }
        public int CapacidadeKG { get; set; }
        public int CapacidadeM3 { get; set; }
        public int TipoRodado { get; set; }
        public int TipoCarroceria { get; set; }
    }
}
