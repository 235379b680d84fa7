/*
 * Bundles a database name, user credentials and a device name into one request object.
 */
namespace MobileDataTransfer.DTO
{
    public class LoginRequestMDTO
    {
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DeviceName { get; set; }
    }
}
