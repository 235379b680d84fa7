/*
 * Mirrors DevolucaoDeInsumoIncluida member for member: it has no key of its own, carries names
 * beside ids, and relabels DataReferencia as Utc without shifting its clock time.
 */
using System;

namespace MobileDataTransfer.Events
{
    public class RetiradaDeInsumoIncluida
    {
        public int IdOrdem { get; set; }
        public int IdItemDeEstoque { get; set; }
        public string NomeDoItemDeEstoque { get; set; }
        public string AbreviaturaDaUnidadeDeMedida { get; set; }

        private DateTime dataReferencia;
        public DateTime DataReferencia
        {
            get { return dataReferencia; }
            set { dataReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }

        public int IdLocalDeArmazenagem { get; set; }
        public string NomeDoLocalDeArmazenagem { get; set; }
        public decimal Quantidade { get; set; }
    }
}
