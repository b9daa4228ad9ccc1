// Stand-in for the host program's sign-in service contract (MelraZo.Common.Abstractions),
// which no registry serves. Only the members this library reads.
namespace MelraZo.Common.Abstractions
{
    public interface ICortexAuthentication
    {
        /// <summary>
        /// The signed-in user, or null when nobody is signed in.
        /// </summary>
        CortexUser User { get; }
    }

    public class CortexUser
    {
        public string Id { get; set; }
        public string Account { get; set; }
        public string Token { get; set; }
        public bool IsGuest { get; set; }
    }
}
