/*
 * Plain record with a Uid, three integer ids, Data and three decimal amounts; unlike
 * AplicacoesDeInsumosMDTO.Aplicacao, its Data keeps whatever DateTimeKind is assigned.
 */
using System;

namespace MobileDataTransfer.DTO
{
    public class AplicacaoDeInsumoMDTO
    {
        public AplicacaoDeInsumoMDTO()
        {
        }

        public Guid Uid { get; set; }
        public int IdLavoura { get; set; }
        public int IdItemDeEstoque { get; set; }
        public int IdLocalDeArmazenagem { get; set; }
        public DateTime Data { get; set; }
        public decimal Dose { get; set; }
        public decimal Area { get; set; }
        public decimal QuantidadeTotal { get; set; }
    }
}
