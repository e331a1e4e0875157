/*
 * Runs the matrix module as the processor would: each test starts its own module, presses inputs
 * by join number and compares the sixteen lamp and output values with expected arrays. Presses run
 * their handlers at once on the test's thread, so each assertion sees every press before it. Join
 * 0 is IN_NONE, 1 to 16 are IN n, and 17 to 32 are OUT n.
 */
using System.Linq;
using UserModule_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR;
using Xunit;

public class MatrixTests
{
    private const uint InNone = 0;
    private static uint In(uint n) => n;
    /// <summary>
    /// OUT n sits after the sixteen IN joins, so OUT 3 is join 19 and OUT 16 is join 32.
    /// </summary>
    private static uint Out(uint n) => 16 + n;

    private readonly UserModuleClass_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR module = Start();

    // As the processor does at start.
    private static UserModuleClass_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR Start()
    {
        var module = new UserModuleClass_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR("matrix", "1", default);
        module.LogosSplusInitialize();
        module.LogosSimplSharpInitialize();
        module.FunctionMain(null);
        return module;
    }

    private void Press(uint join) => module.m_DigitalInputList[join].Push();

    // Lamp OUTPUTSEL n and OUTPUT n sit at join n-1.
    private ushort[] Lamps() => Enumerable.Range(0, 16).Select(j => module.m_DigitalOutputList[(uint)j].Value).ToArray();
    private ushort[] Outputs() => Enumerable.Range(0, 16).Select(j => module.m_AnalogOutputList[(uint)j].Value).ToArray();

    /// <summary>
    /// All zeros but position n, kept at index n-1, so Only(3, 5) has 5 at index 2.
    /// </summary>
    private static ushort[] Only(int n, ushort value)
    {
        var values = new ushort[16];
        values[n - 1] = value;
        return values;
    }

    [Fact]
    public void OutLightsItsLampAloneAndTheLampMoves()
    {
        Press(Out(3));
        Assert.Equal(Only(3, 1), Lamps());
        Press(Out(16));
        Assert.Equal(Only(16, 1), Lamps());
    }

    [Fact]
    public void InRoutesToTheArmedOutputAndReroutesIt()
    {
        Press(Out(3));
        Press(In(5));
        Assert.Equal(Only(3, 5), Outputs());
        Press(In(16));
        Assert.Equal(Only(3, 16), Outputs());
    }

    [Fact]
    public void InNoneClearsTheArmedOutput()
    {
        Press(Out(2));
        Press(In(7));
        Press(InNone);
        Assert.Equal(new ushort[16], Outputs());
    }

    [Fact]
    public void InAndInNoneAreIgnoredUntilAnOutputIsArmedSinceStart()
    {
        Press(In(5));
        Press(InNone);
        Assert.Equal(new ushort[16], Outputs());

        Press(Out(4));
        Press(In(1));
        // Running FunctionMain again is expected to disarm output 4, so IN 9 and IN_NONE leave it
        // at 1.
        module.FunctionMain(null);
        Press(In(9));
        Press(InNone);
        Assert.Equal(Only(4, 1), Outputs());
    }
}
