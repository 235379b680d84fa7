/*
 * Reports changed values for an application, keyed by both an int Id and the Guid UidAplicacao.
 * Data is relabeled Utc without conversion, and Dose, Area and QuantidadeTotal are stored as
 * given, none derived from the others.
 */
using System;

namespace MobileDataTransfer.Events
{
    public class AplicacaoDeInsumoAlterada
    {
        public int Id { get; set; }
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
