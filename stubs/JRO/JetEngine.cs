// Stand-in for JRO, the Windows COM library that compacts Jet (Access) databases. The site names
// the namespace and calls none of its members; there is no COM on Mono, so the type stands empty.
namespace JRO
{
    public class JetEngine
    {
    }
}
