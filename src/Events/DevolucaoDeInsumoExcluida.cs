/*
 * Describes a removed movement by IdMovimento, with its order, item, storage place, date and
 * quantity. DataReferencia is relabeled Utc, and the members match RetiradaDeInsumoExcluida's
 * exactly, so only the type tells them apart.
 */
using System;

namespace MobileDataTransfer.Events
{
    public class DevolucaoDeInsumoExcluida
    {
        public int Id { get; set; }
        public int IdOrdem { get; set; }
        public int IdMovimento { get; set; }
        public int IdItemDeEstoque { get; set; }

        private DateTime dataReferencia;
        public DateTime DataReferencia
        {
            get { return dataReferencia; }
            set { dataReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }

        public int IdLocalDeArmazenagem { get; set; }
        public decimal Quantidade { get; set; }
    }
}
