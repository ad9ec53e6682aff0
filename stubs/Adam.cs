// Stand-in for the maker's Advantech.Adam library, which cannot be had: the module types that
// the pages name and the channel counts of each module, taken from the modules' datasheets.
using System.Collections;

namespace Advantech.Adam
{
    public enum Adam4000Type
    {
        None,
        Adam4017,
        Adam4024,
        Adam4050,
        Adam4060,
        Adam4080,
        Adam4080D
    }

    public enum Adam6000Type
    {
        None,
        Adam6017,
        Adam6024,
        Adam6050,
        Adam6051,
        Adam6060,
        Adam6224
    }

    /// <summary>
    /// The ADAM-5000 controllers and the modules of their slots. NoModule marks an empty slot.
    /// </summary>
    public enum Adam5000Type
    {
        NoModule,
        Adam5000,
        Adam5000E,
        Adam5013,
        Adam5017,
        Adam5017H,
        Adam5017UH,
        Adam5017UL,
        Adam5018,
        Adam5018H,
        Adam5024,
        Adam5050,
        Adam5051,
        Adam5052,
        Adam5055S,
        Adam5056S,
        Adam5060,
        Adam5068,
        Adam5069,
        Adam5080,
        Adam5081
    }

    public enum Apax5000Type
    {
        None,
        Apax5013,
        Apax5017,
        Apax5017H,
        Apax5018,
        Apax5028,
        Apax5040,
        Apax5045,
        Apax5046,
        Apax5060,
        Apax5080
    }

    /// <summary>
    /// Channel counts of each module, in the order analog inputs, analog outputs, digital inputs,
    /// digital outputs and counters. A module that is not listed, such as an empty slot, has none.
    /// </summary>
    internal class ModuleChannels
    {
        internal const int AI = 0, AO = 1, DI = 2, DO = 3, CNT = 4;

        private static Hashtable m_htTotals = new Hashtable();

        static ModuleChannels()
        {
            Add(Adam4000Type.Adam4017, 8, 0, 0, 0, 0);
            Add(Adam4000Type.Adam4024, 0, 4, 4, 0, 0);
            Add(Adam4000Type.Adam4050, 0, 0, 7, 8, 0);
            Add(Adam4000Type.Adam4060, 0, 0, 0, 4, 0);
            Add(Adam4000Type.Adam4080, 0, 0, 0, 2, 2);
            Add(Adam4000Type.Adam4080D, 0, 0, 0, 2, 2);

            Add(Adam6000Type.Adam6017, 8, 0, 0, 2, 0);
            Add(Adam6000Type.Adam6024, 6, 2, 2, 2, 0);
            Add(Adam6000Type.Adam6050, 0, 0, 12, 6, 0);
            Add(Adam6000Type.Adam6051, 0, 0, 12, 2, 2);
            Add(Adam6000Type.Adam6060, 0, 0, 6, 6, 0);
            Add(Adam6000Type.Adam6224, 0, 4, 4, 0, 0);

            Add(Adam5000Type.Adam5013, 3, 0, 0, 0, 0);
            Add(Adam5000Type.Adam5017, 8, 0, 0, 0, 0);
            Add(Adam5000Type.Adam5017H, 8, 0, 0, 0, 0);
            Add(Adam5000Type.Adam5017UH, 8, 0, 0, 0, 0);
            Add(Adam5000Type.Adam5017UL, 8, 0, 0, 0, 0);
            Add(Adam5000Type.Adam5018, 7, 0, 0, 0, 0);
            Add(Adam5000Type.Adam5018H, 7, 0, 0, 0, 0);
            Add(Adam5000Type.Adam5024, 0, 4, 0, 0, 0);
            // The 16 channels of the ADAM-5050 are each an input or an output; they are read and
            // written as outputs.
            Add(Adam5000Type.Adam5050, 0, 0, 0, 16, 0);
            Add(Adam5000Type.Adam5051, 0, 0, 16, 0, 0);
            Add(Adam5000Type.Adam5052, 0, 0, 8, 0, 0);
            Add(Adam5000Type.Adam5055S, 0, 0, 8, 8, 0);
            Add(Adam5000Type.Adam5056S, 0, 0, 0, 16, 0);
            Add(Adam5000Type.Adam5060, 0, 0, 0, 6, 0);
            Add(Adam5000Type.Adam5068, 0, 0, 0, 8, 0);
            Add(Adam5000Type.Adam5069, 0, 0, 0, 8, 0);
            Add(Adam5000Type.Adam5080, 0, 0, 0, 0, 4);
            Add(Adam5000Type.Adam5081, 0, 0, 0, 4, 4);
        }

        private static void Add(object i_Type, int i_iAI, int i_iAO, int i_iDI, int i_iDO, int i_iCNT)
        {
            m_htTotals[i_Type] = new int[] { i_iAI, i_iAO, i_iDI, i_iDO, i_iCNT };
        }

        internal static int GetTotal(object i_Type, int i_iKind)
        {
            int[] iTotals = (int[])m_htTotals[i_Type];
            return (iTotals == null) ? 0 : iTotals[i_iKind];
        }
    }

    public class AnalogInput
    {
        public static int GetChannelTotal(Adam4000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.AI); }
        public static int GetChannelTotal(Adam5000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.AI); }
        public static int GetChannelTotal(Adam6000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.AI); }
    }

    public class AnalogOutput
    {
        public static int GetChannelTotal(Adam4000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.AO); }
        public static int GetChannelTotal(Adam5000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.AO); }
        public static int GetChannelTotal(Adam6000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.AO); }
    }

    public class DigitalInput
    {
        public static int GetChannelTotal(Adam4000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.DI); }
        public static int GetChannelTotal(Adam5000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.DI); }
        public static int GetChannelTotal(Adam6000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.DI); }
    }

    public class DigitalOutput
    {
        public static int GetChannelTotal(Adam4000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.DO); }
        public static int GetChannelTotal(Adam5000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.DO); }
        public static int GetChannelTotal(Adam6000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.DO); }
    }

    public class Counter
    {
        public static int GetChannelTotal(Adam4000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.CNT); }
        public static int GetChannelTotal(Adam5000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.CNT); }
        public static int GetChannelTotal(Adam6000Type i_Type) { return ModuleChannels.GetTotal(i_Type, ModuleChannels.CNT); }
    }
}
