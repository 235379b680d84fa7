/*
 * Carries a full copy of an Apontamento's members: IdApontamento takes the place of
 * Apontamento.Id, while Id is a separate value of this event. The nullable members keep null
 * distinct from zero, so an absent reading is not confused with a zero one.
 */
using System;

namespace MobileDataTransfer.Events
{
    public class ApontamentoDeOrdemDeServicoAtualizado
    {
        public int Id { get; set; }
        public int IdApontamento { get; set; }
        public int IdOrdem { get; set; }

        private DateTime? dataEHoraInicio;
        public DateTime? DataEHoraInicio
        {
            get { return dataEHoraInicio; }
            // Null stays null; a value keeps its clock time and only its Kind becomes Utc, so
            // 17:45 Local becomes 17:45 Utc.
            set { dataEHoraInicio = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : default(DateTime?); }
        }

        private DateTime? dataEHoraTermino;
        public DateTime? DataEHoraTermino
        {
            get { return dataEHoraTermino; }
            set { dataEHoraTermino = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : default(DateTime?); }
        }
        public int? IdLavoura { get; set; }
        public int? IdOperador { get; set; }
        public int? IdMaquina { get; set; }
        public int? IdImplemento1 { get; set; }
        public int? IdImplemento2 { get; set; }
        public decimal? HorimetroInicial { get; set; }
        public decimal? HorimetroFinal { get; set; }
        public decimal? HorasTrabalhadas { get; set; }
        public decimal? AreaRealizada { get; set; }
        public decimal? PercentagemRealizada { get; set; }
        public string Observacoes { get; set; }
        public int? IdCombustivel { get; set; }
        public int? IdLocalDeAbastecimento { get; set; }
        public decimal? QuantidadeDeCombustivel { get; set; }
    }
}
