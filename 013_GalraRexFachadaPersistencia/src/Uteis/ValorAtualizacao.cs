/*
 * One pending change: the condition value that selects a row, and that row's new value.
 */
using System;


namespace GalraRex.FachadaPersistencia.Uteis
{
    public class ValorAtualizacao
    {
        public String ValorCondicao { get; set; }
        public String ValorAtualizado { get; set; }
    }
}
