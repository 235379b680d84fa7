/*
 * Holds a session id string and a list of int ids; the list is null unless assigned.
 */
using System.Collections.Generic;

namespace MobileDataTransfer.DTO
{
    public class LoginResponseMDTO
    {
        public string SessionId { get; set; }
        public List<int> IdsFuncionalidadesPermitidas { get; set; }
    }
}
