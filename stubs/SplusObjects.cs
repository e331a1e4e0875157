// Stand-in for the control processor's SIMPL+ runtime (Crestron.Logos.SplusObjects): not the real
// runtime. It holds only what the module calls, plus the processor's part: pressing an input runs
// its push handlers at once on the caller's thread. Nonvolatile storage is not modelled.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public abstract class SplusObject
    {
        // The processor finds the module's signals by join number in these lists.
        public Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        public Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        public SplusStructureBase NVRAM;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding) { }

        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();
        public abstract object FunctionMain(object state);

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }

        // Stands for the processor's error log.
        protected void ObjectCatchHandler(Exception e) { Console.Error.WriteLine(e); }
        protected void ObjectFinallyHandler() { }
        protected void ObjectFinallyHandler(SignalEventArgs args) { }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int position, bool isStructure, bool isNonvolatile) { }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) { }

        // Nonvolatile storage is not modelled, so there is nothing to record.
        public void PopulateCustomAttributeList(bool nonvolatile) { }
    }

    // A signal array indexed from 1 to count, as in SIMPL+.
    public class InOutArray<T>
    {
        private readonly T[] items;

        public InOutArray(int count, SplusObject owner) { items = new T[count]; }

        public T this[uint index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public SignalEventArgs(DigitalInput input) { Input = input; }
        public DigitalInput Input { get; }
    }

    public class InputChangeHandlerWrapper
    {
        public readonly Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler Handler;

        // Handlers always run at once on the caller's thread, so the flag changes nothing here.
        public InputChangeHandlerWrapper(Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler handler, bool flag) { Handler = handler; }
    }

    public class DigitalInput
    {
        public readonly uint Join;
        public readonly uint ArrayFirstJoin;
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint join, SplusObject owner) : this(join, join, owner) { }
        public DigitalInput(uint join, uint arrayFirstJoin, SplusObject owner) { Join = join; ArrayFirstJoin = arrayFirstJoin; }

        // The processor's part: a press runs the push handlers in the order they were added.
        public void Push()
        {
            var args = new SignalEventArgs(this);
            foreach (var wrapper in OnDigitalPush)
                wrapper.Handler(args);
        }
    }

    public class DigitalOutput
    {
        public DigitalOutput(uint join, SplusObject owner) { }
        public ushort Value { get; set; }
    }

    public class AnalogOutput
    {
        public AnalogOutput(uint join, SplusObject owner) { }
        public ushort Value { get; set; }
    }
}
