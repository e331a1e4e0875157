// Stand-in for the control processor's SIMPL+ runtime (Amib.Threading.Internal): not the real
// runtime, only the handler type that the module calls.
namespace Amib.Threading.Internal
{
    public delegate object SmartThreadSPLUSGLobalEventHandler(object state);
}
