/*
 * Carries only IdOrdem, the id of the order it refers to.
 */
namespace MobileDataTransfer.Events
{
    public class OrdemDeServicoEncerrada
    {
        public int IdOrdem { get; set; }
    }
}
