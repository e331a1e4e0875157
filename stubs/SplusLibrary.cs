// Stand-in for the control processor's SIMPL+ runtime (Crestron.Logos.SplusLibrary): not the real
// runtime, only the functions that the module calls.
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) { return value != 0; }

        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        // The pushed input's position within its own array, from 1.
        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return (int)(args.Input.Join - args.Input.ArrayFirstJoin) + 1;
        }
    }
}
