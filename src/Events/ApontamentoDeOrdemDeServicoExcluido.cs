/*
 * Holds the keys, times and hours of a removed entry; unlike the update event, these dates keep
 * whatever Kind they are given.
 */
using System;

namespace MobileDataTransfer.Events
{
    public class ApontamentoDeOrdemDeServicoExcluido
    {
        public int Id { get; set; }
        public int IdApontamento { get; set; }
        public int IdOrdem { get; set; }
        public DateTime? DataEHoraInicio { get; set; }
        public DateTime? DataEHoraTermino { get; set; }
        public decimal? HorasTrabalhadas { get; set; }
    }
}
