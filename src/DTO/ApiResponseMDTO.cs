/*
 * Carries a success flag, a message and a Dados payload as a plain string.
 */
namespace MobileDataTransfer.DTO
{
    public class ApiResponseMDTO
    {
        public bool IsSucesso { get; set; }
        public string Mensagem { get; set; }
        public string Dados { get; set; }
    }
}
