/*
 * Names a removed application by its int Id and its Guid UidAplicacao.
 */
using System;

namespace MobileDataTransfer.Events
{
    public class AplicacaoDeInsumoExcluida
    {
        public int Id { get; set; }
        public Guid UidAplicacao { get; set; }
    }
}
