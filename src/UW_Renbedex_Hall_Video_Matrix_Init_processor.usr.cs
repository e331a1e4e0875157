/*
 * Runs a two-step video matrix route. Pressing one of 16 OUT buttons arms that output. It lights
 * only that output's OUTPUTSEL feedback and stores its number in ARMED_OUTPUT. A later IN press
 * writes that input's number, 1 to 16, to the armed output's analog OUTPUT, and IN_NONE writes 0
 * to it. The three push handlers share state only through ARMED_OUTPUT, which FunctionMain sets to
 * 0 so input presses do nothing until an output is armed. LogosSplusInitialize has to run before
 * any of this, because it creates the NVRAM structure and the signals and attaches the handlers.
 */
using Crestron.Logos.SplusObjects;

namespace UserModule_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR
{
    public class UserModuleClass_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// These are signal-number bases. IN_NONE is digital input 0, IN takes 1 to 16 and OUT
        /// takes 17 to 32. OUTPUTSEL and OUTPUT each start at 0 in their own output lists.
        /// </summary>
        private const uint IN_NONE__DigitalInput__ = 0;
        private const uint IN__DigitalInput__ = 1;
        private const uint OUT__DigitalInput__ = 17;
        private const uint OUTPUTSEL__DigitalOutput__ = 0;
        private const uint OUTPUT__AnalogSerialOutput__ = 0;
        
        Crestron.Logos.SplusObjects.DigitalInput IN_NONE;
        InOutArray<DigitalInput> IN;
        InOutArray<DigitalInput> OUT;
        InOutArray<DigitalOutput> OUTPUTSEL;
        InOutArray<AnalogOutput> OUTPUT;
        
        [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
        {
            /// <summary>
            /// ARMED_OUTPUT holds the 1-based output number that IN and IN_NONE presses act on. A
            /// value of 0 means no output is armed.
            /// </summary>
            [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, true)]
            public ushort ARMED_OUTPUT;
            public SplusNVRAM(Crestron.Logos.SplusObjects.SplusObject __caller__) : base(__caller__){}
        }
        
        /// <summary>
        /// This stays null until LogosSplusInitialize creates it, so the handlers depend on
        /// initialization having run first.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        public class __CEvent__ : Crestron.SimplSharp.CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        public class __CMutex__ : Crestron.SimplSharp.CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// This handler is shared by all 16 OUT buttons and tells them apart by the index of the
        /// pressed one. For example, pushing OUT[5] lights only OUTPUTSEL[5] and arms output 5.
        /// </summary>
        private object OUT_OnPush_0(object __EventInfo__)
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort LAMP = 0;
                ushort LASTPRESSED = 0;
                
                
                __context__.SourceCodeLine = 65;
                LASTPRESSED = (ushort) ( Crestron.Logos.SplusLibrary.Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 66;
                // All 16 feedbacks are cleared before the pressed one is set. If the order were
                // reversed, the loop would switch the new feedback back off.
                for ( LAMP = 1; LAMP <= 16; LAMP++ )
                    { 
                    __context__.SourceCodeLine = 67;
                    OUTPUTSEL [ LAMP] . Value = 0 ; 
                    __context__.SourceCodeLine = 66;
                    } 
                
                __context__.SourceCodeLine = 68;
                OUTPUTSEL [ LASTPRESSED] . Value = 1 ; 
                __context__.SourceCodeLine = 69;
                // Storing the number here is what lets later IN and IN_NONE presses reach this
                // output.
                _SplusNVRAM.ARMED_OUTPUT = LASTPRESSED ; 
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    private object IN_OnPush_1(object __EventInfo__)
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort CURRENT_INPUT = 0;
            
            
            __context__.SourceCodeLine = 74;
            // With nothing armed, input presses are ignored. This also keeps index 0 from being
            // used on OUTPUT, whose entries are 1 to 16.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (_SplusNVRAM.ARMED_OUTPUT > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 76;
                CURRENT_INPUT = (ushort) ( Crestron.Logos.SplusLibrary.Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 77;
                // Only input numbers 1 to 16 get through. For example, with output 3 armed,
                // pressing IN[7] sets OUTPUT[3] to 7.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (CURRENT_INPUT < 17))  ) ) 
                    { 
                    __context__.SourceCodeLine = 78;
                    OUTPUT [ _SplusNVRAM.ARMED_OUTPUT].Value = CURRENT_INPUT ; 
                    } 
                
                } 
            
            
        }
        catch(System.Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
private object IN_NONE_OnPush_2(object __EventInfo__)
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 83;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt (_SplusNVRAM.ARMED_OUTPUT > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 84;
                // A value of 0 clears the route on the armed output. The output stays armed, so a
                // following IN press routes to it again.
                OUTPUT [ _SplusNVRAM.ARMED_OUTPUT].Value = 0 ; 
                } 
            
            
        }
        catch(System.Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// This sets ARMED_OUTPUT to 0 at startup, so a value left over in NVRAM does not point input
/// presses at an old output.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            
            __context__.SourceCodeLine = 105;
            _SplusNVRAM.ARMED_OUTPUT = 0 ; 
            
        }
        catch(System.Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
    }
    
public override void LogosSplusInitialize()
    {
        // The NVRAM structure is created before anything else so it exists before any handler can
        // read it.
        _SplusNVRAM = new SplusNVRAM( this );
        
        IN_NONE = new Crestron.Logos.SplusObjects.DigitalInput( IN_NONE__DigitalInput__, this );
        m_DigitalInputList.Add( IN_NONE__DigitalInput__, IN_NONE );
        
        IN = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            // The arrays are 1-based. The loop fills IN[1] to IN[16] with signal numbers 1 to 16,
            // and passes the base 1 along with each.
            IN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( IN__DigitalInput__ + i, IN__DigitalInput__, this );
            m_DigitalInputList.Add( IN__DigitalInput__ + i, IN[i+1] );
        }
        
        OUT = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            // OUT[1] to OUT[16] take signal numbers 17 to 32, directly after the IN block.
            OUT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUT__DigitalInput__ + i, OUT__DigitalInput__, this );
            m_DigitalInputList.Add( OUT__DigitalInput__ + i, OUT[i+1] );
        }
        
        OUTPUTSEL = new InOutArray<DigitalOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            // OUTPUTSEL[n] is the feedback that OUT_OnPush_0 raises for the armed output n.
            OUTPUTSEL[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTPUTSEL__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTPUTSEL__DigitalOutput__ + i, OUTPUTSEL[i+1] );
        }
        
        OUTPUT = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            // OUTPUT[n] carries the input number routed to output n, with 0 meaning no input.
            OUTPUT[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTPUT__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( OUTPUT__AnalogSerialOutput__ + i, OUTPUT[i+1] );
        }
        
        
        // The same OUT_OnPush_0 delegate is attached to each OUT signal. The same pattern repeats
        // below for IN, so each group shares one handler.
        for( uint i = 0; i < 16; i++ )
            OUT[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( OUT_OnPush_0 ), false ) );
        
        for( uint i = 0; i < 16; i++ )
            IN[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( IN_OnPush_1 ), false ) );
        
        IN_NONE.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( new Amib.Threading.Internal.SmartThreadSPLUSGLobalEventHandler( IN_NONE_OnPush_2 ), false ) );
        
        // This is called once every signal and handler is in place, and just before the structure
        // is handed over as the module's NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_UW_RENBEDEX_HALL_VIDEO_MATRIX_INIT_PROCESSOR ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    private static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
    
    
    
}

}
