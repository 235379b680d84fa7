/*
 * Carries a new application keyed only by the Guid UidAplicacao, with no int Id, so the Guid is
 * its sole key shared with the Alterada and Excluida events; Data is stored with Kind Utc.
 */
using System;

namespace MobileDataTransfer.Events
{
    public class AplicacaoDeInsumoIncluida
    {
        public Guid UidAplicacao { get; set; }
        public int IdLavoura { get; set; }
        public int IdItemDeEstoque { get; set; }
        public int IdLocalDeArmazenagem { get; set; }
        private DateTime data;
        public DateTime Data
        {
            get { return data; }
            set { data = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }
        public decimal Dose { get; set; }
        public decimal Area { get; set; }
        public decimal QuantidadeTotal { get; set; }
    }
}
