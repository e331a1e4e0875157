// Plays the control processor and the touch panel: starts the module, then presses one input
// for each line of standard input and prints the lamps and outputs.
using System;
using System.Globalization;
using System.Linq;
using UserModule_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR;

var module = new UserModuleClass_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR("matrix", "1", default);
module.LogosSplusInitialize();
module.LogosSimplSharpInitialize();
module.FunctionMain(null);

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    uint n = 0;
    bool numbered = words.Length == 2 && uint.TryParse(words[1], NumberStyles.None, CultureInfo.InvariantCulture, out n) && n >= 1 && n <= 16;
    uint? join = line == "IN_NONE" ? 0u
        : numbered && words[0] == "IN" ? n
        : numbered && words[0] == "OUT" ? 16 + n
        : null;
    if (join == null)
    {
        Console.WriteLine("usage: OUT n | IN n | IN_NONE, with n from 1 to 16");
        continue;
    }
    module.m_DigitalInputList[join.Value].Push();
    var range = Enumerable.Range(0, 16).Select(j => (uint)j);
    Console.WriteLine("OUTPUTSEL " + string.Join(" ", range.Select(j => module.m_DigitalOutputList[j].Value))
        + " OUTPUT " + string.Join(" ", range.Select(j => module.m_AnalogOutputList[j].Value)));
}
