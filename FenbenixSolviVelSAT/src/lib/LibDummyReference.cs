/*
 * Names the ACBrIntegrador type in a private method that is never called, keeping its assembly
 * referenced.
 */
using ACBr.Net.Integrador;

namespace Fenbenix.SolviVel.SAT.lib
{
    public class LibDummyReference
    {
        private static void Dummy()
        {
            System.Action<System.Type> dummyAct = (type) => {};
            dummyAct(typeof(ACBrIntegrador));
        }
    }
}
